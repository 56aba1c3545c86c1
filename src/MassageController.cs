/*
 * Serves private conversations between two users. Index lists the twelve newest ones the signed-in
 * user takes part in, ReadAllMassage renders one conversation and its answers, and CreateMassage
 * adds an answer from the signed-in user. Answers are stored in PrivateMassageAnswers and point
 * back to a conversation by its Id.
 */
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
        /// <summary>
        /// One context per controller instance; every action queries through it, and Dispose
        /// releases it after the request.
        /// </summary>
        private AlnovioDb db = new AlnovioDb();

        public ActionResult Index()
        {
            var currentuser = db.UserProfiles.FirstOrDefault(x => x.UserId == WebSecurity.CurrentUserId);
            // Matches conversations where the user is either participant, newest first, capped at
            // 12; the projection stays an unexecuted query until the view enumerates it.
            var massages = db.PrivateUserMassage.Where(x => x.FirstUser.UserId == currentuser.UserId || x.SecondUser.UserId == currentuser.UserId).OrderByDescending(x => x.CreationTime).Take(12).Select(x =>
                new MassageViewModel
                {
                    Id = x.Id,
                    UserName = x.FirstUser.UserName,
                });
            return View(massages);
        }

        public ActionResult ReadAllMassage(int id)
        {
            // An unknown id sends the visitor to the site root instead of rendering.
            if (!db.PrivateUserMassage.Any(x => x.Id == id))
            {
                return Redirect("/");
            }
            var model = db.PrivateUserMassage.Where(x => x.Id == id).Select(x =>
                 new FullPrivateMassageViewModel
                 {
                     Id = x.Id,
                     Massage = x.Massage,
                     FirstUser = x.FirstUser.UserName,
                 }).SingleOrDefault();
            // Answers are attached as a deferred query filtered by the conversation Id, so they
            // load when the partial view enumerates them.
            model.SecondMassage = db.PrivateMassageAnswers.Where(x => x.PrivateMassage.Id == id).Select(y => new
                PrivateMassageViewModel
            {
                Massage = y.Massage,
                FirstUser = y.FirstUser,
                SecondUser = y.SecondUser.UserName,
                CreationTime = y.CreationTime
            });
            return PartialView(model);
        }
        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public ActionResult CreateMassage(int id, string content)
        {
            var currentuser = db.UserProfiles.FirstOrDefault(x => x.UserId ==
                WebSecurity.CurrentUserId);
            // Picks the other participant: if the signed-in user is FirstUser, the answer goes to
            // SecondUser, otherwise to FirstUser.
            var secondUser = db.PrivateUserMassage.Where(x => x.Id == id).Select(
               x => x.FirstUser.UserId == WebSecurity.CurrentUserId ? x.SecondUser : x.FirstUser).FirstOrDefault();
            var privatemassages = db.PrivateUserMassage.FirstOrDefault(
               x => x.Id == id);
            db.PrivateMassageAnswers.Add(new PrivateMassageAnswer
            {
                CreationTime = DateTime.Now,
                SecondUser = secondUser,
                FirstUser = currentuser,
                Massage = Server.HtmlDecode(content),
                PrivateMassage = privatemassages
            });
            db.SaveChanges();
            return PartialView();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) db.Dispose();
            base.Dispose(disposing);
        }
    }
}
