/*
 * Holds branch ids, a type and a money value as strings, and derives branch names from the ids
 * through SystemConfig.getmdname.
 */
namespace QuaroRo.Business.weixin
{
    public class ZdzInfo
    {
        private string _branchid;
        private string _branchids;
        private string _branchname;
        private string _branchnames;
        private string _type;
        private string _money;
        public string branchid
        {
            set { _branchid = value; }
            get { return _branchid; }
        }
        public string branchids
        {
            set { _branchids = value; }
            get { return _branchids; }
        }
        public string branchname
        {
            // The getter always recomputes from branchid, so a value given to the setter is
            // replaced on the next read; branchnames works the same way from branchids.
            get { _branchname = SystemConfig.getmdname(branchid); return _branchname; }
            set { _branchname = value; }
        }
        public string branchnames
        {
            get { _branchnames = SystemConfig.getmdname(branchids); return _branchnames; }
            set { _branchnames = value; }
        }
         
        public string type
        {
            set { _type = value; }
            get { return _type; }
        }
         
        public string money
        {
            set { _money = value; }
            get { return _money; }
        }
    }
}
