using System;
using System.Linq;
using System.Web.Mvc;
using WebMatrix.WebData;
using Alnovio.Models;

namespace Alnovio.Web.Controllers
{
    public class InfoController : Controller
    {   // GET: /Info/
        AlnovioDb Users = new AlnovioDb();
        public ActionResult Index()
        {
            return View();
        }

        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public ActionResult DoIndex(int FinishUniversity, UserInfo info)
        {
            UserProfile cUser = Users.UserProfiles.FirstOrDefault(x => x.UserId == WebSecurity.CurrentUserId);
            Users.UserInfoes.Add(new UserInfo
            {
                FinishUniversity = info.FinishUniversity,
                NameSchool = Server.HtmlDecode(info.NameSchool),
                NameUniversity = Server.HtmlDecode(info.NameUniversity),
                StartWork = info.StartWork,
                UserName = cUser,
                WorkingPlace = Server.HtmlDecode(info.WorkingPlace)
            });
            Users.SaveChanges();
            return Redirect("/");

        }
        public ActionResult UserLike()
        {
            return View();
        }
        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public ActionResult DoUserLike(UserLike Like)
        {
            UserProfile cUser = Users.UserProfiles.FirstOrDefault(x => x.UserId == WebSecurity.CurrentUserId);
            Users.UserLikes.Add(new UserLike
            {
                LikeFilm  = Server.HtmlDecode(Like.LikeFilm),
                LikeSport = Server.HtmlDecode(Like.LikeSport),
                LikeOther = Server.HtmlDecode(Like.LikeOther),
                Username  = cUser
            });
            Users.SaveChanges();
           return Redirect("/"); 
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Users.Dispose();
            base.Dispose(disposing);
        }
    }
}
