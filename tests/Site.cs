using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Alnovio.Models;
using Xunit;

namespace Alnovio.Tests
{
    // Starts the site as the README does, on a port of its own, for all the tests.
    public class Site : IDisposable
    {
        public const string Url = "http://127.0.0.1:8090";
        readonly Process process = Process.Start(new ProcessStartInfo("bash", "start.sh 8090")
            { WorkingDirectory = Path.GetFullPath(AppDomain.CurrentDomain.BaseDirectory + "/../../../.."), UseShellExecute = false });

        public Site()
        {
            for (var i = 0; i < 120; i++, Thread.Sleep(1000))
                try { if (new HttpClient().GetAsync(Url).Result.IsSuccessStatusCode) return; } catch (AggregateException) { }
            throw new TimeoutException("the site did not start");
        }

        public void Dispose() => Process.Start("kill", process.Id.ToString()).WaitForExit();
    }

    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<Site> { }

    // Each test signs in as a user of its own, through the UserId cookie, and keeps its cookies as a browser does.
    [Collection("Site")]
    public abstract class SiteTest
    {
        protected readonly CookieContainer cookies = new CookieContainer();
        readonly HttpClient client;
        protected readonly AlnovioDb db = new AlnovioDb();
        protected readonly string name = "user" + Guid.NewGuid().ToString("N");
        protected readonly int user;

        protected SiteTest()
        {
            user = NewUser(name).UserId;
            cookies.Add(new Uri(Site.Url), new Cookie("UserId", user.ToString()));
            client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false, CookieContainer = cookies });
        }

        protected UserProfile NewUser(string userName)
        {
            var profile = db.UserProfiles.Add(new UserProfile { UserName = userName });
            db.SaveChanges();
            return profile;
        }

        // GET without fields, POST with "name=value" fields.
        protected HttpResponseMessage Send(string path, params string[] fields)
        {
            var request = new HttpRequestMessage(fields.Length == 0 ? HttpMethod.Get : HttpMethod.Post, Site.Url + path);
            if (fields.Length > 0)
                request.Content = new FormUrlEncodedContent(fields.Select(f => f.Split('=')).ToDictionary(f => f[0], f => f[1]));
            return client.SendAsync(request).Result;
        }

        protected static string Text(HttpResponseMessage response) => response.Content.ReadAsStringAsync().Result;

        protected string Page(string path) => Text(Send(path));

        // Fills the form of a page as a person would: it must post to action with the fields' names and its anti-forgery token.
        protected HttpResponseMessage Submit(string page, string action, params string[] fields)
        {
            var form = Page(page);
            Assert.Contains("action=\"" + action + "\"", form);
            foreach (var field in fields)
                Assert.Contains("name=\"" + field.Split('=')[0] + "\"", form);
            var token = Regex.Match(form, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]*)\"").Groups[1].Value;
            return Send(action, fields.Concat(new[] { "__RequestVerificationToken=" + token }).ToArray());
        }

        protected static void AssertRedirect(string to, HttpResponseMessage response) =>
            Assert.Equal(to, response.Headers.Location?.OriginalString);
    }
}
