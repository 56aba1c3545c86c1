/*
 * Covers the forms for posts, profile info and likes. Where two page and action pairs lead to the
 * same store, both must behave alike. Each Theory runs once per InlineData row, so both routes
 * share one set of assertions.
 */
using System;
using System.Linq;
using System.Net;
using Xunit;

namespace Alnovio.Tests
{
    // Posts, profile info and likes, each stored for the signed-in user.
    public class ProfileTests : SiteTest
    {
        /// <summary>
        /// Form fields as name=value pairs; the two year fields must bind to the int properties as
        /// 2010 and 2011.
        /// </summary>
        static readonly string[] info = { "NameSchool=school", "NameUniversity=university", "FinishUniversity=2010", "StartWork=2011", "WorkingPlace=office" };
        static readonly string[] likes = { "LikeFilm=film", "LikeSport=sport", "LikeOther=other" };

        [Fact]
        public void PostPageStoresPost()
        {
            AssertRedirect("/", Submit("/Post/Index", "/Post/DoIndex", "posts.Posts=hello"));
            Assert.Equal("hello", db.UserPosts.Single(x => x.UserName.UserId == user).Posts);
        }

        [Theory]
        [InlineData("/Post/Index", "/Post/DoIndex", "posts.Posts=hello")]
        [InlineData("/UserInfo/UserInfo", "/UserInfo/DoUserInfo", "NameSchool=school")]
        public void FormOfVisitorWhoIsNotSignedInStoresNothing(string page, string action, string field)
        {
            // Counts posts and infos with no owner, so any row stored without a user changes the
            // total.
            Func<int> ownerless = () => db.UserPosts.Count(x => x.UserName == null) + db.UserInfoes.Count(x => x.UserName == null);
            var before = ownerless();
            // Expiring the UserId cookie signs the visitor out before the submit.
            cookies.GetCookies(new Uri(Site.Url))["UserId"].Expired = true;
            // The form must be refused with 401, and no ownerless row may appear.
            Assert.Equal(HttpStatusCode.Unauthorized, Submit(page, action, field).StatusCode);
            Assert.Equal(before, ownerless());
        }

        [Theory]
        [InlineData("/Info/Index", "/Info/DoIndex")]
        [InlineData("/UserInfo/UserInfo", "/UserInfo/DoUserInfo")]
        public void InfoPageStoresUserInfo(string page, string action)
        {
            AssertRedirect("/", Submit(page, action, info));
            var stored = db.UserInfoes.Single(x => x.UserName.UserId == user);
            Assert.Equal(new object[] { "school", "university", 2010, 2011, "office" },
                new object[] { stored.NameSchool, stored.NameUniversity, stored.FinishUniversity, stored.StartWork, stored.WorkingPlace });
        }

        /// <summary>
        /// The Info and UserInfo controllers must each store likes the same way.
        /// </summary>
        [Theory]
        [InlineData("/Info/UserLike", "/Info/DoUserLike")]
        [InlineData("/UserInfo/Index", "/UserInfo/DoIndex")]
        public void LikesPageStoresUserLike(string page, string action)
        {
            AssertRedirect("/", Submit(page, action, likes));
            var stored = db.UserLikes.Single(x => x.Username.UserId == user);
            Assert.Equal(new[] { "film", "sport", "other" }, new[] { stored.LikeFilm, stored.LikeSport, stored.LikeOther });
        }
    }
}
