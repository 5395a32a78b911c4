using System.Configuration;

namespace XLuSharpLibrary.DbAccess
{
    /// <summary>
    /// 数据库与会员服务的配置，读自程序的配置文件
    /// </summary>
    public class DbConfig
    {
        /// <summary>会员服务的根地址，以 / 结尾</summary>
        public static string url = ConfigurationManager.AppSettings["url"] ?? "http://127.0.0.1:8090/";

        /// <summary>SQLHelper 打开的数据库文件；相对路径指程序所在的目录</summary>
        public static string DbFile = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["dbfile"] ?? "QuaroRo.db");
    }
}
