/*
 * Display row for a chat message, with the author reduced to a name string.
 */
using System;

namespace Alnovio.Web.ViewModels
{
    public class UserChatPostViewModel
    {
        public string Massage { get; set; }
        public DateTime CreationTime { get; set; }
        public string UserName { get; set; }
    }
}
