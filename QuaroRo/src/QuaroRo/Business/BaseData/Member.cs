using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using XLuSharpLibrary.DbAccess;

namespace QuaroRo.Business.BaseData
{
    /// <summary>
    /// 会员：Status 0 正常，1 已退卡（MemberForm2 只许对 0 充值、换卡、退卡，并拒绝对 1 充值）
    /// </summary>
    public class Member
    {
        private string _ID;
        private string _Name;
        private int _Sex;
        private string _Birthday;
        private string _Phone;
        private int _CardID;
        private decimal _Balance;
        private int _Point;
        private string _LastTime;
        private int _Status;
        private string _Other;
        private string _Remark;

        public Member()
        {
        }

        /// <summary>
        /// 按卡号读取会员；卡号不存在时各项保持默认
        /// </summary>
        public Member(string id)
        {
            DataTable dt = StaticValue.SelectTable("select * from member where mid=@mid", new SqlCeParameter("@mid", id));
            if (dt.Rows.Count > 0)
            {
                Fill(this, dt.Rows[0]);
            }
        }

        #region 属性
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>0 男，1 女</summary>
        public int Sex
        {
            get { return _Sex; }
            set { _Sex = value; }
        }
        public string SexText
        {
            // Any value other than 1 shows as male, including unexpected ones.
            get { return Sex == 1 ? "女" : "男"; }
        }
        public string Birthday
        {
            get { return _Birthday; }
            set { _Birthday = value; }
        }
        public string Phone
        {
            get { return _Phone; }
            set { _Phone = value; }
        }
        public int CardID
        {
            get { return _CardID; }
            set { _CardID = value; }
        }
        public Card Card
        {
            // Queries the database on every read. An unknown CardID gives a Card with ID 0 and a
            // null name.
            get { return new Card(CardID); }
        }
        public decimal Balance
        {
            get { return _Balance; }
            set { _Balance = value; }
        }
        public int Point
        {
            get { return _Point; }
            set { _Point = value; }
        }
        public string LastTime
        {
            get { return _LastTime; }
            set { _LastTime = value; }
        }
        public int Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        public string StatusText
        {
            get
            {
                // Any value other than 0 or 1 shows as 停用.
                switch (Status)
                {
                    case 0:
                        return "正常";
                    case 1:
                        return "已退卡";
                    default:
                        return "停用";
                }
            }
        }
        public string Other
        {
            get { return _Other; }
            set { _Other = value; }
        }
        public string Remark
        {
            get { return _Remark; }
            set { _Remark = value; }
        }
        #endregion

        private static Member Fill(Member m, DataRow dr)
        {
            m.ID = dr["mid"].ToString();
            m.Name = dr["mname"].ToString();
            m.Sex = Convert.ToInt32(dr["msex"]);
            m.Birthday = dr["mbirthday"].ToString();
            m.Phone = dr["mphone"].ToString();
            m.CardID = Convert.ToInt32(dr["cid"]);
            m.Balance = Convert.ToDecimal(dr["mbalance"]);
            m.Point = Convert.ToInt32(dr["mpoint"]);
            // mlasttime is null until a time is first recorded. Null becomes an empty string
            // rather than formatted text.
            m.LastTime = dr["mlasttime"] is DBNull ? "" : string.Format("{0:yyyy-MM-dd HH:mm:ss}", dr["mlasttime"]);
            m.Status = Convert.ToInt32(dr["mstatus"]);
            m.Other = dr["mother"].ToString();
            m.Remark = dr["mremark"].ToString();
            return m;
        }

        /// <summary>
        /// 会员列表：按卡号、姓名或电话的开头查找；不显示全部时略去已退卡的
        /// </summary>
        public List<Member> SelectList(string findKey, bool showAll)
        {
            // Prefix match on card number, name or phone. @all=1 also includes returned cards
            // (status 1).
            string sql = "select * from member where (mid like @key or mname like @key or mphone like @key) and (@all=1 or mstatus<>1) order by mid";
            List<Member> list = new List<Member>();
            // A trailing % is appended, so a null or empty findKey matches every member.
            DataTable dt = StaticValue.SelectTable(sql, new SqlCeParameter("@key", (findKey ?? "") + "%"), new SqlCeParameter("@all", showAll ? 1 : 0));
            foreach (DataRow dr in dt.Rows)
            {
                list.Add(Fill(new Member(), dr));
            }
            return list;
        }

        /// <summary>
        /// 某状态的会员数（cardId 为 0 时不分卡类型）
        /// </summary>
        public static int GetMemberTotal(int status, int cardId)
        {
            // @cid=0 removes the card-type filter.
            DataTable dt = StaticValue.SelectTable("select count(*) from member where mstatus=@status and (@cid=0 or cid=@cid)",
                new SqlCeParameter("@status", status), new SqlCeParameter("@cid", cardId));
            // count(*) always yields exactly one row, so Rows[0] exists even when nothing matches.
            return Convert.ToInt32(dt.Rows[0][0]);
        }

        /// <summary>
        /// 卡号已被使用时返回该卡号，未用返回空串
        /// </summary>
        public string ExistsMemberCard(string id)
        {
            DataTable dt = StaticValue.SelectTable("select mid from member where mid=@mid", new SqlCeParameter("@mid", id));
            return dt.Rows.Count > 0 ? dt.Rows[0][0].ToString() : "";
        }

        public int InsertMember()
        {
            // mbalance always starts at 0 and never comes from Balance. mlasttime is not set here.
            string sql = "insert into member(mid,mname,msex,mbirthday,mphone,cid,mbalance,mpoint,mstatus,mother,mremark) values(@mid,@mname,@msex,@mbirthday,@mphone,@cid,0,@mpoint,@mstatus,@mother,@mremark)";
            return new SQLHelper().ExecuteSql(sql, Parameters());
        }

        public int UpdateMember()
        {
            // Neither mbalance nor mid is written. The balance changes only through UpdateBalance,
            // and the card number only through UpdateExchange.
            string sql = "update member set mname=@mname,msex=@msex,mbirthday=@mbirthday,mphone=@mphone,cid=@cid,mpoint=@mpoint,mstatus=@mstatus,mother=@mother,mremark=@mremark where mid=@mid";
            return new SQLHelper().ExecuteSql(sql, Parameters());
        }

        private SqlCeParameter[] Parameters()
        {
            return new SqlCeParameter[] {
                new SqlCeParameter("@mid",ID),
                new SqlCeParameter("@mname",Name),
                new SqlCeParameter("@msex",Sex),
                new SqlCeParameter("@mbirthday",Birthday),
                new SqlCeParameter("@mphone",Phone),
                new SqlCeParameter("@cid",CardID),
                new SqlCeParameter("@mpoint",Point),
                new SqlCeParameter("@mstatus",Status),
                new SqlCeParameter("@mother",Other),
                new SqlCeParameter("@mremark",Remark)
            };
        }

        /// <summary>
        /// 重算余额：全部存款记录（充值、赠送、转入转出、退款各带正负）减去已结算的刷卡单据
        /// </summary>
        public int UpdateBalance(string id)
        {
            // Recomputed from scratch, so repeating the call gives the same result. coalesce makes
            // a member with no records come out at 0. Only pays rows with status=1 and paytype=1
            // are subtracted. Example: deposits 500 and -100 with settled bills of 120 give 280.
            string sql = "update member set mbalance=(select coalesce(sum(money),0) from deposit where mid=@mid)"
                + " - (select coalesce(sum(money),0) from pays where mid=@mid and status=1 and paytype=1) where mid=@mid";
            return new SQLHelper().ExecuteSql(sql, new SqlCeParameter[] { new SqlCeParameter("@mid", id) });
        }

        public int UpdateLastTime(string id, DateTime time)
        {
            SqlCeParameter[] parameters ={
                new SqlCeParameter("@time",time),
                new SqlCeParameter("@mid",id)
            };
            return new SQLHelper().ExecuteSql("update member set mlasttime=@time where mid=@mid", parameters);
        }

        /// <summary>
        /// 退卡后：保存备注并注销会员卡
        /// </summary>
        public int UpdateStatus()
        {
            SqlCeParameter[] parameters ={
                new SqlCeParameter("@mremark",Remark),
                new SqlCeParameter("@mid",ID)
            };
            // Only the remark and the status change. The balance and the records are kept.
            return new SQLHelper().ExecuteSql("update member set mremark=@mremark,mstatus=1 where mid=@mid", parameters);
        }

        /// <summary>
        /// 换卡：会员连同全部记录改用新卡号
        /// </summary>
        public bool UpdateExchange(Member member, string newId)
        {
            // The member and every table keyed by the card number must move together, or rows left
            // under the old number lose their owner. newId is not checked here; ExistsMemberCard
            // reports whether it is taken. jifen stores the number in dmid.
            string[] sqls = {
                "update member set mid=@new where mid=@old",
                "update deposit set mid=@new where mid=@old",
                "update pays set mid=@new where mid=@old",
                "update jifen set dmid=@new where dmid=@old"
            };
            SqlCeParameter[][] ps = new SqlCeParameter[sqls.Length][];
            for (int i = 0; i < sqls.Length; i++)
            {
                ps[i] = new SqlCeParameter[] { new SqlCeParameter("@new", newId), new SqlCeParameter("@old", member.ID) };
            }
            return new SQLHelper().ExecuteTransaction(sqls, ps);
        }
    }
}
