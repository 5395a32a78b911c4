/*
 * Maps rows of the post table to Post objects. The id constructor loads one row and SelectList
 * loads every row ordered by pid, and both pass each row through the shared Fill so the
 * column-to-property mapping lives in one place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;

namespace QuaroRo.Business.BaseData
{
    /// <summary>
    /// 岗位
    /// </summary>
    public class Post
    {
        private int _ID;
        private string _Name;
        private decimal _Salary;
        private double _Bonus;

        public Post()
        {
        }

        /// <summary>
        /// When no row has this pid the object keeps its defaults: ID 0, Name null, Salary and
        /// Bonus 0.
        /// </summary>
        public Post(int id)
        {
            DataTable dt = StaticValue.SelectTable("select * from post where pid=@pid", new SqlCeParameter("@pid", id));
            if (dt.Rows.Count > 0)
            {
                Fill(this, dt.Rows[0]);
            }
        }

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
        public decimal Salary
        {
            get { return _Salary; }
            set { _Salary = value; }
        }
        public double Bonus
        {
            get { return _Bonus; }
            set { _Bonus = value; }
        }

        public List<Post> SelectList()
        {
            List<Post> list = new List<Post>();
            foreach (DataRow dr in StaticValue.SelectTable("select * from post order by pid").Rows)
            {
                list.Add(Fill(new Post(), dr));
            }
            return list;
        }

        /// <summary>
        /// Returns the object it was given, so a caller can fill and add in one expression. A
        /// DBNull in a numeric column makes Convert throw.
        /// </summary>
        private static Post Fill(Post post, DataRow dr)
        {
            post.ID = Convert.ToInt32(dr["pid"]);
            post.Name = dr["pname"].ToString();
            post.Salary = Convert.ToDecimal(dr["psalary"]);
            post.Bonus = Convert.ToDouble(dr["pbonus"]);
            return post;
        }
    }
}
