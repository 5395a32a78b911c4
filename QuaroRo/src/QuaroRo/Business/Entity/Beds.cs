/*
 * Maps rows of the beds table to Beds objects and writes them back. The id constructor and
 * SelectList fill the fields from a DataRow, while Insertbeds and Updatebeds send the current
 * field values as SqlCe parameters. The states column is written only by Insertbeds and
 * UpdatebedsState, never by Updatebeds. Each bed carries a roomid, so SelectList and GetbedsNumber
 * limit their queries to one room. The query, delete and count methods take their keys as
 * arguments and ignore the instance's own fields, so a blank Beds() can serve as their receiver.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using XLuSharpLibrary.DbAccess;
using System.Data;

namespace QuaroRo.Business.Entity
{
    /// <summary>
    /// 床位
    /// </summary>
    public class Beds
    {
        /// <summary>
        /// Database key of the bed; it stays 0 when the id constructor finds no row.
        /// </summary>
        private int _ID;
        /// <summary>
        /// Key of the room row this bed belongs to; SelectList and GetbedsNumber match on it.
        /// </summary>
        private int _roomid;
        private string _Name;
        private string _rk;
        private string _no;
        /// <summary>
        /// Occupancy code from the states column; stateTxt gives text only for 0 and 1.
        /// </summary>
        private int _state;
        private string _stateTxt;
        public Beds()
        {
        }
        /// <summary>
        /// 根据床位编号，取床位所有属性
        /// </summary>
        /// <param name="pid">床位编号</param>
        public Beds(int pid)
        {
            // Any failure, such as Rows[0] throwing when no bed has this id or int.Parse rejecting
            // a column, is caught and leaves the object wholly or partly at default values, so
            // only a non-zero ID shows that a row was loaded.
            try
            {
                string sql = "select * from beds where id=" + pid;
                DataRow dr = StaticValue.SelectTable(sql).Rows[0];
                this.ID = int.Parse(dr["id"].ToString());
                this.Name = dr["name"].ToString();
                this.rk = dr["rk"].ToString();
                this.no = dr["no"].ToString();
                this.state = int.Parse(dr["states"].ToString());
                this.roomid = int.Parse(dr["roomid"].ToString());
            }
            catch (Exception)
            {
            }
        }



        #region 属性
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public int roomid
        {
            get { return _roomid; }
            set { _roomid = value; }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public string rk
        {
            get { return _rk; }
            set { _rk = value; }
        }
        public string no
        {
            get { return _no; }
            set { _no = value; }
        }
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        public string stateTxt
        {
            get
            {
                // Only codes 0 and 1 set the text. Any other code returns whatever text an earlier
                // call stored, or null if none has, because _stateTxt is kept between calls.
                switch (state)
                {
                    case 0:
                        _stateTxt = "空闲";
                        break;
                    case 1:
                        _stateTxt = "有客";
                        break;
                }
                return _stateTxt;
            }
        }
        #endregion

        #region 对数据库的添加，修改和删除操作
        public bool ExistsbedsName(string name)
        {
            // A null name becomes empty, and each single quote is doubled, so O'Neil is sent as
            // 'O''Neil' and stays one SQL string literal.
            string sql = "select * from beds where name='" + (name ?? "").Replace("'", "''") + "'";
            DataTable ds = StaticValue.SelectTable(sql);
            if (ds.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        public List<Beds> SelectList(int roomid)
        {
            // Reads only beds of the given room, ordered by id; the instance's own roomid is not
            // used.
            string sql = "select * from beds where roomid=" + roomid + " order by id";
            DataTable dt = new DataTable();
            new SQLHelper().ExecuteSql(sql, out dt);
            List<Beds> LBo = new List<Beds>();
            Beds Bo;
            foreach (DataRow dr in dt.Rows)
            {
                Bo = new Beds();
                // Columns are parsed as in the id constructor, but here a bad value is not caught
                // and ends the whole call.
                Bo.ID = int.Parse(dr["id"].ToString());
                Bo.Name = dr["name"].ToString();
                Bo.rk = dr["rk"].ToString();
                Bo.no = dr["no"].ToString();
                Bo.roomid = int.Parse(dr["roomid"].ToString());
                Bo.state = int.Parse(dr["states"].ToString());
                LBo.Add(Bo);
            }
            return LBo;
        }
        /// <summary>
        /// 插入床位
        /// </summary>
        public int Insertbeds()
        {
            // ID is not part of the insert, and the current state is written, so a new Beds() with
            // no state set starts at code 0.
            string sql = "insert into beds(name,no,rk,states,roomid) values(@name,@no,@rk,@states,@roomid)";
            SqlCeParameter[] parameters ={
                new SqlCeParameter("@name",Name),
                new SqlCeParameter("@no",no),
                new SqlCeParameter("@rk",rk),
                new SqlCeParameter("@states",state),
                new SqlCeParameter("@roomid",roomid)
            };
            return new SQLHelper().ExecuteSql(sql, parameters);
        }
        /// <summary>
        /// 更新床位
        /// </summary>
        public int Updatebeds()
        {
            // The states column is left unchanged; occupancy changes after insert only through
            // UpdatebedsState.
            string sql = "update beds set name=@name,no=@no,rk=@rk,roomid=@roomid where id=@pid";
            SqlCeParameter[] parameters ={
                new SqlCeParameter("@name",Name),
                new SqlCeParameter("@no",no),
                new SqlCeParameter("@rk",rk),
                new SqlCeParameter("@roomid",roomid),
                new SqlCeParameter("@pid", ID)
            };
            return new SQLHelper().ExecuteSql(sql, parameters);
        }
        /// <summary>
        /// 更新床位状态
        /// </summary>
        public int UpdatebedsState(int bedid,int states)
        {
            string sql = "update beds set states=@states where id=@pid";
            SqlCeParameter[] parameters ={
                new SqlCeParameter("@pid", bedid),
                 new SqlCeParameter("@states", states)
                
            };
            return new SQLHelper().ExecuteSql(sql, parameters);
        }
        /// <summary>
        /// 删除床位
        /// </summary>
        public int Deletebeds(int bedsid)
        {
            // Removes one bed by id; the owning room's states column is not recalculated here.
            string sql = "delete from beds where id=" + bedsid;
            return new SQLHelper().ExecuteSql(sql);
        }
        /// <summary>
        /// 得到房间的床位数
        /// </summary>
        public int GetbedsNumber(int roomid)
        {
            // Counts every bed in the room whatever its state, while Room.GetbedsNumber counts
            // only beds at state 0. count(*) always returns one row, so an empty room gives 0.
            string sql = "select count(*) from beds where roomid=" + roomid;
            DataTable dt = StaticValue.SelectTable(sql);
            return int.Parse(dt.Rows[0][0].ToString());
        }
        #endregion
    }
}
