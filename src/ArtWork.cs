/*
 * Stored picture: an image address plus the profile that owns it.
 */
namespace Alnovio.Models
{
    public class ArtWork
    {
        public int Id { get; set; }
        public string ImageUrl { get; set; }
        public UserProfile UserName { get; set; }
    }
}
