/*
 * Lets signed-in users create chats, read a chat with its posts, add posts and like a chat, all
 * through one database context held for the life of the controller. The POST actions look up the
 * current user's profile by WebSecurity.CurrentUserId, link it to the new row, save, and then
 * redirect or return a partial view. ViewChats turns the chat and its posts into view models for
 * the view.
 */
using Alnovio.Models;
using Alnovio.Web.ViewModels;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using WebMatrix.WebData;

using Microsoft.CSharp;
namespace Alnovio.Web.Controllers
{
    public class CreateChatController : Controller
    {
        //
        // GET: /CreateChat/
        AlnovioDb db = new AlnovioDb();
        public ActionResult Index()
        {
            return View();
        }

        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public ActionResult DoIndex(UserCreateChat userChats)
        {
            UserProfile user = db.UserProfiles.FirstOrDefault(x => x.UserId == WebSecurity.CurrentUserId );
            // Name, Description and Category are HTML-decoded before saving, so text sent as
            // "&amp;" is stored as "&". CreationTIme uses server local time.
            db.UserCreateChat.Add(new UserCreateChat()
                { Category = Server.HtmlDecode(userChats.Category), CreationTIme = DateTime.Now, Description = Server.HtmlDecode(userChats.Description), Name = Server.HtmlDecode(userChats.Name), UserName = user });
            db.SaveChanges();
            return Redirect("/");
        }

        public ActionResult ViewChats(int id)
        {
            // An unknown id sends the user home instead of rendering the view.
            if (!db.UserCreateChat.Any(x => x.Id == id))
            {
                return Redirect("/");
            }

            CreateChatViewModel chat = db.UserCreateChat.Where(x => x.Id == id).Select(x => new CreateChatViewModel()
                {
                    Name = x.Name,
                    Description = x.Description,
                    CreationTime = x.CreationTIme,
                    Category = x.Category
                }).SingleOrDefault();
            // Post is given a query that has not run yet. It runs when the view enumerates it and
            // returns only posts whose chat id matches.
            chat.Post =
                db.UserChatPosts.Where(x => x.Chat.Id == id).Select(y => new UserChatPostViewModel()
                    {
                        Massage = y.Massage,
                        CreationTime = y.CreationTime,
                        UserName = y.UserName.UserName
                    });
            return View(chat);
        }

        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public ActionResult CreatePost(int id, string massage)
        {
            UserProfile user = db.UserProfiles.FirstOrDefault(x => x.UserId == WebSecurity.CurrentUserId);
            UserCreateChat chat = db.UserCreateChat.FirstOrDefault(x => x.Id == id);

            db.UserChatPosts.Add(new Models.UserChatPost()
                {
                    Massage = massage, UserName = user, CreationTime = DateTime.Now, Chat = chat
                });
            db.SaveChanges();
            return Redirect("/CreateChat/ViewChats/" + id);
        }

        [Authorize, HttpPost, ValidateAntiForgeryToken]
        public ActionResult LikeChat(int id)
        {
            // SingleOrDefault expects at most one like row per user and chat. An existing row is
            // updated, and a new row is added only when none exists.
            if (db.ChatLikes.Any(x => x.Chat.Id == id && x.UserName.UserId == WebSecurity.CurrentUserId))
            {
                LikeChat chat = db.ChatLikes.SingleOrDefault(x => x.Chat.Id == id && x.UserName.UserId == WebSecurity.CurrentUserId);
                // Both branches leave IsUpVote set to true.
                chat.IsUpVote = true;
                db.SaveChanges();
            }
            else
            {
                UserCreateChat chat = db.UserCreateChat.FirstOrDefault(x => x.Id == id);
                UserProfile user = db.UserProfiles.FirstOrDefault(x => x.UserId == WebSecurity.CurrentUserId);
                db.ChatLikes.Add(new Models.LikeChat()
                    {
                        IsUpVote = true,
                        UserName = user, Chat = chat
                    });
                db.SaveChanges();
            }

            // The partial view is rendered without a model.
            return PartialView();
        }

        protected override void Dispose(bool disposing)
        {
            // The context is released only on an explicit dispose, not from a finalizer.
            if (disposing) db.Dispose();
            base.Dispose(disposing);
        }
    }
}
