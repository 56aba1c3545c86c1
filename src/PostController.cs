/*
 * Lets the signed-in user publish a text post: Index shows the form, and DoIndex saves the post
 * with the current time and the user's profile, then redirects home.
 */
using Alnovio.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using WebMatrix.WebData;

namespace Alnovio.Web.Controllers
{
    public class PostController : Controller
    {
        private AlnovioDb db = new AlnovioDb();

        public ActionResult Index()
        {
         
            return View();
        }

        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public ActionResult DoIndex(Post posts)
        {
            var currentuser = db.UserProfiles.FirstOrDefault(
                x => x.UserId == WebSecurity.CurrentUserId);
            // Post text is HTML-decoded before storing, so encoded entities from the form are
            // saved as literal characters.
            db.UserPosts.Add(new Post
            {
                CreationTime = DateTime.Now,
                Posts =Server.HtmlDecode(posts.Posts),
                UserName = currentuser
            });
            db.SaveChanges();
            return Redirect("/");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) db.Dispose();
            base.Dispose(disposing);
        }

    }
}
