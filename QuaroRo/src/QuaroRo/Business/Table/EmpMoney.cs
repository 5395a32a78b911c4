/*
 * Checks operator logins and changes passwords against the empmoney table by matching name and
 * password inside the query itself. Passwords are compared exactly as given, with no change made
 * to them here.
 */
using System.Data.SqlServerCe;
using XLuSharpLibrary.DbAccess;

namespace QuaroRo.Business.Table
{
    /// <summary>
    /// 程序的操作员
    /// </summary>
    public class EmpMoney
    {
        /// <summary>
        /// 用户名与密码是否相符
        /// </summary>
        public bool CheckPass(string name, string pass)
        {
            return StaticValue.SelectTable("select id from empmoney where ename=@ename and epass=@epass",
                new SqlCeParameter("@ename", name), new SqlCeParameter("@epass", pass)).Rows.Count > 0;
        }

        /// <summary>
        /// 修改密码，返回改动的行数（旧密码不符时为 0）
        /// </summary>
        public int ChangePass(string name, string oldPass, string newPass)
        {
            SqlCeParameter[] parameters ={
                new SqlCeParameter("@newpass",newPass),
                new SqlCeParameter("@ename",name),
                new SqlCeParameter("@oldpass",oldPass)
            };
            // Every row that matches both the name and the old password is updated.
            return new SQLHelper().ExecuteSql("update empmoney set epass=@newpass where ename=@ename and epass=@oldpass", parameters);
        }
    }
}
