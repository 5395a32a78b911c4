/*
 * Carries four values, addtime, jifen, openid and type, with no logic beyond get and set; addtime
 * is held as text, so no date parsing or checking happens here.
 */
namespace QuaroRo.Business.weixin
{
    public class GzJFIinfo
    {
        private string _addtime; 
        public string addtime
        {
            set { _addtime = value; }
            get { return _addtime; }
        }
        private int _jifen; 
        public int jifen
        {
            set { _jifen = value; }
            get { return _jifen; }
        }
        private string _openid; 
        public string openid
        {
            set { _openid = value; }
            get { return _openid; }
        }
        private string _type; 
        public string type
        {
            set { _type = value; }
            get { return _type; }
        }
    }
}
