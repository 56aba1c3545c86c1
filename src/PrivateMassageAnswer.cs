/*
 * Reply stored with its text, time and the two profiles involved; a null PrivateMassage leaves it
 * outside every conversation.
 */
using System;

namespace Alnovio.Models
{
    public class PrivateMassageAnswer
    {
        public int Id { get; set; }
        public string Massage { get; set; }
        public DateTime CreationTime { get; set; }
        public UserProfile FirstUser { get; set; }
        public UserProfile SecondUser { get; set; }
        public PrivateMassage PrivateMassage { get; set; }
    }
}
