/*
 * Reads and writes cash journal entries in the wastebook table. Every read goes through SelectSql,
 * which adds the subject name by a left join, and Fill copies a row onto an object. The id
 * constructor loads one entry and SelectList loads a month or a year. Writes bind the object's
 * current properties through Parameters, so InsertWasteBook and UpdateExpend save whatever values
 * were set beforehand.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using XLuSharpLibrary.DbAccess;

namespace QuaroRo.Business.Table
{
    /// <summary>
    /// 现金日记账
    /// </summary>
    public class WasteBook
    {
        private decimal _ID;
        private int _SubjectID;
        private string _SubjectName;
        private string _Type;
        private decimal _Income;
        private decimal _Expend;
        private DateTime _Date;
        private string _Remark;

        public WasteBook()
        {
        }

        /// <summary>
        /// Loads the entry with this id. When none matches, every property keeps its default value,
        /// including ID 0 rather than the requested id.
        /// </summary>
        public WasteBook(decimal id)
        {
            DataTable dt = StaticValue.SelectTable(SelectSql + " where wid=@wid", new SqlCeParameter("@wid", id));
            if (dt.Rows.Count > 0)
            {
                Fill(this, dt.Rows[0]);
            }
        }

        public decimal ID { get { return _ID; } set { _ID = value; } }
        public int SubjectID { get { return _SubjectID; } set { _SubjectID = value; } }
        public string SubjectName { get { return _SubjectName; } set { _SubjectName = value; } }
        /// <summary>"h" 收入，其他为支出</summary>
        public string Type { get { return _Type; } set { _Type = value; } }
        public decimal Income { get { return _Income; } set { _Income = value; } }
        public decimal Expend { get { return _Expend; } set { _Expend = value; } }
        public DateTime Date { get { return _Date; } set { _Date = value; } }
        public string Remark { get { return _Remark; } set { _Remark = value; } }

        /// <summary>
        /// The left join keeps entries whose subject row is missing. Their sname is DBNull, which
        /// Fill turns into an empty SubjectName.
        /// </summary>
        private const string SelectSql = "select wastebook.*, subject.sname from wastebook left join subject on subject.sid=wastebook.sid";

        /// <summary>
        /// Returns the object it fills, so a caller can write Fill(new WasteBook(), dr) as one
        /// expression.
        /// </summary>
        private static WasteBook Fill(WasteBook w, DataRow dr)
        {
            w.ID = Convert.ToDecimal(dr["wid"]);
            w.SubjectID = Convert.ToInt32(dr["sid"]);
            w.SubjectName = dr["sname"].ToString();
            w.Type = dr["wtype"].ToString();
            w.Income = Convert.ToDecimal(dr["income"]);
            w.Expend = Convert.ToDecimal(dr["expend"]);
            w.Date = Convert.ToDateTime(dr["wdate"]);
            w.Remark = dr["remark"].ToString();
            return w;
        }

        /// <summary>
        /// 某月的账目，按日期排列；month 为 0 时列出全年
        /// </summary>
        public List<WasteBook> SelectList(int year, int month)
        {
            // With month 0 the "@month=0" test is true for every row, so only the year filters.
            // Sorting on wid after wdate gives entries on the same date a fixed order by id.
            string sql = SelectSql + " where datepart(year,wdate)=@year and (@month=0 or datepart(month,wdate)=@month) order by wdate, wid";
            List<WasteBook> list = new List<WasteBook>();
            foreach (DataRow dr in StaticValue.SelectTable(sql, new SqlCeParameter("@year", year), new SqlCeParameter("@month", month)).Rows)
            {
                list.Add(Fill(new WasteBook(), dr));
            }
            return list;
        }

        private SqlCeParameter[] Parameters()
        {
            return new SqlCeParameter[] {
                new SqlCeParameter("@sid",SubjectID),
                new SqlCeParameter("@wtype",Type),
                new SqlCeParameter("@income",Income),
                new SqlCeParameter("@expend",Expend),
                new SqlCeParameter("@wdate",Date),
                new SqlCeParameter("@remark",Remark),
                new SqlCeParameter("@wid",ID)
            };
        }

        public int InsertWasteBook()
        {
            return new SQLHelper().ExecuteSql("insert into wastebook(sid,wtype,income,expend,wdate,remark) values(@sid,@wtype,@income,@expend,@wdate,@remark)", Parameters());
        }

        /// <summary>
        /// 保存修改过的账目
        /// </summary>
        public int UpdateExpend()
        {
            // Overwrites every column of the row whose id is ID. It returns the affected-row
            // count, so 0 means no entry has that id.
            return new SQLHelper().ExecuteSql("update wastebook set sid=@sid,wtype=@wtype,income=@income,expend=@expend,wdate=@wdate,remark=@remark where wid=@wid", Parameters());
        }
    }
}
