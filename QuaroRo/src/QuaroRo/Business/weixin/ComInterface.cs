/*
 * Acts as a client for the .ashx endpoints under DbConfig.url that hold member, points, top-up,
 * spending and reconciliation data. Each public method builds a form body and sends it through
 * postInterface, which POSTs it and returns the response text. Methods that turn the reply into
 * objects use Json.NET and catch every exception, so a failure gives an empty list or a default
 * object. Methods that return a string hand back the raw reply and let exceptions through.
 * IsConnectInternet only queries the local Windows connection state and does not contact the
 * service.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Net;
using System.Data;
using Newtonsoft.Json;
using XLuSharpLibrary.DbAccess;
using System.Runtime.InteropServices;

namespace QuaroRo.Business.weixin
{
    public class ComInterface
    {
        /// <summary>
        /// Bound through P/Invoke to wininet.dll, a Windows library, so IsConnectInternet depends
        /// on that library being present.
        /// </summary>
        [DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(int Description, int ReservedValue);
        /// <summary>
        /// 读FB分享积分信息
        /// </summary>
        public static List<GzJFIinfo> getGzJFInfo(string openid)
        {
            // Starting with an empty list means a failed call or a reply that is not valid JSON
            // still returns a list, not null.
            List<GzJFIinfo> ls = new List<GzJFIinfo>();
            string mi = "openid=" + openid;
            string ji = DbConfig.url + "api/getfengxiang.ashx";
            try
            {
                string rm = postInterface(mi, ji);
                // The reply must be a JSON array; an object or a plain-text error makes
                // DeserializeObject throw, and the catch below keeps the empty list.
                ls = JsonConvert.DeserializeObject<List<GzJFIinfo>>(rm);
            }
            catch (Exception)
            {

            }

            return ls;
        }

        /// <summary>
        /// 读会员信息
        /// </summary>
        public static List<GzUserInfo> getGzUserInfo(string uid)
        {
            List<GzUserInfo> ls = new List<GzUserInfo>();
            // This method, getKfInfo and getUserInfo all post to getuserinfo.ashx and differ only
            // in their fields: this one sends uid with no type, getKfInfo adds type=getKfInfo, and
            // getUserInfo sends openid with type=getUserInfo.
            string mi = "uid=" + uid;
            string ji = DbConfig.url + "api/getuserinfo.ashx";
            try
            {
                string rm = postInterface(mi, ji);
                ls = JsonConvert.DeserializeObject<List<GzUserInfo>>(rm);
            }
            catch (Exception)
            {

            }

            return ls;
        }

        /// <summary>
        /// 添加会员火币金额变动信息
        /// </summary>
        public static string getGzAddcongzi_je(string openid, int je, int cs, string type)
        {
            // je and cs are sent as whole numbers under the field names jine and cisu, and type is
            // passed through as given.
            string mi = "openid=" + openid + "&type=" + type + "&jine=" + je + "&cisu=" + cs;
            string ji = DbConfig.url + "api/addcongzi.ashx";
            string rm = postInterface(mi, ji);
            return rm;
        }
        /// <summary>
        /// 添加会员火币次数变动信息
        /// </summary>
        public static string getGzAddcongzi_cs(string openid, int cs)
        {
            // Posts to the same endpoint as getGzAddcongzi_je with a fixed type and jine=0, so
            // only cs varies.
            string mi = "openid=" + openid + "&type=充值次数&jine=0&cisu=" + cs;
            string ji = DbConfig.url + "api/addcongzi.ashx";
            string rm = postInterface(mi, ji);
            return rm;
        }

        /// <summary>
        /// 添加会员充值积分信息
        /// </summary>
        public static string getGzAddjifen_cz(string openid, int jf)
        {
            // The four addjifen posts differ only in the fixed type text; jf is sent as given,
            // including zero or negative values.
            string mi = "openid=" + openid + "&type=充值积分&jifen=" + jf;
            string ji = DbConfig.url + "api/addjifen.ashx";
            string rm = postInterface(mi, ji);
            return rm;
        }
        /// <summary>
        /// 添加会员分享积分信息
        /// </summary>
        public static string getGzAddjifen_fx(string openid, int jf)
        {
            string mi = "openid=" + openid + "&type=分享积分&jifen=" + jf;
            string ji = DbConfig.url + "api/addjifen.ashx";
            string rm = postInterface(mi, ji);
            return rm;
        }
        /// <summary>
        /// 添加会员兑礼积分信息
        /// </summary>
        public static string getGzAddjifen_dh(string openid, int jf)
        {
            string mi = "openid=" + openid + "&type=积分兑换奖品&jifen=" + jf;
            string ji = DbConfig.url + "api/addjifen.ashx";
            string rm = postInterface(mi, ji);
            return rm;
        }
        /// <summary>
        /// 添加会员消费积分信息
        /// </summary>
        public static string getGzAddjifen_xf(string openid, int jf)
        {
            string mi = "openid=" + openid + "&type=积分消费&jifen=" + jf;
            string ji = DbConfig.url + "api/addjifen.ashx";
            string rm = postInterface(mi, ji);
            return rm;
        }

        /// <summary>
        /// 添加会员消费金额变动信息
        /// </summary>
        public static string getGzAddxiaofei_xf(string openid, string je, string type)
        {
            // je is a string here and is sent unchanged, so its number format is whatever the
            // caller built; cisu is fixed at 0.
            string mi = "openid=" + openid + "&type=" + type + "&kajine=" + je + "&cisu=0";
            string ji = DbConfig.url + "api/addxiaofei.ashx";
            string rm = postInterface(mi, ji);
            return rm;
        }
        /// <summary>
        /// 添加会员消费次数变动信息
        /// </summary>
        public static string getGzAddxiaofei_cs(string openid, int cs,string type)
        {
            // The count-only counterpart of getGzAddxiaofei_xf: kajine is fixed at 0 and cs is
            // sent as cisu.
            string mi = "openid=" + openid + "&type=" + type + "&kajine=0&cisu=" + cs;
            string ji = DbConfig.url + "api/addxiaofei.ashx";
            string rm = postInterface(mi, ji);
            return rm;
        }
        /// <summary>
        /// 修改会员基本信息
        /// </summary>
        public static string getGzUpuserinfo(string openid, string tel, string nickname, string xm, string dj, string zk)
        {
            // Every value is URL-encoded, so a space becomes + and & becomes %26 instead of
            // starting a new field.
            string mi = "openid=" + WebUtility.UrlEncode(openid) + "&tel=" + WebUtility.UrlEncode(tel) + "&nick_name=" + WebUtility.UrlEncode(nickname) + "&xingmin=" + WebUtility.UrlEncode(xm) + "&dengji=" + WebUtility.UrlEncode(dj) + "&zhekou=" + WebUtility.UrlEncode(zk);
            string ji = DbConfig.url + "api/upuserinfo.ashx";
            string rm = postInterface(mi, ji);
            return rm;
        }
        /// <summary>
        /// 返回客服集合信息
        /// </summary>
        public static List<MdInfo> getKfInfo(string sjid)
        {
            // Stays an empty list when the call or deserialization fails.
            List<MdInfo> lj = new List<MdInfo>();
            string mi = "uid=" + sjid + "&type=getKfInfo";
            string ji = DbConfig.url + "api/getuserinfo.ashx";
            try
            {
                string rm = postInterface(mi, ji);
                lj = JsonConvert.DeserializeObject<List<MdInfo>>(rm);
            }
            catch (Exception)
            {

            }
            return lj;
        }
        /// <summary>
        /// 获取该会员个人信息
        /// </summary>
        public static GzUserInfo getUserInfo(string openid)
        {
            // On failure the caller gets this new GzUserInfo with default field values rather than
            // null.
            GzUserInfo lj = new GzUserInfo();
            string mi = "openid=" + openid + "&type=getUserInfo";
            string ji = DbConfig.url + "api/getuserinfo.ashx";
            try
            {
                string rm = postInterface(mi, ji);
                lj = JsonConvert.DeserializeObject<GzUserInfo>(rm);
            }
            catch (Exception)
            {

            }
            return lj;
        }
        /// <summary>
        /// 返回消费数据
        /// </summary>
        public static string getXfInfoW(string sjid, string mdid, string hyid, string je, string type)
        {
            // The reply is returned unparsed, and none of the five values is URL-encoded.
            string mi = "sjid=" + sjid + "&mdid=" + mdid + "&hyid=" + hyid + "&je=" + je + "&type=" + type;
            string ji = DbConfig.url + "api/getXfInfoW.ashx";
            string rm = postInterface(mi, ji);
            return rm;
        }
        /// <summary>
        /// 返回总对账信息
        /// </summary>
        public static List<ZdzInfo> getAllDzInfo(string sjid, string zjid)
        {
            List<ZdzInfo> lj = new List<ZdzInfo>();
            // sjid and zjid are sent under the server's field names uid and branchid.
            string mi = "uid=" + sjid + "&branchid=" + zjid;
            string ji = DbConfig.url + "api/getAllDzInfo.ashx";
            try
            {
                string rm = postInterface(mi, ji);
                lj = JsonConvert.DeserializeObject<List<ZdzInfo>>(rm);
            }
            catch (Exception)
            {

            }
            return lj;
        }

        public static List<Xdzinfo> getDzInfo(string sjid, string zjid, string mdid, string type)
        {
            List<Xdzinfo> lj = new List<Xdzinfo>();
            // Branch names for zjid and mdid are looked up locally through SystemConfig.getmdname
            // and URL-encoded. The lookups run before the try, so an exception from them reaches
            // the caller.
            string mi = "uid=" + sjid + "&branchid=" + zjid + "&branchidname=" + WebUtility.UrlEncode(SystemConfig.getmdname(zjid)) + "&mbranchid=" + mdid + "&mbranchidname=" + WebUtility.UrlEncode(SystemConfig.getmdname(mdid)) + "&type=" + type;
            string ji = DbConfig.url + "api/getDzInfo.ashx";
            try
            {
                string rm = postInterface(mi, ji);
                lj = JsonConvert.DeserializeObject<List<Xdzinfo>>(rm);
            }
            catch (Exception)
            {

            }
            return lj;

        }
        /// <summary>
        /// 添加用户账号
        /// </summary>
        public static string addUser(string uid, string openid, string tel,string name, string branchid)
        {
            // All five fields are URL-encoded, and the raw reply is returned for the caller to
            // interpret.
            string mi = "uid=" + WebUtility.UrlEncode(uid) + "&openid=" + WebUtility.UrlEncode(openid) + "&tel=" + WebUtility.UrlEncode(tel) + "&name=" + WebUtility.UrlEncode(name) + "&branchid=" + WebUtility.UrlEncode(branchid);
            string ji = DbConfig.url + "api/adduserinfo.ashx";
            string rm = postInterface(mi, ji);
            return rm;
        }
        /// <summary>
        /// 联网状态
        /// </summary>
        public static bool IsConnectInternet()
        {
            int Description = 0;

            // Only the boolean result is used; the flags argument is passed as 0 and never read
            // back.
            return InternetGetConnectedState(Description, 0);
        }

        /// <summary>
        /// 发送接口信息
        /// </summary>
        private static string postInterface(string data, string url)
        {
            // The form body is sent as given: the posts that carry names URL-encode their values,
            // so a name holding '&', '=' or '+' reaches the server as typed.
            byte[] byteArray = Encoding.UTF8.GetBytes(data);
            // url is the full endpoint address that each caller builds from DbConfig.url.
            HttpWebRequest webrequest = (HttpWebRequest)WebRequest.Create(url);
            // This is a process-wide setting, so it also changes every other request in the process.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls | System.Net.SecurityProtocolType.Tls11 | System.Net.SecurityProtocolType.Tls12;
            // This value is replaced a few lines below, so the request goes out as form data.
            webrequest.ContentType = "text/html; charset=UTF-8";
            webrequest.Referer = url;
            webrequest.Method = "POST";
            webrequest.UserAgent = "Mozilla/5.0 (Windows NT 5.1; rv:2.0.1) Gecko/20100101 Firefox/4.0.1";
            webrequest.ContentType = "application/x-www-form-urlencoded";
            // The length is the UTF-8 byte count, not the character count: 积分消费 is 4 characters
            // but 12 bytes.
            webrequest.ContentLength = byteArray.Length;
            // The stream is not disposed if Write throws.
            Stream newStream = webrequest.GetRequestStream();
            newStream.Write(byteArray, 0, byteArray.Length);
            newStream.Close();
            // Any HTTP error or network failure throws from here. The list readers catch it and
            // return an empty result, while the add and update posts pass it on to their caller.
            // The response is closed, which frees its connection: Mono holds it until then, and
            // after two open ones every further call to the service waits until it times out.
            using (HttpWebResponse response = (HttpWebResponse)webrequest.GetResponse())
            using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                // The whole body is read as UTF-8 text and returned for the caller to parse or
                // pass on.
                string searchResult = sr.ReadToEnd();
                return searchResult;
            }
        }
    }
}
