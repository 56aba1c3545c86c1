/*
 * Stored wall post: the text in Posts, when it was made, and its author's profile.
 */
using System;

namespace Alnovio.Models
{
    public class Post
    {
        public int Id { get; set; }
        public string Posts { get; set; }
        public DateTime CreationTime { get; set; }
        public UserProfile UserName { get; set; }
    }
}
