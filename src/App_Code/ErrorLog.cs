using System;
using System.IO;
using System.Web;

namespace FT.GenericBL
{
    public static class ErrorLog
    {
        public static void WriteLog(string page, string method, bool stackTraceStatus, Exception ex)
        {
            string folder = Path.Combine(HttpRuntime.AppDomainAppPath, "App_Data");
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, "ErrorLog.txt"), DateTime.Now + " " + page + " " + method + " " + ex.Message + (stackTraceStatus ? Environment.NewLine + ex.StackTrace : "") + Environment.NewLine);
        }
    }
}
