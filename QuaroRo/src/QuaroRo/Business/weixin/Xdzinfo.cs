/*
 * Holds one row of string values in which only typename is computed; every other property reads
 * back what was set.
 */
namespace QuaroRo.Business.weixin
{
    public class Xdzinfo
    {
        public string branchname { get { return _branchname; } set { _branchname = value; } }
        public string type { get { return _type; } set { _type = value; } }
        /// <summary>
        /// The getter depends on type alone and returns "消费" only when type is exactly "1"; any
        /// other value, including null or empty, gives "充值".
        /// </summary>
        public string typename { get { return type == "1" ? "消费" : "充值"; } set { _typename = value; } }
        public string money { get { return _money; } set { _money = value; } }
        public string addtime { get { return _addtime; } set { _addtime = value; } }
        public string tel { get { return _tel; } set { _tel = value; } }
        public string userbranchname { get { return _userbranchname; } set { _userbranchname = value; } }
        public string username { get { return _username; } set { _username = value; } }

        private string _branchname;
        private string _type;
        private string _typename;
        private string _money;
        private string _addtime;
        private string _tel;
        private string _userbranchname;
        private string _username;
    }
}
