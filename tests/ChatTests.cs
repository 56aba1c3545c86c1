/*
 * Drives the chat pages through the SiteTest helpers, then checks the rows stored for the
 * signed-in user. NewChat seeds a chat straight into the store for tests that need one. The tests
 * cover creating, viewing, posting into and liking chats, unknown ids, and searching for chats and
 * users.
 */
using System;
using System.Linq;
using Alnovio.Models;
using Xunit;

namespace Alnovio.Tests
{
    public class ChatTests : SiteTest
    {
        /// <summary>
        /// Adds a chat with no owner and saves it so Entity Framework fills in its generated Id.
        /// The user id in the name keeps it distinct per test user.
        /// </summary>
        UserCreateChat NewChat()
        {
            var chat = db.UserCreateChat.Add(new UserCreateChat { Name = "chat" + user, Description = "about", Category = "talk", CreationTIme = DateTime.Now });
            db.SaveChanges();
            return chat;
        }

        [Fact]
        public void ChatPageStoresChat()
        {
            AssertRedirect("/", Submit("/CreateChat/Index", "/CreateChat/DoIndex", "Name=chat", "Description=about", "Category=talk"));
            // Single throws unless exactly one chat belongs to this user, so a chat stored without
            // its owner, or a second chat, fails the test.
            var chat = db.UserCreateChat.Single(x => x.UserName.UserId == user);
            Assert.Equal(new[] { "chat", "about", "talk" }, new[] { chat.Name, chat.Description, chat.Category });
        }

        [Fact]
        public void ViewChatsShowsChatWithItsOwnPosts()
        {
            var chat = NewChat();
            var other = NewChat();
            db.UserChatPosts.Add(new UserChatPost { Massage = "mine", Chat = chat, UserName = db.UserProfiles.Find(user), CreationTime = DateTime.Now });
            // This post has no author and sits in the other chat; the viewed page must show only
            // posts whose Chat is the one requested.
            db.UserChatPosts.Add(new UserChatPost { Massage = "theirs", Chat = other, CreationTime = DateTime.Now });
            db.SaveChanges();
            var page = Page("/CreateChat/ViewChats/" + chat.Id);
            Assert.Contains(chat.Name, page);
            // Expects each post to render as the message, a comma, then the author's name.
            Assert.Contains("mine, " + name, page);
            Assert.DoesNotContain("theirs", page);
        }

        [Fact]
        public void ChatPagePostsIntoChatAndLeadsBackToIt()
        {
            var chat = NewChat();
            var page = "/CreateChat/ViewChats/" + chat.Id;
            // Posting must redirect back to the same chat page, and exactly one matching post must
            // then exist for this user and chat.
            AssertRedirect(page, Submit(page, "/CreateChat/CreatePost/" + chat.Id, "massage=hello"));
            Assert.Single(db.UserChatPosts.Where(x => x.UserName.UserId == user && x.Chat.Id == chat.Id && x.Massage == "hello"));
        }

        [Fact]
        public void UnknownChatLeadsHome()
        {
            // Id -1 matches no seeded chat; the page must redirect to / rather than fail.
            AssertRedirect("/", Send("/CreateChat/ViewChats/-1"));
        }

        [Fact]
        public void LikingAChatTwiceKeepsOneLike()
        {
            var chat = NewChat();
            var page = "/CreateChat/ViewChats/" + chat.Id;
            // The first like answers with text containing "like". The repeated submit must not add
            // a row, because Single then requires exactly one up-vote for this user and chat.
            Assert.Contains("like", Text(Submit(page, "/CreateChat/LikeChat/" + chat.Id)));
            Submit(page, "/CreateChat/LikeChat/" + chat.Id);
            Assert.True(db.ChatLikes.Single(x => x.Chat.Id == chat.Id && x.UserName.UserId == user).IsUpVote);
        }

        [Fact]
        public void SearchFindsChatById()
        {
            var chat = NewChat();
            var page = Page("/Search/Index?chatId=" + chat.Id);
            // The chat's link text is followed by ", about", its description; "Pages: 1" means a
            // single result page.
            Assert.Contains(chat.Name + "</a>, about", page);
            Assert.Contains("Pages: 1", page);
        }

        [Fact]
        public void UserSearchFindsUserById()
        {
            // Searching by the signed-in user's id must show their name on a single page of
            // results.
            var page = Page("/Search/UserSearch?userId=" + user);
            Assert.Contains(name, page);
            Assert.Contains("Pages: 1", page);
        }
    }
}
