/*
 * Display shape for one chat: its key, name, description and creation time, with no owner or
 * posts.
 */
using System;

namespace Alnovio.Web.ViewModels
{
    public class ChatViewModel
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public DateTime CreationTime { get; set; }
    }
}
