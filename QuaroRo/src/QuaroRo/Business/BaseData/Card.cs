using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using XLuSharpLibrary.DbAccess;

namespace QuaroRo.Business.BaseData
{
    /// <summary>
    /// 会员卡类型
    /// </summary>
    public class Card
    {
        private int _ID;
        private string _CardName;
        private int _MemberSum;

        public Card()
        {
        }

        /// <summary>
        /// Loads one card type by cid. If no row matches, ID stays 0 and CardName stays null.
        /// </summary>
        public Card(int id)
        {
            DataTable dt = StaticValue.SelectTable("select * from card where cid=@cid", new SqlCeParameter("@cid", id));
            if (dt.Rows.Count > 0)
            {
                ID = id;
                CardName = dt.Rows[0]["cname"].ToString();
            }
        }

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string CardName
        {
            get { return _CardName; }
            set { _CardName = value; }
        }
        /// <summary>
        /// 持此卡的会员数
        /// </summary>
        public int MemberSum
        {
            get { return _MemberSum; }
            set { _MemberSum = value; }
        }

        /// <summary>
        /// 卡类型列表（id 为 0 时列出全部）
        /// </summary>
        public List<Card> SelectList(int id)
        {
            // @cid=0 turns the filter off and lists every type. msum is a correlated count, so a
            // type with no members shows 0 and is still listed.
            string sql = "select card.cid, card.cname, (select count(*) from member where member.cid=card.cid) as msum from card where @cid=0 or cid=@cid order by cid";
            List<Card> list = new List<Card>();
            foreach (DataRow dr in StaticValue.SelectTable(sql, new SqlCeParameter("@cid", id)).Rows)
            {
                Card card = new Card();
                card.ID = Convert.ToInt32(dr["cid"]);
                card.CardName = dr["cname"].ToString();
                card.MemberSum = Convert.ToInt32(dr["msum"]);
                list.Add(card);
            }
            return list;
        }

        public int InsertCard()
        {
            // cid is not in the insert, so this object's ID is not updated afterwards.
            return new SQLHelper().ExecuteSql("insert into card(cname) values(@cname)", new SqlCeParameter[] { new SqlCeParameter("@cname", CardName) });
        }

        public int UpdateCard()
        {
            SqlCeParameter[] parameters ={
                new SqlCeParameter("@cname",CardName),
                new SqlCeParameter("@cid",ID)
            };
            // Rows are matched by ID, so ID must be set before calling. The name is the only
            // column written.
            return new SQLHelper().ExecuteSql("update card set cname=@cname where cid=@cid", parameters);
        }
    }
}
