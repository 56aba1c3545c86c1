/*
 * One up or down vote on a forum post; it records no voter.
 */
namespace Alnovio.Models
{
    public class ForumPostVote
    {
        public int Id { get; set; }
        public bool IsUpVote { get; set; }
        public ForumPost Post { get; set; }
    }
}
