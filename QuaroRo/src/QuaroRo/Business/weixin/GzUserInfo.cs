/*
 * Holds one record as plain string properties, each backed by a private field with no checks or
 * conversion. Every value is stored and returned exactly as set, whatever it holds, so null and
 * empty strings pass through unchanged.
 */
namespace QuaroRo.Business.weixin
{
    public class GzUserInfo
    {
        public string id { get { return _id; } set { _id = value; } }
        public string nick_name { get { return _nick_name; } set { _nick_name = value; } }
        public string openid { get { return _openid; } set { _openid = value; } }
        public string tel { get { return _tel; } set { _tel = value; } }
        public string uid { get { return _uid; } set { _uid = value; } }
        public string xingmin { get { return _xingmin; } set { _xingmin = value; } }
        public string jine { get { return _jine; } set { _jine = value; } }
        public string jifen { get { return _jifen; } set { _jifen = value; } }
        public string cisu { get { return _cisu; } set { _cisu = value; } }
        public string branchid{ get { return _branchid; } set { _branchid = value; } }

        /// <summary>
        /// Backing fields start as null, so a property that is never set reads back as null.
        /// </summary>
        private string _id;
        private string _nick_name;
        private string _openid;
        private string _tel;
        private string _uid;
        private string _xingmin;
        private string _jine;
        private string _jifen;
        private string _cisu;
        private string _branchid;


    }
}
