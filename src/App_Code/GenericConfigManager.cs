using System.Configuration;

namespace FT.GenericBL
{
    public static class GenericConfigManager
    {
        public static string WEBADMIN_CONN_STRING = ConfigurationManager.AppSettings["WEBADMIN_CONN_STRING"];
        public static bool EXCEPTION_STACKTRACE_STATUS = ConfigurationManager.AppSettings["EXCEPTION_STACKTRACE_STATUS"] == "true";
        public static string ODIN_QUEUE_PATH = ConfigurationManager.AppSettings["ODIN_QUEUE_PATH"];
    }
}
