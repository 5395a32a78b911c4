/*
 * Holds a user's group_id, id, nick_name and remark_name as strings; each property is a plain get
 * and set over its own field, with no validation, defaults or conversion.
 */
namespace wxmanage.Common
{
    public class WeiXinUserInfo
    {
        private string _group_id;
        public string group_id
        {
            get { return _group_id; }
            set { _group_id = value; }
        }

        private string _id;
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private string _nick_name;
        public string nick_name
        {
            get { return _nick_name; }
            set { _nick_name = value; }
        }

        private string _remark_name;
        public string remark_name
        {
            get { return _remark_name; }
            set { _remark_name = value; }
        }
    }
}
