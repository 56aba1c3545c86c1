// Stand-in for WebMatrix.WebData's WebSecurity, which no registry serves; sign-in is not rebuilt.
// The signed-in user is the id in the request's UserId cookie, -1 when there is none.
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
}
