/*
 * Reads, lists, adds and removes item stock movement records in the itemskc table, keeping the
 * matching items.iamount total in step. The id constructor and SelectList turn query rows into
 * Itemskc objects, and each one takes iamount from a BaseData.SPItems built for its ItemID.
 * Insertkc and deletekc each pair a change to itemskc with an offsetting update of items, and pass
 * both statements together to SQLHelper.ExecuteTransaction. deletekc reads the stored row before
 * deleting it so that it can reverse the earlier adjustment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using XLuSharpLibrary.DbAccess;

namespace QuaroRo.Business.Entity
{
    public class Itemskc
    {
        private int _ItemID;
        private int _ID;
        private int _iamount;
        private int _type;
        private string _typetxt;
        private int _num;
        private DateTime _czdate;
        private string _Name;
        public Itemskc()
        { 
        }

        public Itemskc(int id)
        {
            string strsql = "select * from itemskc where id=" + id;
            // Rows[0] throws when no row has this id. Name is not set here; only SelectList fills
            // it, from the joined items table.
            DataRow row = StaticValue.SelectTable(strsql).Rows[0];
            this.ID = int.Parse(row["id"].ToString());
            this.ItemID = int.Parse(row["itemid"].ToString());
            this.type = int.Parse(row["type"].ToString());
            this.num = int.Parse(row["num"].ToString()); 
            // Formatting to whole seconds and parsing back drops any fraction of a second, and a
            // DBNull czdate formats as an empty string, which makes Parse throw.
            this.czdate = DateTime.Parse(String.Format("{0:yyyy-MM-dd HH:mm:ss}", row["czdate"]));
            this.iamount = new BaseData.SPItems(this.ItemID).Amount;
        }
        public int ItemID
        {
            set { _ItemID = value; }
            get { return _ItemID; }
        }
        public int ID
        {
            set { _ID = value; }
            get { return _ID; }
        }
        public int iamount
        {
            set { _iamount = value; }
            get { return _iamount; }
        }
        public int type
        {
            set { _type = value; }
            get { return _type; }
        }
        /// <summary>
        /// Type 1 gives one label and every other value, including 0, gives the other, matching
        /// Insertkc, which adds for type 1 and subtracts otherwise.
        /// </summary>
        public string typetxt
        {
            get
            {
                if (type == 1)
                    return "入库";
                else return "出库";
            }
        }
        public int num
        {
            set { _num = value; }
            get { return _num; }
        }
        public DateTime czdate
        {
            set { _czdate = value; }
            get { return _czdate; }
        }
        public string Name
        {
            set { _Name = value; }
            get { return _Name; }
        }
        public List<Itemskc> SelectList(int itemid, int year, int month, int day, int type)
        {
            // The fixed where 1=1 lets each filter below be appended with a leading and, and any
            // argument of zero or less is skipped, so SelectList(0,0,3,0,0) adds only " and
            // datepart(month,czdate)=3".
            string strsql = "select itemskc.*,items.iname,items.iamount from itemskc inner join items on items.iid=itemskc.itemid where 1=1";
            if (itemid > 0)
            {
                strsql = strsql + " and itemid=" + itemid;
            }
            if (year > 0)
            {
                strsql = strsql + " and datepart(year,czdate)=" + year;
            }
            if (month > 0)
            {
                strsql = strsql + " and datepart(month,czdate)=" + month;
            }
            if (day > 0)
            {
                strsql = strsql + " and datepart(day, czdate)=" + day;
            }
            if (type > 0)
            {
                strsql = strsql + " and type=" + type;
            }
            DataTable dt = StaticValue.SelectTable(strsql);
            List<Itemskc> list = new List<Itemskc>();
            Itemskc kc;
            foreach (DataRow dr in dt.Rows)
            {
                kc = new Itemskc();
                kc.ID = int.Parse(dr["id"].ToString());
                kc.Name = dr["iname"].ToString();
                kc.ItemID = int.Parse(dr["itemid"].ToString());
                kc.type = int.Parse(dr["type"].ToString());
                kc.num = int.Parse(dr["num"].ToString());
                kc.czdate = DateTime.Parse(String.Format("{0:yyyy-MM-dd HH:mm:ss}", dr["czdate"]));
                kc.iamount = new BaseData.SPItems(kc.ItemID).Amount;
                list.Add(kc);
            }
            return list;
        }

        public bool Insertkc()
        {
            int zz = 0;
            // Type 1 with num 5 gives zz 5; type 2 with num 5 gives zz -5, and the update then
            // reads iamount=iamount+-5.
            if (this.type == 1)
            {
                zz = this.num;
            }
            else
            {
                zz = -this.num;
            }
            // The stored czdate comes from the database's getdate(), not from this object's
            // czdate.
            string[] sqll = new string[] { "insert into itemskc(itemid,type,num,czdate) values(" + this.ItemID + "," + this.type + "," + this.num + ",getdate())", "update items set iamount=iamount+" + zz + "  where iid=" + this.ItemID };
            return new SQLHelper().ExecuteTransaction(sqll);
        }
        public bool deletekc(int id)
        {
            // Loading the row first supplies the type and num to reverse; an unknown id throws
            // here, before any statement runs.
            Itemskc kc = new Itemskc(id);
            int zz = 0;
            // The sign is the opposite of Insertkc's, so deleting a type 1 row of num 5 takes 5
            // back off items.iamount.
            if (kc.type == 1)
            {
                zz = -kc.num;
            }
            else
            {
                zz = kc.num;
            }
            string[] sqll = new string[] { "delete from itemskc where id=" + id, "update items set iamount=iamount+" + zz + "  where iid=" + kc.ItemID };
            return new SQLHelper().ExecuteTransaction(sqll); 
        }
    }
}
