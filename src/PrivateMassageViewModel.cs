/*
 * One answer in a conversation: text, author profile, recipient user name and sending time.
 */
using Alnovio.Models;
using System;
using System.Web;

namespace Alnovio.Web.Controllers
{
    public class PrivateMassageViewModel
    {
        public string Massage { get; set; }
        public UserProfile FirstUser { get; set; }
        public string SecondUser { get; set; }
        public DateTime CreationTime { get; set; }

    }
}
