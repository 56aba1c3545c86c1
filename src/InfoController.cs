/*
 * Shows two forms and saves their posted data as new UserInfo and UserLike records for the
 * signed-in user, then redirects to the site root. Each post action looks up the current profile,
 * copies the bound fields into a fresh entity, and commits with SaveChanges; the shared context is
 * released in Dispose.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using WebMatrix.WebData;
using Alnovio.Models;

namespace Alnovio.Web.Controllers
{
    public class InfoController : Controller
    {   // GET: /Info/
        AlnovioDb db = new AlnovioDb();
        public ActionResult Index()
        {
            return View();
        }

        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public ActionResult DoIndex(int FinishUniversity, UserInfo info)
        {
            UserProfile cUser = db.UserProfiles.FirstOrDefault(x => x.UserId == WebSecurity.CurrentUserId);
            // A new entity is built rather than adding the bound one, so only the listed fields
            // reach the database and the owner always comes from the session.
            db.UserInfoes.Add(new UserInfo
            {
                FinishUniversity = info.FinishUniversity,
                NameSchool = Server.HtmlDecode(info.NameSchool),
                NameUniversity = Server.HtmlDecode(info.NameUniversity),
                StartWork = info.StartWork,
                UserName = cUser,
                WorkingPlace = Server.HtmlDecode(info.WorkingPlace)
            });
            db.SaveChanges();
            return Redirect("/");

        }
        public ActionResult UserLike()
        {
            return View();
        }
        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public ActionResult DoUserLike(UserLike Like)
        {
            UserProfile cUser = db.UserProfiles.FirstOrDefault(x => x.UserId == WebSecurity.CurrentUserId);
            db.UserLikes.Add(new UserLike
            {
                LikeFilm  = Server.HtmlDecode(Like.LikeFilm),
                LikeSport = Server.HtmlDecode(Like.LikeSport),
                LikeOther = Server.HtmlDecode(Like.LikeOther),
                Username  = cUser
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
