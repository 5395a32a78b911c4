/*
 * Maps rows of the room table to Room objects and writes them back, in the same shape as Beds but
 * with no parent key. The id constructor and SelectList read name, rk, no and states. InsertRoom
 * and UpdateRoom write the current fields, and after insert the states column changes only through
 * UpdateRoomState. GetbedsNumber reads the beds table and counts the beds at state 0 in one room,
 * which ties a room's occupancy to its beds. The query, delete and count methods use their
 * arguments rather than the instance fields.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using XLuSharpLibrary.DbAccess;
using System.Data;

namespace QuaroRo.Business.Entity
{
    /// <summary>
    /// 房间
    /// </summary>
    public class Room
    {
        private int _ID;
        private string _Name;
        private string _rk;
        private string _no;
        /// <summary>
        /// Occupancy code from the states column; stateTxt gives text for 0, 1 and 2.
        /// </summary>
        private int _state;
        private string _stateTxt;
        public Room()
        {
        }
        /// <summary>
        /// 根据房间编号，取房间所有属性
        /// </summary>
        /// <param name="pid">房间编号</param>
        public Room(int pid)
        {
            // Any exception, including Rows[0] when no room has this id, is caught and leaves the
            // fields wholly or partly at their defaults, with ID 0 if nothing was read.
            try
            {
                string sql = "select * from room where id=" + pid;
                DataRow dr = StaticValue.SelectTable(sql).Rows[0];
                this.ID = int.Parse(dr["id"].ToString());
                this.Name = dr["name"].ToString();
                this.rk = dr["rk"].ToString();
                this.no = dr["no"].ToString();
                this.state = int.Parse(dr["states"].ToString());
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
                // The codes read as free (0), has free places (1) and full (2). Any other code
                // returns the text cached by an earlier call, or null if none was stored.
                switch (state)
                {
                    case 0:
                        _stateTxt = "空闲";
                        break;
                    case 1:
                        _stateTxt = "有空位";
                        break;
                    case 2:
                        _stateTxt = "客满";
                        break;
                }
                return _stateTxt;
            }
        }
        #endregion

        #region 对数据库的添加，修改和删除操作
        public bool ExistsPostName(string name)
        {
            // A null name becomes empty, and each single quote is doubled so the name stays one
            // SQL string literal.
            string sql = "select * from room where name='" + (name ?? "").Replace("'", "''") + "'";
            DataTable ds = StaticValue.SelectTable(sql);
            if (ds.Rows.Count > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// 查询列表
        /// </summary>
        public List<Room> SelectList()
        {
            // Reads every room with no filter, ordered by id.
            string sql = "select * from room order by id";
            DataTable dt = new DataTable();
            new SQLHelper().ExecuteSql(sql, out dt);
            List<Room> LBo = new List<Room>();
            Room Bo;
            foreach (DataRow dr in dt.Rows)
            {
                Bo = new Room();
                // Unlike the id constructor, a parse failure here is not caught and ends the call.
                Bo.ID = int.Parse(dr["id"].ToString());
                Bo.Name = dr["name"].ToString();
                Bo.rk = dr["rk"].ToString();
                Bo.no = dr["no"].ToString();
                Bo.state = int.Parse(dr["states"].ToString());
                LBo.Add(Bo);
            }
            return LBo;
        }
        /// <summary>
        /// 插入房间
        /// </summary>
        public int InsertRoom()
        {
            // ID is left out of the insert; state is written, so a new Room() with no state set
            // starts at code 0.
            string sql = "insert into room(name,no,rk,states) values(@name,@no,@rk,@states)";
            SqlCeParameter[] parameters ={
                new SqlCeParameter("@name",Name),
                new SqlCeParameter("@no",no),
                new SqlCeParameter("@rk",rk),
                 new SqlCeParameter("@states",state)
            };
            return new SQLHelper().ExecuteSql(sql, parameters);
        }
        /// <summary>
        /// 更新房间
        /// </summary>
        public int UpdateRoom()
        {
            // Leaves states untouched; UpdateRoomState is the only method that changes it after
            // insert.
            string sql = "update room set name=@name,no=@no,rk=@rk where id=@pid";
            SqlCeParameter[] parameters ={
                new SqlCeParameter("@name",Name),
                new SqlCeParameter("@no",no),
                new SqlCeParameter("@rk",rk),
                new SqlCeParameter("@pid", ID)
            };
            return new SQLHelper().ExecuteSql(sql, parameters);
        }
        /// <summary>
        /// 更新房间状态
        /// </summary>
        public int UpdateRoomState(int roomid,int states)
        {
            string sql = "update room set states=@states where id=@pid";
            SqlCeParameter[] parameters ={
                new SqlCeParameter("@pid", roomid),
                 new SqlCeParameter("@states",states)
            };
            return new SQLHelper().ExecuteSql(sql, parameters);
        }
        /// <summary>
        /// 删除房间
        /// </summary>
        public int DeleteRoom(int roomid)
        {
            // Only the room row is deleted; beds whose roomid points to it are not removed here.
            string sql = "delete from room where id=" + roomid;
            return new SQLHelper().ExecuteSql(sql);
        }
        /// <summary>
        /// 得到房间的空闲床位数
        /// </summary>
        public int GetbedsNumber(int roomid)
        {
            // Counts the room's beds at state 0. count(*) returns one row even when no bed
            // matches, so a room with no free beds, or no beds at all, gives 0.
            string sql = "select count(*) from beds where roomid=" + roomid+" and states=0";
            DataTable dt = StaticValue.SelectTable(sql);
            return int.Parse(dt.Rows[0][0].ToString());
        }
        #endregion
    }
}
