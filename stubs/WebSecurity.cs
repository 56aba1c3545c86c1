// Stand-in for WebMatrix.WebData's WebSecurity, which no registry serves; sign-in is not rebuilt.
// The signed-in user is the id in the request's UserId cookie, -1 when there is none.
using System.Security.Principal;
using System.Web;

namespace WebMatrix.WebData
{
    public static class WebSecurity
    {
        public static int CurrentUserId
        {
            get
            {
                var cookie = HttpContext.Current.Request.Cookies["UserId"];
                int id;
                return cookie != null && int.TryParse(cookie.Value, out id) ? id : -1;
            }
        }
    }

    // Signs that user in for [Authorize], as the sign-in cookie would; registered in Web.config.
    public class WebSecurityModule : IHttpModule
    {
        public void Init(HttpApplication application)
        {
            application.AuthenticateRequest += (sender, e) =>
            {
                if (WebSecurity.CurrentUserId != -1)
                    application.Context.User = new GenericPrincipal(new GenericIdentity(WebSecurity.CurrentUserId.ToString()), new string[0]);
            };
        }

        public void Dispose() { }
    }
}
