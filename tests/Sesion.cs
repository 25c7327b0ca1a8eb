using System.IO;
using System.Web;
using System.Web.SessionState;

namespace Utils.Tests
{
    /// <summary>
    /// Real ASP.NET session made with System.Web, as the host would hand it to the library.
    /// </summary>
    public static class Sesion
    {
        public static HttpSessionState Nueva()
        {
            HttpContext context = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(context, new HttpSessionStateContainer(
                "sesion", new SessionStateItemCollection(), new HttpStaticObjectsCollection(), 20, true,
                HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            return context.Session;
        }
    }
}
