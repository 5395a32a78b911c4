/*
 * One line of a bill in the paydetail table, linked to its bill by PayID and to its item through a
 * loaded SPItems. Rows are read through the shared Fill, which loads the item with a query of its
 * own, so a list of n details costs n further queries. New rows are not written here:
 * Pays.InsertPays uses the internal Parameters of each detail. UpdateDetailBonus changes an
 * existing line and recomputes the bill total in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using QuaroRo.Business.BaseData;
using XLuSharpLibrary.DbAccess;

namespace QuaroRo.Business.Table
{
    /// <summary>
    /// 单据明细：一个项目，Bonus 为折扣（0 到 1），Money 为单价乘折扣
    /// </summary>
    public class PayDetail
    {
        private decimal _DetailID;
        private string _PayID;
        /// <summary>
        /// Starts as an empty item so that SPItem.ID and SPItem.Name can be read before an item is
        /// assigned.
        /// </summary>
        private SPItems _SPItem = new SPItems();
        private int _EmployeeID;
        /// <summary>
        /// Defaults to 1, which under the class's discount rule means full price.
        /// </summary>
        private double _Bonus = 1;
        private decimal _Money;

        public PayDetail()
        {
        }

        public PayDetail(decimal id)
        {
            DataTable dt = StaticValue.SelectTable("select * from paydetail where did=@did", new SqlCeParameter("@did", id));
            if (dt.Rows.Count > 0)
            {
                Fill(this, dt.Rows[0]);
            }
        }

        public decimal DetailID { get { return _DetailID; } set { _DetailID = value; } }
        public string PayID { get { return _PayID; } set { _PayID = value; } }
        public SPItems SPItem { get { return _SPItem; } set { _SPItem = value; } }
        /// <summary>做此项目的员工，提成记在其名下</summary>
        public int EmployeeID { get { return _EmployeeID; } set { _EmployeeID = value; } }
        public double Bonus { get { return _Bonus; } set { _Bonus = value; } }
        public decimal Money { get { return _Money; } set { _Money = value; } }

        private static PayDetail Fill(PayDetail d, DataRow dr)
        {
            d.DetailID = Convert.ToDecimal(dr["did"]);
            d.PayID = dr["payid"].ToString();
            d.SPItem = new SPItems(Convert.ToInt32(dr["iid"]));
            d.EmployeeID = Convert.ToInt32(dr["eid"]);
            d.Bonus = Convert.ToDouble(dr["bonus"]);
            d.Money = Convert.ToDecimal(dr["money"]);
            return d;
        }

        /// <summary>
        /// 一张单据的明细
        /// </summary>
        public List<PayDetail> SelectList(string payId)
        {
            List<PayDetail> list = new List<PayDetail>();
            foreach (DataRow dr in StaticValue.SelectTable("select * from paydetail where payid=@payid order by did", new SqlCeParameter("@payid", payId)).Rows)
            {
                list.Add(Fill(new PayDetail(), dr));
            }
            return list;
        }

        /// <summary>
        /// 保存改过的折扣与金额，并重算所属单据的金额
        /// </summary>
        public int UpdateDetailBonus()
        {
            SqlCeParameter[] parameters ={
                new SqlCeParameter("@bonus",Bonus),
                new SqlCeParameter("@money",Money),
                new SqlCeParameter("@did",DetailID)
            };
            string[] sqls = {
                "update paydetail set bonus=@bonus,money=@money where did=@did",
                "update pays set money=(select sum(money) from paydetail where paydetail.payid=pays.payid) where payid=(select payid from paydetail where did=@did)"
            };
            // The first statement takes bonus, money and did; the second takes only did and sets
            // the bill's money to the sum over all of its details. With details of 30 and 20 and
            // the 20 changed to 15, the bill becomes 45. Money is saved as given and is not
            // derived from Bonus here. Returns 1 when the transaction succeeds and 0 otherwise.
            return new SQLHelper().ExecuteTransaction(sqls, parameters, new SqlCeParameter[] { new SqlCeParameter("@did", DetailID) }) ? 1 : 0;
        }

        internal SqlCeParameter[] Parameters()
        {
            // The names match the paydetail insert placeholders used in Pays.InsertPays; did is
            // left to the database.
            return new SqlCeParameter[] {
                new SqlCeParameter("@payid",PayID),
                new SqlCeParameter("@iid",SPItem.ID),
                new SqlCeParameter("@eid",EmployeeID),
                new SqlCeParameter("@bonus",Bonus),
                new SqlCeParameter("@money",Money)
            };
        }
    }
}
