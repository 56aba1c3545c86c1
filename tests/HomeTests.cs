/*
 * Checks that the home page stores a post under its author, and that About lists forum topics with
 * their author and a rating computed from votes.
 */
using System;
using System.Data.Entity;
using System.Linq;
using Alnovio.Models;
using Xunit;

namespace Alnovio.Tests
{
    public class HomeTests : SiteTest
    {
        [Fact]
        public void HomePageStoresPostWithItsAuthor()
        {
            AssertRedirect("/", Submit("/", "/Home/DoIndex", "posts.Posts=hello"));
            Assert.Equal("hello", db.UserPosts.Single(x => x.UserName.UserId == user).Posts);
        }

        [Fact]
        public void AboutShowsForumPostWithAuthorAndRating()
        {
            var post = db.ForumPosts.Add(new ForumPost { Title = "topic" + user, CreationTime = DateTime.Now, Author = db.UserProfiles.Find(user) });
            // Adds two up votes and one down vote; the About line must then show rating 1, which
            // is 2 minus 1.
            foreach (var up in new[] { true, true, false })
                db.ForumPostVotes.Add(new ForumPostVote { Post = post, IsUpVote = up });
            db.SaveChanges();
            var line = Page("/Home/About").Split('\n').Single(x => x.Contains(post.Title));
            Assert.Contains(post.Title + ", " + name + ",", line);
            Assert.Contains("rating 1<", line);
        }
    }
}
