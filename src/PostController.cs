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
        private AlnovioDb post = new AlnovioDb();

        public ActionResult Index()
        {
         
            return View();
        }

        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public ActionResult DoIndex(Post posts)
        {
            var currentuser = post.UserProfiles.FirstOrDefault(
                x => x.UserId == WebSecurity.CurrentUserId);
            post.UserPosts.Add(new Post
            {
                CreationTime = DateTime.Now,
                Posts =Server.HtmlDecode(posts.Posts),
                UserName = currentuser
            });
            post.SaveChanges();
            return Redirect("/");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) post.Dispose();
            base.Dispose(disposing);
        }

    }
}
