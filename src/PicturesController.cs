/*
 * Stores and shows artworks and image likes for the signed-in user. Create and DoLikeImage look up
 * the current UserProfile by WebSecurity.CurrentUserId, add a row to ArtWorks or UserImageLikes
 * and save it, while Index loads one artwork by Id. One AlnovioDb context is shared by the actions
 * and disposed with the controller.
 */
using Alnovio.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using WebMatrix.WebData;
using System.Data.Entity;

namespace Alnovio.Web.Controllers
{
    public class PicturesController : Controller
    {
        private AlnovioDb db = new AlnovioDb();
        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public ActionResult Create(ArtWork image)
        {
            var currentuser = db.UserProfiles.FirstOrDefault(
                x => x.UserId == WebSecurity.CurrentUserId);
            // Only ImageUrl is taken from the posted model; the owner always comes from the
            // session user, not from the form.
            db.ArtWorks.Add(new ArtWork
            {
                UserName = currentuser,

                ImageUrl = image.ImageUrl
            });
            db.SaveChanges();
            return PartialView();
        }

        public ActionResult LikeImage()
        {
            return View();
        }

        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public ActionResult DoLikeImage(UserImageLike likeImages, int id)
        {
            var currentuser = db.UserProfiles.FirstOrDefault(x => x.UserId == WebSecurity.CurrentUserId);
            var image = db.ArtWorks.FirstOrDefault(x => x.Id == id);
            // ImageVote is the posted count plus one, so a posted 4 stores 5; the prefix increment
            // also changes the bound model.
            db.UserImageLikes.Add(new UserImageLike
            {
                Image = image,
                UserName = currentuser,
                ImageVote = ++likeImages.ImageVote,
                CreationTime = DateTime.Now
            });
            db.SaveChanges();
            return Redirect("/");
        }

        public ActionResult Index(int id)
        {
            return View(db.ArtWorks.FirstOrDefault(x => x.Id == id));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) db.Dispose();
            base.Dispose(disposing);
        }
    }
}
