/*
 * Holds three string values, id, uid and name, passed through unchanged by their properties.
 */
namespace QuaroRo.Business.weixin
{
    public class MdInfo
    {
        public string id { get { return _id; } set { _id = value; } }
        public string uid { get { return _uid; } set { _uid = value; } }
        public string name { get { return _name; } set { _name = value; } }

        private string _id;
        private string _uid;
        private string _name;
    }
}
