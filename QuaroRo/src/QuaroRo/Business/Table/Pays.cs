/*
 * Represents a bill in the pays table through its whole life. InsertPays creates an unsettled bill
 * together with its details in one transaction, deriving the id, the total and the content text
 * from the details. UpdatePaysOK then settles the bill once, guarded by status=0 in its statement,
 * and UpdatePayRemark edits only the remark. Reads go through the payid constructor or SelectList,
 * both of which fill objects through Fill.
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
    /// 单据：PayType 0 现金，1 会员卡；Status 0 未结算，1 已结算
    /// </summary>
    public class Pays
    {
        private string _PayID;
        private string _MemberId;
        private string _ClientName;
        private decimal _Money;
        private decimal _Cash;
        private decimal _Zero;
        private int _PayType;
        private DateTime _PayDate;
        private string _PayContent;
        private int _Status;
        private string _Remark;

        public Pays()
        {
        }

        public Pays(string payId)
        {
            DataTable dt = StaticValue.SelectTable("select * from pays where payid=@payid", new SqlCeParameter("@payid", payId));
            if (dt.Rows.Count > 0)
            {
                Fill(this, dt.Rows[0]);
            }
        }

        #region 属性
        public string PayID { get { return _PayID; } set { _PayID = value; } }
        public string MemberId { get { return _MemberId; } set { _MemberId = value; } }
        public string ClientName { get { return _ClientName; } set { _ClientName = value; } }
        /// <summary>
        /// Builds a new Member from MemberId on every read, so keep the result if it is needed more
        /// than once.
        /// </summary>
        public Member Member { get { return new Member(MemberId); } }
        public decimal Money { get { return _Money; } set { _Money = value; } }
        public decimal Cash { get { return _Cash; } set { _Cash = value; } }
        public decimal Zero { get { return _Zero; } set { _Zero = value; } }
        public int PayType { get { return _PayType; } set { _PayType = value; } }
        public string PayTypeText
        {
            // An unsettled bill shows 未结算 whatever its PayType. A settled bill shows 会员卡 only for
            // PayType 1, and 現金 otherwise.
            get { return Status != 1 ? "未结算" : (PayType == 1 ? "会员卡" : "现金"); }
        }
        public DateTime PayDate { get { return _PayDate; } set { _PayDate = value; } }
        public string PayContent { get { return _PayContent; } set { _PayContent = value; } }
        public int Status { get { return _Status; } set { _Status = value; } }
        public string Remark { get { return _Remark; } set { _Remark = value; } }
        #endregion

        private static Pays Fill(Pays p, DataRow dr)
        {
            p.PayID = dr["payid"].ToString();
            p.MemberId = dr["mid"].ToString();
            p.ClientName = dr["clientname"].ToString();
            p.Money = Convert.ToDecimal(dr["money"]);
            p.Cash = Convert.ToDecimal(dr["cash"]);
            p.Zero = Convert.ToDecimal(dr["zero"]);
            p.PayType = Convert.ToInt32(dr["paytype"]);
            p.PayDate = Convert.ToDateTime(dr["paydate"]);
            p.PayContent = dr["paycontent"].ToString();
            p.Status = Convert.ToInt32(dr["status"]);
            p.Remark = dr["remark"].ToString();
            return p;
        }

        /// <summary>
        /// 保存新单据与其明细（一同写入或都不写）；单号取当前时刻，金额为明细之和
        /// </summary>
        public bool InsertPays(List<PayDetail> details)
        {
            // Seventeen digits running from year to millisecond. This value also becomes each
            // detail's PayID further down.
            PayID = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            Money = 0;
            List<string> names = new List<string>();
            foreach (PayDetail d in details)
            {
                // Example: details of 30 and 20 for items A and B give Money 50 and PayContent
                // "A,B". An empty list gives 0 and empty content, and the bill is still inserted.
                Money += d.Money;
                names.Add(d.SPItem.Name);
            }
            PayContent = string.Join(",", names.ToArray());
            List<string> sqls = new List<string>();
            List<SqlCeParameter[]> ps = new List<SqlCeParameter[]>();
            // The bill row is inserted first. Cash, zero, paytype and status are fixed at 0, so
            // the bill stays an unsettled cash bill until UpdatePaysOK.
            sqls.Add("insert into pays(payid,mid,clientname,money,cash,zero,paytype,paydate,paycontent,status,remark) values(@payid,@mid,@clientname,@money,0,0,0,@paydate,@paycontent,0,@remark)");
            ps.Add(new SqlCeParameter[] {
                new SqlCeParameter("@payid",PayID),
                new SqlCeParameter("@mid",MemberId),
                new SqlCeParameter("@clientname",ClientName),
                new SqlCeParameter("@money",Money),
                new SqlCeParameter("@paydate",PayDate),
                new SqlCeParameter("@paycontent",PayContent),
                new SqlCeParameter("@remark",Remark)
            });
            foreach (PayDetail d in details)
            {
                // PayID must be set before Parameters is called, because the parameters take the
                // value at that moment.
                d.PayID = PayID;
                sqls.Add("insert into paydetail(payid,iid,eid,bonus,money) values(@payid,@iid,@eid,@bonus,@money)");
                ps.Add(d.Parameters());
            }
            // Each statement is paired with the parameter array at the same position in the lists.
            return new SQLHelper().ExecuteTransaction(sqls.ToArray(), ps.ToArray());
        }

        /// <summary>
        /// 结算：保存方式、收款、找零，备注为结算说明接上单据原有的备注，单据记为已结算
        /// </summary>
        public int UpdatePaysOK()
        {
            // The saved remark is this object's Remark followed by the stored remark, which a
            // fresh query reads. For example, a Remark of "结算：现金" and a stored "VIP" give
            // "结算：现金VIP".
            SqlCeParameter[] parameters ={
                new SqlCeParameter("@paytype",PayType),
                new SqlCeParameter("@cash",Cash),
                new SqlCeParameter("@zero",Zero),
                new SqlCeParameter("@remark",Remark + new Pays(PayID).Remark),
                new SqlCeParameter("@payid",PayID)
            };
            // The status=0 condition means a second settlement updates nothing and returns 0. The
            // stored remark is still read before this check.
            return new SQLHelper().ExecuteSql("update pays set paytype=@paytype,cash=@cash,zero=@zero,remark=@remark,status=1 where payid=@payid and status=0", parameters);
        }

        public int UpdatePayRemark()
        {
            SqlCeParameter[] parameters ={
                new SqlCeParameter("@remark",Remark),
                new SqlCeParameter("@payid",PayID)
            };
            // Replaces the whole remark, whatever the bill's status.
            return new SQLHelper().ExecuteSql("update pays set remark=@remark where payid=@payid", parameters);
        }

        /// <summary>
        /// 单据列表：空的单号或会员、为 0 的年或月、为空的起止日期都不筛选；status 0 全部，1 已结算，2 未结算
        /// </summary>
        public List<Pays> SelectList(string payId, string memberId, int year, int month, int status, string beginDate, string endDate)
        {
            // Status goes through 2-@status: 1 matches status 1 (settled), 2 matches status 0
            // (unsettled), and 0 skips the filter. Begin and end are passed as strings and
            // compared with paydate, and both bounds are inclusive.
            string sql = "select * from pays where (@payid='' or payid=@payid) and (@mid='' or mid=@mid)"
                + " and (@year=0 or datepart(year,paydate)=@year) and (@month=0 or datepart(month,paydate)=@month)"
                + " and (@status=0 or status=2-@status) and (@begin='' or paydate>=@begin) and (@end='' or paydate<=@end) order by paydate";
            // Null arguments become "" so that they take the no-filter branch.
            DataTable dt = StaticValue.SelectTable(sql,
                new SqlCeParameter("@payid", payId ?? ""), new SqlCeParameter("@mid", memberId ?? ""),
                new SqlCeParameter("@year", year), new SqlCeParameter("@month", month), new SqlCeParameter("@status", status),
                new SqlCeParameter("@begin", beginDate ?? ""), new SqlCeParameter("@end", endDate ?? ""));
            List<Pays> list = new List<Pays>();
            foreach (DataRow dr in dt.Rows)
            {
                list.Add(Fill(new Pays(), dr));
            }
            return list;
        }
    }
}
