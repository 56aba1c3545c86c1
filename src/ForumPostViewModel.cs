/*
 * Display row for a forum topic, with the author flattened to a name and the votes summed into one
 * Rating integer.
 */
using System;

namespace Alnovio.Web.ViewModels
{
    public class ForumPostViewModel
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public DateTime CreationTime { get; set; }
        public string Username { get; set; }
        public int Rating { get; set; }
    }
}
