/*
 * Private-message pages, each test starting from one conversation that the constructor stores
 * between a newly made profile and the signed-in user. The tests check the conversation list, the
 * answers shown, sending an answer, and an unknown id.
 */
using System;
using System.Linq;
using Alnovio.Models;
using Xunit;

namespace Alnovio.Tests
{
    public class MassageTests : SiteTest
    {
        readonly PrivateMassage conversation;

        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own saved conversation
        /// with a known Id.
        /// </summary>
        public MassageTests()
        {
            conversation = db.PrivateUserMassage.Add(new PrivateMassage
                { Massage = "hi", CreationTime = DateTime.Now, FirstUser = NewUser("first" + user), SecondUser = db.UserProfiles.Find(user) });
            db.SaveChanges();
        }

        [Fact]
        public void IndexListsConversationsOfTheUser()
        {
            // The list links each conversation by Id, with the other profile's name as the link
            // text.
            Assert.Contains("/Massage/ReadAllMassage/" + conversation.Id + "\">first" + user + "<", Page("/Massage/Index"));
        }

        [Fact]
        public void ConversationShowsItsOwnAnswers()
        {
            db.PrivateMassageAnswers.Add(new PrivateMassageAnswer { Massage = "answer", PrivateMassage = conversation, FirstUser = db.UserProfiles.Find(user), CreationTime = DateTime.Now });
            // This answer names no conversation, so it must not show up on the page.
            db.PrivateMassageAnswers.Add(new PrivateMassageAnswer { Massage = "elsewhere", FirstUser = db.UserProfiles.Find(user), CreationTime = DateTime.Now });
            db.SaveChanges();
            var page = Page("/Massage/ReadAllMassage/" + conversation.Id);
            Assert.Contains("first" + user + ": hi", page);
            Assert.Contains(name + " to", page);
            Assert.Contains(": answer", page);
            Assert.DoesNotContain("elsewhere", page);
        }

        [Fact]
        public void ConversationPageSendsAnswer()
        {
            var page = "/Massage/ReadAllMassage/" + conversation.Id;
            Assert.Contains("sent", Text(Submit(page, "/Massage/CreateMassage/" + conversation.Id, "content=answer")));
            // The answer must be stored from the signed-in user to the conversation's first user,
            // under the same conversation.
            Assert.Equal("answer", db.PrivateMassageAnswers.Single(x => x.PrivateMassage.Id == conversation.Id && x.FirstUser.UserId == user
                && x.SecondUser.UserId == conversation.FirstUser.UserId).Massage);
        }

        [Fact]
        public void UnknownConversationLeadsHome()
        {
            AssertRedirect("/", Send("/Massage/ReadAllMassage/-1"));
        }
    }
}
