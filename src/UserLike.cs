/*
 * Stored interests of one user: film, sport and other likes, tied through Username to the profile.
 */
namespace Alnovio.Models
{
    public class UserLike
    {
        public int Id { get; set; }
        public string LikeFilm { get; set; }
        public string LikeSport { get; set; }
        public string LikeOther { get; set; }
        public UserProfile Username { get; set; }
    }
}
