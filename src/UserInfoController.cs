/*
 * Collects profile details from the signed-in user. Index and UserInfo render forms, and DoIndex
 * and DoUserInfo each add a new UserLike or UserInfo row tied to the current UserProfile, save it
 * and redirect home. Each post adds another row rather than updating an earlier one. The actions
 * share one AlnovioDb context disposed with the controller.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Alnovio.Models;
using WebMatrix.WebData;
using System.Data.Entity;

namespace Alnovio.Web.Controllers
{
    public class UserInfoController : Controller
    {
        private AlnovioDb db = new AlnovioDb();

        public ActionResult Index()
        {
            return View();
        }

        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public ActionResult DoIndex(UserLike like)
        {
            var currentuser = db.UserProfiles.FirstOrDefault(
            x => x.UserId == WebSecurity.CurrentUserId);
            // Free-text fields are HTML-decoded before storing; the owner comes from
            // WebSecurity.CurrentUserId, not from the posted model.
            db.UserLikes.Add(new UserLike
            {
                LikeFilm = Server.HtmlDecode(like.LikeFilm),
                LikeOther = Server.HtmlDecode(like.LikeOther),
                LikeSport = Server.HtmlDecode(like.LikeSport),
                Username = currentuser
            });
            db.SaveChanges();

            return Redirect("/");
        }

        public ActionResult UserInfo()
        {
            return View();
        }

        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public ActionResult DoUserInfo(UserInfo info)
        {
            var currentuser = db.UserProfiles.FirstOrDefault(
                x => x.UserId == WebSecurity.CurrentUserId);
            // Text fields are decoded, while FinishUniversity and StartWork are copied unchanged.
            db.UserInfoes.Add(new UserInfo
            {
                FinishUniversity = info.FinishUniversity,
                NameSchool = Server.HtmlDecode(info.NameSchool),
                NameUniversity = Server.HtmlDecode(info.NameUniversity),
                StartWork = info.StartWork,
                UserName = currentuser,
                WorkingPlace = Server.HtmlDecode(info.WorkingPlace),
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
