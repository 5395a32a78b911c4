using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using XLuSharpLibrary.DbAccess;

namespace QuaroRo.Business.BaseData
{
    /// <summary>
    /// 员工
    /// </summary>
    public class Employee
    {
        private int _ID;
        private int _Code;
        private string _Name;
        private int _Sex;
        private string _Phone;
        private int _PostId;
        private decimal _Salary;
        private double _Bonus;
        private string _Input;
        private string _Output;
        private int _Status;
        private string _Remark;
        private string _Address;
        private string _CardNumber;
        private string _Mobile;

        public Employee()
        {
        }

        /// <summary>
        /// Loads one employee by eid. If no row matches, every field keeps its default.
        /// </summary>
        public Employee(int id)
        {
            DataTable dt = StaticValue.SelectTable("select * from employee where eid=@eid", new SqlCeParameter("@eid", id));
            if (dt.Rows.Count > 0)
            {
                Fill(this, dt.Rows[0]);
            }
        }

        #region 属性
        public int ID { get { return _ID; } set { _ID = value; } }
        public int Code { get { return _Code; } set { _Code = value; } }
        public string Name { get { return _Name; } set { _Name = value; } }
        public int Sex { get { return _Sex; } set { _Sex = value; } }
        public string Phone { get { return _Phone; } set { _Phone = value; } }
        public int PostId { get { return _PostId; } set { _PostId = value; } }
        public decimal Salary { get { return _Salary; } set { _Salary = value; } }
        public double Bonus { get { return _Bonus; } set { _Bonus = value; } }
        public string Input { get { return _Input; } set { _Input = value; } }
        public string Output { get { return _Output; } set { _Output = value; } }
        public int Status { get { return _Status; } set { _Status = value; } }
        public string Remark { get { return _Remark; } set { _Remark = value; } }
        public string Address { get { return _Address; } set { _Address = value; } }
        public string CardNumber { get { return _CardNumber; } set { _CardNumber = value; } }
        public string Mobile { get { return _Mobile; } set { _Mobile = value; } }
        #endregion

        /// <summary>
        /// Numeric columns must not be null, because Convert on DBNull throws InvalidCastException.
        /// Text columns turn DBNull into an empty string.
        /// </summary>
        private static Employee Fill(Employee e, DataRow dr)
        {
            e.ID = Convert.ToInt32(dr["eid"]);
            e.Code = Convert.ToInt32(dr["ecode"]);
            e.Name = dr["ename"].ToString();
            e.Sex = Convert.ToInt32(dr["esex"]);
            e.Phone = dr["ephone"].ToString();
            e.PostId = Convert.ToInt32(dr["pid"]);
            e.Salary = Convert.ToDecimal(dr["esalary"]);
            e.Bonus = Convert.ToDouble(dr["ebonus"]);
            e.Input = dr["einput"].ToString();
            e.Output = dr["eoutput"].ToString();
            e.Status = Convert.ToInt32(dr["estatus"]);
            e.Remark = dr["eremark"].ToString();
            e.Address = dr["eaddress"].ToString();
            e.CardNumber = dr["ecardnumber"].ToString();
            e.Mobile = dr["emobile"].ToString();
            return e;
        }

        public List<Employee> SelectList()
        {
            List<Employee> list = new List<Employee>();
            // Sorted by work number (ecode), not by eid.
            foreach (DataRow dr in StaticValue.SelectTable("select * from employee order by ecode").Rows)
            {
                list.Add(Fill(new Employee(), dr));
            }
            return list;
        }

        /// <summary>
        /// 使用该工号的员工编号，没有则为 0
        /// </summary>
        public int ExistsEmployeeCode(int code)
        {
            // A result equal to this employee's own ID means the code is used only by the record
            // itself.
            DataTable dt = StaticValue.SelectTable("select eid from employee where ecode=@ecode", new SqlCeParameter("@ecode", code));
            return dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0][0]) : 0;
        }

        public int InsertEmployee()
        {
            // eid is left out of the column list. The @eid that Parameters() also supplies has no
            // placeholder here.
            string sql = "insert into employee(ecode,ename,esex,ephone,pid,esalary,ebonus,einput,eoutput,estatus,eremark,eaddress,ecardnumber,emobile)"
                + " values(@ecode,@ename,@esex,@ephone,@pid,@esalary,@ebonus,@einput,@eoutput,@estatus,@eremark,@eaddress,@ecardnumber,@emobile)";
            return new SQLHelper().ExecuteSql(sql, Parameters());
        }

        public int UpdateEmployee()
        {
            // Every column is overwritten from the current properties. Load the whole employee
            // before changing a single field.
            string sql = "update employee set ecode=@ecode,ename=@ename,esex=@esex,ephone=@ephone,pid=@pid,esalary=@esalary,ebonus=@ebonus,einput=@einput,"
                + "eoutput=@eoutput,estatus=@estatus,eremark=@eremark,eaddress=@eaddress,ecardnumber=@ecardnumber,emobile=@emobile where eid=@eid";
            return new SQLHelper().ExecuteSql(sql, Parameters());
        }

        /// <summary>
        /// Shared by the insert and the update, so each name here must match a placeholder in the
        /// statement that needs it.
        /// </summary>
        private SqlCeParameter[] Parameters()
        {
            return new SqlCeParameter[] {
                new SqlCeParameter("@ecode",Code),
                new SqlCeParameter("@ename",Name),
                new SqlCeParameter("@esex",Sex),
                new SqlCeParameter("@ephone",Phone),
                new SqlCeParameter("@pid",PostId),
                new SqlCeParameter("@esalary",Salary),
                new SqlCeParameter("@ebonus",Bonus),
                new SqlCeParameter("@einput",Input),
                new SqlCeParameter("@eoutput",Output),
                new SqlCeParameter("@estatus",Status),
                new SqlCeParameter("@eremark",Remark),
                new SqlCeParameter("@eaddress",Address),
                new SqlCeParameter("@ecardnumber",CardNumber),
                new SqlCeParameter("@emobile",Mobile),
                new SqlCeParameter("@eid",ID)
            };
        }
    }
}
