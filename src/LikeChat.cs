/*
 * One user's up or down vote on a chat, linking both the profile and the chat.
 */
namespace Alnovio.Models
{
    public class LikeChat
    {
        public int Id { get; set; }
        public bool IsUpVote { get; set; }
        public UserProfile UserName { get; set; }
        public UserCreateChat Chat { get; set; }
    }
}
