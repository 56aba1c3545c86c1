/*
 * User account row; [Key] makes UserId its primary key, which every owning reference points at.
 */
using System.ComponentModel.DataAnnotations;

namespace Alnovio.Models
{
    public class UserProfile
    {
        [Key]
        public int UserId { get; set; }
        public string UserName { get; set; }
    }
}
