/*
 * Builds the monthly salary report. SelectList runs one query that joins each employee to their
 * post and sums that employee's commission for the given year and month, then maps each row into a
 * SalaryTable. LastTotal is worked out on each read from the stored amounts, so it follows any
 * later change to Award or Deduct. SelectList leaves both of those at zero.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;

namespace QuaroRo.Business.Table
{
    /// <summary>
    /// 工资报表的一行
    /// </summary>
    public class SalaryTable
    {
        private int _WorkNumber;
        private string _Name;
        private string _PostName;
        private decimal _MonthTotal;
        private decimal _Salary;
        private decimal _Bonus;
        private decimal _Award;
        private decimal _Deduct;

        public int WorkNumber { get { return _WorkNumber; } set { _WorkNumber = value; } }
        public string Name { get { return _Name; } set { _Name = value; } }
        public string PostName { get { return _PostName; } set { _PostName = value; } }
        /// <summary>当月提成</summary>
        public decimal MonthTotal { get { return _MonthTotal; } set { _MonthTotal = value; } }
        public decimal Salary { get { return _Salary; } set { _Salary = value; } }
        public decimal Bonus { get { return _Bonus; } set { _Bonus = value; } }
        public decimal Award { get { return _Award; } set { _Award = value; } }
        public decimal Deduct { get { return _Deduct; } set { _Deduct = value; } }
        public decimal LastTotal
        {
            // Net pay, for example commission 300 + salary 2000 + bonus 100 + award 0 − deduction
            // 50 = 2350.
            get { return MonthTotal + Salary + Bonus + Award - Deduct; }
        }

        /// <summary>
        /// 某月各员工的工资：提成为当月已结算单据中该员工所做、计提成项目（IsTiCheng 为 0；ItemEditForm 勾选的是不计提成的项目）的提成金额之和
        /// </summary>
        public static List<SalaryTable> SelectList(int year, int month)
        {
            // The subquery runs once per employee. Coalesce turns "no matching detail lines" into
            // 0, so an employee with no settled work that month still appears with a zero
            // commission. The left join keeps employees who have no post.
            string sql = "select employee.ecode, employee.ename, post.pname, employee.esalary, employee.ebonus,"
                + " (select coalesce(sum(items.ibonusmoney),0) from paydetail inner join pays on pays.payid=paydetail.payid inner join items on items.iid=paydetail.iid"
                + " where paydetail.eid=employee.eid and pays.status=1 and items.iistc=0 and datepart(year,pays.paydate)=@year and datepart(month,pays.paydate)=@month) as monthtotal"
                + " from employee left join post on post.pid=employee.pid order by employee.ecode";
            List<SalaryTable> list = new List<SalaryTable>();
            // Rows arrive ordered by work number, and the list keeps that order.
            foreach (DataRow dr in StaticValue.SelectTable(sql, new SqlCeParameter("@year", year), new SqlCeParameter("@month", month)).Rows)
            {
                SalaryTable s = new SalaryTable();
                s.WorkNumber = Convert.ToInt32(dr["ecode"]);
                s.Name = dr["ename"].ToString();
                // An employee without a post gets DBNull here, whose ToString gives an empty post
                // name.
                s.PostName = dr["pname"].ToString();
                s.MonthTotal = Convert.ToDecimal(dr["monthtotal"]);
                s.Salary = Convert.ToDecimal(dr["esalary"]);
                s.Bonus = Convert.ToDecimal(dr["ebonus"]);
                list.Add(s);
            }
            return list;
        }
    }
}
