/*
 * One profile's vote on an artwork, kept as the integer ImageVote with a time; the picture tests
 * expect 1 after a like.
 */
using System;

namespace Alnovio.Models
{
    public class UserImageLike
    {
        public int Id { get; set; }
        public int ImageVote { get; set; }
        public DateTime CreationTime { get; set; }
        public UserProfile UserName { get; set; }
        public ArtWork Image { get; set; }
    }
}
