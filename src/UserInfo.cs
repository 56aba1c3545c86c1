/*
 * Stored profile details for one user: school, university, the year they finished university, the
 * year they started work, and workplace. All are tied to the owning profile.
 */
namespace Alnovio.Models
{
    public class UserInfo
    {
        public int Id { get; set; }
        public string NameSchool { get; set; }
        public string NameUniversity { get; set; }
        public int FinishUniversity { get; set; }
        public int StartWork { get; set; }
        public string WorkingPlace { get; set; }
        public UserProfile UserName { get; set; }
    }
}
