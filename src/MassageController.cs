using Alnovio.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using WebMatrix.WebData;

namespace Alnovio.Web.Controllers
{
    public class MassageController : Controller
    {
        private AlnovioDb massage = new AlnovioDb();

        public ActionResult Index()
        {
            var currentuser = massage.UserProfiles.FirstOrDefault(x => x.UserId == WebSecurity.CurrentUserId);
            var massages = massage.PrivateUserMassage.Where(x => x.FirstUser.UserId == currentuser.UserId || x.SecondUser.UserId == currentuser.UserId).OrderByDescending(x => x.CreationTime).Take(12).Select(x =>
                new MassageViewModel
                {
                    Id = x.Id,
                    UserName = x.FirstUser.UserName,
                });
            return View(massages);
        }

        public ActionResult ReadAllMassage(int id)
        {
            var CurrentUser = massage.UserProfiles.FirstOrDefault(x => x.UserId == WebSecurity.CurrentUserId);
            if (!massage.PrivateUserMassage.Any(x => x.Id == id))
            {
                return Redirect("/");
            }
            var model = massage.PrivateUserMassage.Where(x => x.Id == id).Select(x =>
                 new FullPrivateMassageViewModel
                 {
                     Id = x.Id,
                     Massage = x.Massage,
                     FirstUser = x.FirstUser.UserName,
                 }).SingleOrDefault();
            model.SecondMassage = massage.PrivateMassageAnswers.Where(x => x.PrivateMassage.Id == id).Select(y => new
                PrivateMassageViewModel
            {
                Massage = y.Massage,
                FirstUser = y.FirstUser,
                SecandUser = y.SecondUser.UserName,
                CreationTime = y.CreationTime
            });
            return PartialView(model);
        }
        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public ActionResult CreateMassage(int id, string content)
        {
            var currentuser = massage.UserProfiles.FirstOrDefault(x => x.UserId ==
                WebSecurity.CurrentUserId);
            var secondUser = massage.PrivateUserMassage.Where(x => x.Id == id).Select(
               x => x.FirstUser.UserId == WebSecurity.CurrentUserId ? x.SecondUser : x.FirstUser).FirstOrDefault();
            var privatemassages = massage.PrivateUserMassage.FirstOrDefault(
               x => x.Id == id);
            massage.PrivateMassageAnswers.Add(new PrivateMassageAnswer
            {
                CreationTime = DateTime.Now,
                SecondUser = secondUser,
                FirstUser = currentuser,
                Massage = Server.HtmlDecode(content),
                PrivateMassage = privatemassages
            });
            massage.SaveChanges();
            return PartialView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) massage.Dispose();
            base.Dispose(disposing);
        }
    }
}
