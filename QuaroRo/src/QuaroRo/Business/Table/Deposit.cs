/*
 * Records money movements on a member's deposit account in the deposit table, each amount signed.
 * All writes share one insert statement and one parameter builder, so a recharge, refund or
 * transfer leg differs only in the Mode, Money and ParentID set beforehand. Transfer writes its
 * two legs through one SQLHelper transaction. SelectList reads back a member's history for a
 * period, ordered by date and then id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using XLuSharpLibrary.DbAccess;

namespace QuaroRo.Business.Table
{
    /// <summary>
    /// 存款记录：Mode 0 充值，1 转出，2 转入，3 赠送，4 退款；Money 带正负
    /// </summary>
    public class Deposit
    {
        /// <summary>
        /// Ids are held as decimal here, while InsertDeposit hands the new id back as text.
        /// </summary>
        private decimal _ID;
        private string _MemberID;
        private decimal _Money;
        private int _Mode;
        private DateTime _Date;
        private string _Remark;
        private decimal _ParentID;

        public decimal ID { get { return _ID; } set { _ID = value; } }
        public string MemberID { get { return _MemberID; } set { _MemberID = value; } }
        public decimal Money { get { return _Money; } set { _Money = value; } }
        public int Mode { get { return _Mode; } set { _Mode = value; } }
        /// <summary>各方式的名称，按 Mode 排列</summary>
        public static readonly string[] ModeNames = { "充值", "转出", "转入", "赠送", "退款" };
        public string ModeText
        {
            // Indexes ModeNames directly, so a Mode outside 0 to 4 throws
            // IndexOutOfRangeException.
            get { return ModeNames[Mode]; }
        }
        public DateTime Date { get { return _Date; } set { _Date = value; } }
        public string Remark { get { return _Remark; } set { _Remark = value; } }
        /// <summary>赠送所属的那笔充值</summary>
        public decimal ParentID { get { return _ParentID; } set { _ParentID = value; } }

        /// <summary>
        /// The id column is left out, so the database assigns it.
        /// </summary>
        private const string InsertSql = "insert into deposit(mid,money,mode,ddate,remark,parentid) values(@mid,@money,@mode,@ddate,@remark,@parentid)";

        private SqlCeParameter[] Parameters()
        {
            return new SqlCeParameter[] {
                new SqlCeParameter("@mid",MemberID),
                new SqlCeParameter("@money",Money),
                new SqlCeParameter("@mode",Mode),
                new SqlCeParameter("@ddate",Date),
                new SqlCeParameter("@remark",Remark),
                new SqlCeParameter("@parentid",ParentID)
            };
        }

        /// <summary>
        /// 添加记录，返回新编号
        /// </summary>
        public string InsertDeposit()
        {
            new SQLHelper().ExecuteSql(InsertSql, Parameters());
            // The new id comes from @@IDENTITY, read by a separate query after the insert.
            return StaticValue.SelectTable("select @@IDENTITY").Rows[0][0].ToString();
        }

        /// <summary>
        /// 转账：本记录（转出）与 incoming（转入）一同写入，或都不写
        /// </summary>
        public bool Transfer(Deposit incoming)
        {
            // The outgoing leg is written first with this object's values and the incoming leg
            // second with incoming's values. Each leg carries its own MemberID, Money and Mode;
            // nothing here copies values between them or checks that the two amounts match.
            return new SQLHelper().ExecuteTransaction(new string[] { InsertSql, InsertSql }, Parameters(), incoming.Parameters());
        }

        /// <summary>
        /// 退款，返回写入的行数
        /// </summary>
        public int BackDeposit()
        {
            // Runs the same insert as InsertDeposit but returns SQLHelper's count instead of the
            // new id. Mode and the sign of Money are whatever the caller set.
            return new SQLHelper().ExecuteSql(InsertSql, Parameters());
        }

        /// <summary>
        /// 存款记录：memberId 为空时列出全部会员的；year 或 month 为 0 时不按它筛选
        /// </summary>
        public List<Deposit> SelectList(string memberId, int year, int month)
        {
            // Example: ("", 0, 3) lists every member's records from March of any year. A null
            // memberId is sent as "" and also lists all members.
            string sql = "select * from deposit where (@mid='' or mid=@mid) and (@year=0 or datepart(year,ddate)=@year) and (@month=0 or datepart(month,ddate)=@month) order by ddate, id";
            List<Deposit> list = new List<Deposit>();
            DataTable dt = StaticValue.SelectTable(sql, new SqlCeParameter("@mid", memberId ?? ""), new SqlCeParameter("@year", year), new SqlCeParameter("@month", month));
            foreach (DataRow dr in dt.Rows)
            {
                Deposit d = new Deposit();
                d.ID = Convert.ToDecimal(dr["id"]);
                d.MemberID = dr["mid"].ToString();
                d.Money = Convert.ToDecimal(dr["money"]);
                d.Mode = Convert.ToInt32(dr["mode"]);
                d.Date = Convert.ToDateTime(dr["ddate"]);
                d.Remark = dr["remark"].ToString();
                d.ParentID = Convert.ToDecimal(dr["parentid"]);
                list.Add(d);
            }
            return list;
        }
    }
}
