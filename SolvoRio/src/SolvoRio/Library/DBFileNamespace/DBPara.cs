using System.Configuration;

namespace SolvoRio.Library.DBFileNamespace
{
    /// <summary>
    /// The database type the program runs on (MSSQL, MYSQL or ACCESS), from the appSetting DBType.
    /// </summary>
    public class DBPara
    {
        public static string DBType = ConfigurationManager.AppSettings["DBType"] ?? "";
    }
}
