/*
 * Represents one goods-or-service row of the items table and carries its own data access. Reads go
 * through StaticValue.SelectTable and the private Fill, which copies all fourteen columns into
 * properties. Writes go through SQLHelper with parameters built from the current property values,
 * so the properties must be set before InsertSPItems or UpdateSPItems is called. DownSPItems
 * writes only the status, so changing Status and calling it leaves the other columns untouched.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using XLuSharpLibrary.DbAccess;

namespace QuaroRo.Business.BaseData
{
    /// <summary>
    /// 商品与服务项目：Status 0 在用，1 停用
    /// </summary>
    public class SPItems
    {
        private int _ID;
        private int _Type;
        private string _Name;
        private decimal _FatPrice;
        private int _Amount;
        private int _Status;
        private decimal _UnitPrice;
        private decimal _NumPrice;
        private decimal _BonusMoney;
        private decimal _CallBonusMoney;
        private int _Convert;
        private string _Readme;
        private int _IsBonus;
        private int _IsTiCheng;

        public SPItems()
        {
        }

        /// <summary>
        /// Every field stays at its default when no row has this iid.
        /// </summary>
        public SPItems(int id)
        {
            DataTable dt = StaticValue.SelectTable("select * from items where iid=@iid", new SqlCeParameter("@iid", id));
            if (dt.Rows.Count > 0)
            {
                Fill(this, dt.Rows[0]);
            }
        }

        #region 属性
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        public int Type
        {
            get { return _Type; }
            set { _Type = value; }
        }
        /// <summary>
        /// Categories are labelled from 1: Type 0 shows as 类别1 and Type 2 as 类别3.
        /// </summary>
        public string TypeText
        {
            get { return "类别" + (Type + 1); }
        }
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        public decimal FatPrice
        {
            get { return _FatPrice; }
            set { _FatPrice = value; }
        }
        public int Amount
        {
            get { return _Amount; }
            set { _Amount = value; }
        }
        public int Status
        {
            get { return _Status; }
            set { _Status = value; }
        }
        /// <summary>
        /// Any Status other than 1 shows as 在用, including values outside 0 and 1.
        /// </summary>
        public string StatusText
        {
            get { return Status == 1 ? "停用" : "在用"; }
        }
        public decimal UnitPrice
        {
            get { return _UnitPrice; }
            set { _UnitPrice = value; }
        }
        public decimal NumPrice
        {
            get { return _NumPrice; }
            set { _NumPrice = value; }
        }
        public decimal BonusMoney
        {
            get { return _BonusMoney; }
            set { _BonusMoney = value; }
        }
        public decimal CallBonusMoney
        {
            get { return _CallBonusMoney; }
            set { _CallBonusMoney = value; }
        }
        /// <summary>
        /// Inside this class the property named Convert hides System.Convert, which is why Fill
        /// writes out System.Convert on every line.
        /// </summary>
        public int Convert
        {
            get { return _Convert; }
            set { _Convert = value; }
        }
        public string Readme
        {
            get { return _Readme; }
            set { _Readme = value; }
        }
        public int IsBonus
        {
            get { return _IsBonus; }
            set { _IsBonus = value; }
        }
        public string IsBonusText
        {
            get { return IsBonus == 1 ? "否" : "是"; }
        }
        public int IsTiCheng
        {
            get { return _IsTiCheng; }
            set { _IsTiCheng = value; }
        }
        #endregion

        /// <summary>
        /// Reads columns by name. A DBNull in a numeric column makes the conversion throw, while a
        /// DBNull in iname or ireadme becomes an empty string through ToString.
        /// </summary>
        private static SPItems Fill(SPItems item, DataRow dr)
        {
            item.ID = System.Convert.ToInt32(dr["iid"]);
            item.Type = System.Convert.ToInt32(dr["itype"]);
            item.Name = dr["iname"].ToString();
            item.FatPrice = System.Convert.ToDecimal(dr["ifatprice"]);
            item.Amount = System.Convert.ToInt32(dr["iamount"]);
            item.Status = System.Convert.ToInt32(dr["istatus"]);
            item.UnitPrice = System.Convert.ToDecimal(dr["iunitprice"]);
            item.NumPrice = System.Convert.ToDecimal(dr["inumprice"]);
            item.BonusMoney = System.Convert.ToDecimal(dr["ibonusmoney"]);
            item.CallBonusMoney = System.Convert.ToDecimal(dr["icallbonusmoney"]);
            item.Convert = System.Convert.ToInt32(dr["iconvert"]);
            item.Readme = dr["ireadme"].ToString();
            item.IsBonus = System.Convert.ToInt32(dr["iisbonus"]);
            item.IsTiCheng = System.Convert.ToInt32(dr["iistc"]);
            return item;
        }

        /// <summary>
        /// 同名项目的编号，没有则为 0
        /// </summary>
        public int ExistsPostName(string name)
        {
            // If several items share the name, the id comes from whichever row the query returns
            // first.
            DataTable dt = StaticValue.SelectTable("select iid from items where iname=@iname", new SqlCeParameter("@iname", name));
            return dt.Rows.Count > 0 ? System.Convert.ToInt32(dt.Rows[0][0]) : 0;
        }

        /// <summary>
        /// 项目列表：type 为类别筛选的序号（0 全部，n 为类别 n-1），按名称开头查找；state 1 列在用的，2 列停用的
        /// </summary>
        public List<SPItems> SelectList(int type, string name, int state)
        {
            // Worked example: type 2, name "A" and state 1 become itype=1, iname like 'A%' and
            // istatus=0, which lists the in-use items of the second category whose names start
            // with A. A null name becomes just %, which matches every name, and any % or _ inside
            // name acts as a wildcard.
            string sql = "select * from items where (@type=0 or itype=@type-1) and iname like @iname and istatus=@state-1 order by iid";
            List<SPItems> list = new List<SPItems>();
            DataTable dt = StaticValue.SelectTable(sql, new SqlCeParameter("@type", type), new SqlCeParameter("@iname", (name ?? "") + "%"), new SqlCeParameter("@state", state));
            foreach (DataRow dr in dt.Rows)
            {
                list.Add(Fill(new SPItems(), dr));
            }
            return list;
        }

        /// <summary>
        /// Returns what SQLHelper.ExecuteSql reports for the insert. The new iid is not read back,
        /// so ID on this object is unchanged afterwards.
        /// </summary>
        public int InsertSPItems()
        {
            string sql = "insert into items(itype,iname,ifatprice,iamount,istatus,iunitprice,inumprice,ibonusmoney,icallbonusmoney,iconvert,ireadme,iisbonus,iistc)"
                + " values(@itype,@iname,@ifatprice,@iamount,@istatus,@iunitprice,@inumprice,@ibonusmoney,@icallbonusmoney,@iconvert,@ireadme,@iisbonus,@iistc)";
            return new SQLHelper().ExecuteSql(sql, Parameters());
        }

        /// <summary>
        /// Every column is overwritten from the current properties and matched on ID, so any
        /// property not set since loading is written back as it stands.
        /// </summary>
        public int UpdateSPItems()
        {
            string sql = "update items set itype=@itype,iname=@iname,ifatprice=@ifatprice,iamount=@iamount,istatus=@istatus,iunitprice=@iunitprice,inumprice=@inumprice,"
                + "ibonusmoney=@ibonusmoney,icallbonusmoney=@icallbonusmoney,iconvert=@iconvert,ireadme=@ireadme,iisbonus=@iisbonus,iistc=@iistc where iid=@iid";
            return new SQLHelper().ExecuteSql(sql, Parameters());
        }

        /// <summary>
        /// 保存项目的状态（停用或恢复）
        /// </summary>
        public int DownSPItems()
        {
            // Only Status and ID are used. Set Status to 1 to stop an item or to 0 to restore it,
            // following the class's status meanings.
            SqlCeParameter[] parameters ={
                new SqlCeParameter("@istatus",Status),
                new SqlCeParameter("@iid",ID)
            };
            return new SQLHelper().ExecuteSql("update items set istatus=@istatus where iid=@iid", parameters);
        }

        private SqlCeParameter[] Parameters()
        {
            return new SqlCeParameter[] {
                new SqlCeParameter("@itype",Type),
                new SqlCeParameter("@iname",Name),
                new SqlCeParameter("@ifatprice",FatPrice),
                new SqlCeParameter("@iamount",Amount),
                new SqlCeParameter("@istatus",Status),
                new SqlCeParameter("@iunitprice",UnitPrice),
                new SqlCeParameter("@inumprice",NumPrice),
                new SqlCeParameter("@ibonusmoney",BonusMoney),
                new SqlCeParameter("@icallbonusmoney",CallBonusMoney),
                new SqlCeParameter("@iconvert",Convert),
                new SqlCeParameter("@ireadme",Readme),
                new SqlCeParameter("@iisbonus",IsBonus),
                new SqlCeParameter("@iistc",IsTiCheng),
                new SqlCeParameter("@iid",ID)
            };
        }
    }
}
