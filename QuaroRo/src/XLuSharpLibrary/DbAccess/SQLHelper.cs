/*
 * Runs the program's SQL over one static connection that every SQLHelper instance shares. The
 * Connection property opens it on first use and reopens it when DbConfig.DbFile changes. When the
 * file did not exist yet, it also runs the embedded schema script. The ExecuteSql overloads and
 * ExecuteTransaction all go through this property.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;

namespace XLuSharpLibrary.DbAccess
{
    /// <summary>
    /// 数据库访问：程序共用一个连接，所以 @@IDENTITY 读得到上一次插入的编号
    /// </summary>
    public class SQLHelper
    {
        private static SqlCeConnection connection;
        private static string openFile;

        private static SqlCeConnection Connection
        {
            get
            {
                // Comparing against openFile lets a changed DbConfig.DbFile take effect on the
                // next call, after the old connection is closed.
                if (connection == null || openFile != DbConfig.DbFile)
                {
                    if (connection != null) connection.Close();
                    // This is checked before Open, which creates the file, so only a brand-new
                    // database gets the schema.
                    bool create = !File.Exists(DbConfig.DbFile);
                    connection = new SqlCeConnection("Data Source=" + DbConfig.DbFile);
                    connection.Open();
                    // openFile must be set before CreateDatabase runs. Its statements come back
                    // through this getter, and with openFile still stale they would reopen the
                    // connection and recurse.
                    openFile = DbConfig.DbFile;
                    if (create) CreateDatabase();
                }
                return connection;
            }
        }

        /// <summary>新数据库：执行随程序发布的建表与初始数据脚本</summary>
        private static void CreateDatabase()
        {
            string script;
            using (Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("XLuSharpLibrary.DbAccess.schema.sql"))
            using (StreamReader reader = new StreamReader(s))
            {
                script = reader.ReadToEnd();
            }
            // A statement ends with ';' at the end of a line. For example, "create table a(x
            // int);\n-- note\ninsert into a values(1);" gives two statements, with the comment
            // line dropped and the final ';' trimmed.
            foreach (string sql in script.Split(new[] { ";\n", ";\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                string text = string.Join("\n", Array.FindAll(sql.Split('\n'), l => !l.TrimStart().StartsWith("--"))).Trim();
                if (text.Length > 0) new SQLHelper().ExecuteSql(text.TrimEnd(';'));
            }
        }

        /// <summary>查询，结果放入 dt</summary>
        public void ExecuteSql(string sql, out DataTable dt, params SqlCeParameter[] ps)
        {
            dt = new DataTable();
            using (SqlCeCommand cmd = new SqlCeCommand(sql, Connection))
            {
                cmd.AddParameters(ps);
                new SqlCeDataAdapter(cmd).Fill(dt);
            }
        }

        /// <summary>带参数执行，返回受影响的行数</summary>
        public int ExecuteSql(string sql, SqlCeParameter[] ps)
        {
            using (SqlCeCommand cmd = new SqlCeCommand(sql, Connection))
            {
                cmd.AddParameters(ps);
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>执行，返回受影响的行数</summary>
        public int ExecuteSql(string sql)
        {
            return ExecuteSql(sql, new SqlCeParameter[0]);
        }

        /// <summary>在一个事务中执行全部语句（第 i 句带参数 ps[i]）：全部成功或全部不做</summary>
        public bool ExecuteTransaction(string[] sqls, params SqlCeParameter[][] ps)
        {
            SqlCeTransaction tran = Connection.BeginTransaction();
            try
            {
                for (int i = 0; i < sqls.Length; i++)
                {
                    using (SqlCeCommand cmd = new SqlCeCommand(sqls[i], Connection))
                    {
                        cmd.Transaction = tran;
                        // Any statement past the end of ps runs without parameters.
                        if (i < ps.Length) cmd.AddParameters(ps[i]);
                        cmd.ExecuteNonQuery();
                    }
                }
                tran.Commit();
                return true;
            }
            catch (Exception)
            {
                // A failing statement undoes the earlier ones. The exception is swallowed and
                // reported only as false.
                tran.Rollback();
                return false;
            }
        }
    }
}
