using System.Collections.Specialized;
using System.Web;

namespace FT
{
    public static class RequestManager
    {
        public static NameValueCollection GetNameValueCollection()
        {
            return HttpContext.Current.Request.QueryString;
        }
    }
}
