/*
 * Stored forum topic: title, creation time and authoring profile; ForumPostVote rows point back at
 * it.
 */
using System;

namespace Alnovio.Models
{
    public class ForumPost
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public DateTime CreationTime { get; set; }
        public UserProfile Author { get; set; }
    }
}
