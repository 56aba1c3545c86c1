/*
 * Pages search results in blocks of thirty. Index filters chats by chatId and UserSearch filters
 * profiles by userId; both treat the optional id as a 1-based page number and put the page count
 * in ViewBag.Pages.
 */
using Alnovio.Models;
using Alnovio.Web.ViewModels;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace Alnovio.Web.Controllers
{
    public class SearchController : Controller
    {
        AlnovioDb db = new AlnovioDb();
        private const int PageSize = 30;
        // GET: Search
        public ActionResult Index(int? id,int chatId)
        {
            var chatSearch = db.UserCreateChat.Where(
                x => x.Id == chatId).Select(x =>
                new ChatViewModel
                {
                    Id = x.Id,
                    Name = x.Name,
                    Description = x.Description,
                    CreationTime = x.CreationTIme
                });
          var currentPage = id ?? 1;
          // Page 3 skips (3 - 1) * 30 = 60 rows and takes the next 30; Entity Framework needs the
          // OrderBy before it can apply Skip.
          var chatPager = chatSearch.OrderBy(x => x.Id).Skip((currentPage - 1) * PageSize).
              Take(PageSize);
            // The count is divided as a double so Ceiling rounds up; for example, 61 rows give 3
            // pages.
            ViewBag.Pages = Math.Ceiling(chatSearch.Count() / (double)PageSize);
            return View(chatPager);
        }

        public ActionResult UserSearch(int? id, int userId)
        {
            var userSearch = db.UserProfiles.Where(x => x.UserId == userId);
            var currentPage = id ?? 1;
            ViewBag.Pages = Math.Ceiling(userSearch.Count() / (double)PageSize);
            return View(userSearch.OrderBy(x => x.UserId).Skip((currentPage - 1) * PageSize).Take(PageSize));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) db.Dispose();
            base.Dispose(disposing);
        }

    }
}
