/*
 * Holds one income or expense subject together with its queries against the subject table.
 * SelectList builds objects directly from each row. ExistsSubjectName lets a caller check a name
 * before inserting. InsertSubject writes the row and then reads @@IDENTITY with a second query to
 * return the new sid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using XLuSharpLibrary.DbAccess;

namespace QuaroRo.Business.BaseData
{
    /// <summary>
    /// 收支科目：Type 2 收入，1 支出
    /// </summary>
    public class Subject
    {
        private int _ID;
        private string _Name;
        private string _Readme;
        private int _Type;

        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public string Readme
        {
            get { return _Readme; }
            set { _Readme = value; }
        }
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        /// <summary>
        /// 科目列表：type 或 id 为 0 时不按它筛选
        /// </summary>
        public List<Subject> SelectList(int type, int id)
        {
            // A zero parameter makes its own test true, so that filter drops out. SelectList(2, 0)
            // returns every income subject, SelectList(0, 5) returns only subject 5, and
            // SelectList(0, 0) returns all subjects.
            string sql = "select * from subject where (@stype=0 or stype=@stype) and (@sid=0 or sid=@sid) order by sid";
            List<Subject> list = new List<Subject>();
            foreach (DataRow dr in StaticValue.SelectTable(sql, new SqlCeParameter("@stype", type), new SqlCeParameter("@sid", id)).Rows)
            {
                Subject subject = new Subject();
                subject.ID = Convert.ToInt32(dr["sid"]);
                subject.Name = dr["sname"].ToString();
                subject.Readme = dr["sreadme"].ToString();
                subject.Type = Convert.ToInt32(dr["stype"]);
                list.Add(subject);
            }
            return list;
        }

        /// <summary>
        /// 同名科目的编号，没有则为 0
        /// </summary>
        public int ExistsSubjectName(string name)
        {
            DataTable dt = StaticValue.SelectTable("select sid from subject where sname=@sname", new SqlCeParameter("@sname", name));
            // If several subjects share the name, the first row returned supplies the id.
            return dt.Rows.Count > 0 ? Convert.ToInt32(dt.Rows[0][0]) : 0;
        }

        /// <summary>
        /// 添加科目，返回新编号
        /// </summary>
        public int InsertSubject()
        {
            SqlCeParameter[] parameters ={
                new SqlCeParameter("@sname",Name),
                new SqlCeParameter("@sreadme",Readme),
                new SqlCeParameter("@stype",Type)
            };
            new SQLHelper().ExecuteSql("insert into subject(sname,sreadme,stype) values(@sname,@sreadme,@stype)", parameters);
            // The id comes from a separate query after the insert, and the insert's own result is
            // not used.
            return Convert.ToInt32(StaticValue.SelectTable("select @@IDENTITY").Rows[0][0]);
        }

        public int UpdateSubject()
        {
            SqlCeParameter[] parameters ={
                new SqlCeParameter("@sname",Name),
                new SqlCeParameter("@sreadme",Readme),
                new SqlCeParameter("@stype",Type),
                new SqlCeParameter("@sid",ID)
            };
            // Matched on ID; Name, Readme and Type are all rewritten from the current properties.
            return new SQLHelper().ExecuteSql("update subject set sname=@sname,sreadme=@sreadme,stype=@stype where sid=@sid", parameters);
        }
    }
}
