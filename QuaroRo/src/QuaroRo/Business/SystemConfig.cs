/*
 * Wraps one row of the sysconfig table. A row is looked up by varid and varname together when
 * read, but by varname alone when written. The constructor always records the requested key and
 * fills VarValue only if the row exists, so a missing setting shows as a null value. The static
 * helpers read single values for callers.
 */
using System.Data;
using System.Data.SqlServerCe;
using XLuSharpLibrary.DbAccess;

namespace QuaroRo.Business
{
    /// <summary>
    /// 系统设置：一行由编号与名称一起确定
    /// </summary>
    public class SystemConfig
    {
        private int _VarID;
        private string _VarName;
        private string _VarValue;

        public SystemConfig()
        {
        }

        /// <summary>
        /// 读取一项设置
        /// </summary>
        public SystemConfig(int varId, string varName)
        {
            DataTable dt = StaticValue.SelectTable("select * from sysconfig where varid=@varid and varname=@varname",
                new SqlCeParameter("@varid", varId), new SqlCeParameter("@varname", varName));
            VarID = varId;
            VarName = varName;
            if (dt.Rows.Count > 0)
            {
                VarValue = dt.Rows[0]["varvalue"].ToString();
            }
        }

        public int VarID
        {
            get { return _VarID; }
            set { _VarID = value; }
        }
        public string VarName
        {
            get { return _VarName; }
            set { _VarName = value; }
        }
        public string VarValue
        {
            get { return _VarValue; }
            set { _VarValue = value; }
        }

        /// <summary>
        /// 按名称保存设置的值
        /// </summary>
        public int UpdateValue()
        {
            // Every row with this name is updated whatever its VarID. The result is the count
            // SQLHelper reports.
            string sql = "update sysconfig set varvalue=@varvalue where varname=@varname";
            SqlCeParameter[] parameters ={
                new SqlCeParameter("@varvalue",VarValue),
                new SqlCeParameter("@varname",VarName)
            };
            return new SQLHelper().ExecuteSql(sql, parameters);
        }

        /// <summary>
        /// 充值是否赠送（设置 2 为 1 时赠送；满额见设置 0，赠额见设置 1）
        /// </summary>
        public static bool GetIsDeposit()
        {
            // Reads the row keyed by varid 2 with an empty name. A missing row leaves VarValue
            // null, which is not equal to "1", so the answer is then false.
            return new SystemConfig(2, "").VarValue == "1";
        }

        /// <summary>
        /// 门店名称
        /// </summary>
        public static string getmdname(string id)
        {
            // A null id is sent as an empty string. An unknown id gives "" rather than null, so
            // the result can be displayed directly.
            DataTable dt = StaticValue.SelectTable("select name from mendian where id=@id", new SqlCeParameter("@id", id ?? ""));
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }
    }
}
