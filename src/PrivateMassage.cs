/*
 * Opening private message between two profiles; answers link back to it through
 * PrivateMassageAnswer.PrivateMassage.
 */
using System;

namespace Alnovio.Models
{
    public class PrivateMassage
    {
        public int Id { get; set; }
        public string Massage { get; set; }
        public DateTime CreationTime { get; set; }
        public UserProfile FirstUser { get; set; }
        public UserProfile SecondUser { get; set; }
    }
}
