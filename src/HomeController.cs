/*
 * Serves the home page, stores a post written by the signed-in user, and lists the ten newest
 * forum posts with their vote score. All actions share one AlnovioDb context per controller
 * instance, which Dispose releases at the end of the request.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using WebMatrix.WebData;
using Alnovio.Models;
using Alnovio.Web.ViewModels;
using System.Linq.Expressions;

namespace Alnovio.Web.Controllers
{
    public class HomeController : Controller
    {
        AlnovioDb db = new AlnovioDb();
        public ActionResult Index()  
        { 
            return View();
        }
        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public ActionResult DoIndex(Post posts)
        {
            UserProfile cUser = db.UserProfiles.FirstOrDefault(x => x.UserId == WebSecurity.CurrentUserId);
            // Only the Posts text is taken from the submitted form; the time and the author are
            // set on the server.
            db.UserPosts.Add(new Post { CreationTime = DateTime.Now, Posts = Server.HtmlDecode(posts.Posts), UserName = cUser });
            db.SaveChanges();
            return Redirect("/");
        }
        public ActionResult About()
        {
            var posts = db.ForumPosts.OrderByDescending(x => x.CreationTime).Take(10);
            var viewModel = posts.Select(x => new ForumPostViewModel
            {
                Id = x.Id,
                Title = x.Title,
                CreationTime = x.CreationTime,
                Username = x.Author.UserName,
                Rating = db.ForumPostVotes
                  .Count(y => x.Id == y.Post.Id && y.IsUpVote) - 
                  db.ForumPostVotes
                   .Count(y => x.Id == y.Post.Id && !y.IsUpVote)
            });
            return View(viewModel);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) db.Dispose();
            base.Dispose(disposing);
        }
    }
}
