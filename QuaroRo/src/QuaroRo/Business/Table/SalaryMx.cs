/*
 * Holds one per-item record with a date, a text value and several decimal amounts, and exposes the
 * item's SPItems data built from ItemID.
 */
using System;
using QuaroRo.Business.BaseData;

namespace QuaroRo.Business.Table
{
    public class SalaryMx
    { 
        private int _ItemID;
        private string _ItemName;
        private DateTime _xfdate;
        private string _tcfs;
        private decimal _zhdj;
        private decimal _tcje;
        private decimal _xfcbj;
        private SPItems _SPItems = new SPItems();
        public SalaryMx()
        {
        }
        public int ItemID
        {
            get { return _ItemID; }
            set { _ItemID = value; }
        }
        public string ItemName
        {
            get { return _ItemName; }
            set { _ItemName = value; }
        }
        public DateTime xfdate
        {
            set { _xfdate = value; }
            get { return _xfdate; }
        }
        public string tcfs
        {
            set { _tcfs = value; }
            get { return _tcfs; }
        }
        public decimal zhdj
        {
            set { _zhdj = value; }
            get { return _zhdj; }
        }
        public decimal tcje
        {
            set { _tcje = value; }
            get { return _tcje; }
        }
        public decimal xfcbj
        {
            set { _xfcbj = value; }
            get { return _xfcbj; }
        }

        public SPItems SPItems
        {
            get
            {
                // Each read builds a new SPItems from the current ItemID and replaces the stored
                // one, so ItemID must be set first, and a later change to ItemID shows on the next
                // read.
                _SPItems = new SPItems(ItemID);
                return _SPItems;

            }
        }
    }
}
