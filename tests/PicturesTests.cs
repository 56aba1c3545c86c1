/*
 * Picture pages: storing an image from the home page form, showing one by id, and recording a like
 * through either the route id or a form field.
 */
using System.Linq;
using Alnovio.Models;
using Xunit;

namespace Alnovio.Tests
{
    public class PicturesTests : SiteTest
    {
        [Fact]
        public void HomePageFormStoresPicture()
        {
            Assert.Contains("saved", Text(Submit("/", "/Pictures/Create", "ImageUrl=/cat.png")));
            Assert.Single(db.ArtWorks.Where(x => x.UserName.UserId == user && x.ImageUrl == "/cat.png"));
        }

        [Fact]
        public void PicturePageShowsPictureAndLikesIt()
        {
            // The user id in the URL keeps this image distinct per test user; no owner is set.
            var image = db.ArtWorks.Add(new ArtWork { ImageUrl = "/cat" + user + ".png" });
            db.SaveChanges();
            var page = "/Pictures/Index/" + image.Id;
            Assert.Contains("<img src=\"" + image.ImageUrl + "\"", Page(page));
            AssertRedirect("/", Submit(page, "/Pictures/DoLikeImage/" + image.Id));
            // Single requires exactly one like row for this user and image, and that row must have
            // ImageVote 1.
            Assert.Equal(1, db.UserImageLikes.Single(x => x.UserName.UserId == user && x.Image.Id == image.Id).ImageVote);
        }

        [Fact]
        public void LikeFormLikesPictureById()
        {
            var image = db.ArtWorks.Add(new ArtWork { ImageUrl = "/dog.png" });
            db.SaveChanges();
            // Here the id comes from the form body rather than the URL path.
            AssertRedirect("/", Submit("/Pictures/LikeImage", "/Pictures/DoLikeImage", "id=" + image.Id));
            Assert.Equal(1, db.UserImageLikes.Single(x => x.UserName.UserId == user && x.Image.Id == image.Id).ImageVote);
        }
    }
}
