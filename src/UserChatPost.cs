/*
 * One message written into a chat, recording its author's profile, its creation time and the chat
 * it belongs to.
 */
using System;

namespace Alnovio.Models
{
    public class UserChatPost
    {
        public int Id { get; set; }
        public string Massage { get; set; }
        public DateTime CreationTime { get; set; }
        public UserProfile UserName { get; set; }
        public UserCreateChat Chat { get; set; }
    }
}
