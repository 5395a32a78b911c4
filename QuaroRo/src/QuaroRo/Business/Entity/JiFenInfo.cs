/*
 * Holds one points-change record for a member. It reads, searches and adds such records in the
 * jifen table through StaticValue.SelectTable and SQLHelper. The id constructor loads one row and
 * gets the name and balance from a separate BaseData.Member lookup, while SelectList gets them
 * from a join in the same query. String values pass through SqlText before going into SQL text.
 * deletekc works on itemskc and items rather than jifen: it deletes a stock row and changes the
 * item amount in one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using XLuSharpLibrary.DbAccess;

namespace QuaroRo.Business.Entity
{
    /// <summary>
    /// 积分变动信息
    /// </summary>
    public class JiFenInfo
    {
        private string _dmid;
        private string _xm;
        private int _ID;
        private int _jifen;
        /// <summary>
        /// Filled from the member's current point balance when the record is loaded, not from the
        /// jifen row, so every record of one member shows the same value.
        /// </summary>
        private int _zjifen;
        private string _type;
        private DateTime _jdate;
        private string _dremark;

        /// <summary>
        /// 会员ID编号
        /// </summary>
        public string dmid
        {
            get { return _dmid; }
            set { _dmid = value; }
        }
        /// <summary>
        /// 会员姓名
        /// </summary>
        public string xm
        {
            get { return _xm; }
            set { _xm = value; }
        }
        /// <summary>
        /// 积分变动ID编号
        /// </summary>
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// 积分
        /// </summary>
        public int jifen
        {
            get { return _jifen; }
            set { _jifen = value; }
        }
        /// <summary>
        /// 账户剩余积分
        /// </summary>
        public int zjifen
        {
            get { return _zjifen; }
            set { _zjifen = value; }
        }
        /// <summary>
        /// 类型
        /// </summary>
        public string type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// 日期
        /// </summary>
        public DateTime jdate
        {
            get { return _jdate; }
            set { _jdate = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string dremark
        {
            get { return _dremark; }
            set { _dremark = value; }
        }

        /// <summary>
        /// 默认无参构造
        /// </summary>
        public JiFenInfo()
        {
        }
        /// <summary>
        /// 获取相关信息
        /// </summary>
        /// <param name="id"></param>
        public JiFenInfo(int id)
        {
            string sq = "select * from jifen where id=" + id;
            // Rows[0] throws IndexOutOfRangeException when no row has this id.
            DataRow dr = StaticValue.SelectTable(sq).Rows[0];
            ID = int.Parse(dr["id"].ToString());
            dmid = dr["dmid"].ToString();
            // Name and balance need one extra member query per record loaded this way.
            BaseData.Member ms = new BaseData.Member(dmid);
            xm = ms.Name;
            zjifen = ms.Point;
            type = dr["type"].ToString();
            jifen = int.Parse(dr["jifen"].ToString());
            // Formatting to text and parsing back drops any fraction of a second, e.g.
            // 10:15:30.750 becomes 10:15:30.
            jdate = DateTime.Parse(string.Format("{0:yyyy-MM-dd HH:mm:ss}", dr["jdate"]));
            dremark = dr["dremark"].ToString();
        }
        /// <summary>
        /// 读集合信息
        /// </summary>
        public List<JiFenInfo> SelectList(string xm, int year, int month, int day, string jf)
        {
            // The inner join leaves out records whose dmid has no member row, and where 1=1 lets
            // each filter below start with " and".
            string sq = "select jifen.*,member.mname,member.mpoint from jifen inner join member on jifen.dmid=member.mid where 1=1";
            // An empty xm adds no name filter; otherwise names starting with it match, e.g. "Li"
            // gives like 'Li%'.
            if (xm != "")
            {
                sq = sq + " and member.mname like '" + SqlText(xm) + "%'";
            }
            // A zero or negative year, month or day adds no filter for that part, so year 0, month
            // 3, day 5 matches every March 5th in any year.
            if (year > 0)
            {
                sq = sq + " and datepart(year,jdate)=" + year;
            }
            if (month > 0)
            {
                sq = sq + " and datepart(month,jdate)=" + month;
            }
            if (day > 0)
            {
                sq = sq + " and datepart(day, jdate)=" + day;
            }
            // jf must parse as an integer, or int.Parse throws before any query runs; "0" or a
            // negative value adds no points filter.
            if (int.Parse(jf) > 0)
            {
                sq = sq + " and jifen=" + jf;
            }

            DataTable dbs = StaticValue.SelectTable(sq);
            List<JiFenInfo> ls = new List<JiFenInfo>();
            JiFenInfo dbn;
            foreach (DataRow dr in dbs.Rows)
            {
                dbn = new JiFenInfo();
                dbn.ID = int.Parse(dr["id"].ToString());
                dbn.xm = dr["mname"].ToString();
                dbn.dmid = dr["dmid"].ToString();
                dbn.jifen = int.Parse(dr["jifen"].ToString());
                dbn.type = dr["type"].ToString();
                dbn.jdate = DateTime.Parse(string.Format("{0:yyyy-MM-dd HH:mm:ss}", dr["jdate"]));
                dbn.dremark = dr["dremark"].ToString();
                // zjifen is the member's current mpoint from the join, as in the id constructor.
                dbn.zjifen = int.Parse(dr["mpoint"].ToString());
                ls.Add(dbn);
            }
            return ls;

        }
        /// <summary>
        /// 录入积分
        /// </summary>
        /// <returns></returns>
        public bool InsertJf()
        {
            // The stored date comes from the database server's getdate(), so this object's jdate
            // and ID are not written.
            string sq = "insert into jifen(dmid,jifen,type,dremark,jdate) values('" + SqlText(dmid) + "'," + jifen + ",'" + SqlText(type) + "','" + SqlText(dremark) + "',getdate())";
            bool IsOk = false;
            int flag = new SQLHelper().ExecuteSql(sq);
            // True only when ExecuteSql reports at least one affected row.
            if (flag > 0) { IsOk = true; }
            return IsOk;
        }
        /// <summary>
        /// 检查是否重复
        /// </summary>
        /// <returns></returns>
        public bool isjfExists()
        {

            bool isSuccess = false;
            // A record counts as existing only when member, points, type and exact jdate all
            // match; jdate goes into the SQL as DateTime.ToString() under the current culture.
            string sql = "select * from jifen where dmid='" + SqlText(dmid) + "' and jifen=" + jifen + " and type='" + SqlText(type) + "' and jdate='" + jdate + "'";
            DataTable dt = StaticValue.SelectTable(sql);
            if (dt.Rows.Count > 0)
            {
                isSuccess = true;
            }
            return isSuccess;
        }

        /// <summary>
        /// 删除
        /// </summary>
        public bool deletekc(int id)
        {
            Itemskc kc = new Itemskc(id);
            int num = 0;
            // For type 1 the item amount goes down by num, for any other type it goes up, e.g.
            // type 1 with num 5 builds iamount=iamount+-5.
            if (kc.type == 1)
            {
                num = -kc.num;
            }
            else
            {
                num = kc.num;
            }
            string[] arrsql = new string[2];
            arrsql[0] = "delete from itemskc where id=" + id;
            arrsql[1] = "update items set iamount=iamount+" + num + "  where iid=" + kc.ItemID;
            // Both statements go to ExecuteTransaction together, so the delete and the amount
            // change are applied as one unit, and its result is returned.
            return new SQLHelper().ExecuteTransaction(arrsql);
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote for use inside a quoted SQL literal, e.g. it's becomes
            // it''s; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
