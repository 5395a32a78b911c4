/*
 * Drives the WeChat public-platform web admin pages with HttpWebRequest, reusing the session
 * cookie and token held in WeiXinLogin.LoginInfo. The page-reading methods fetch a contacts or
 * chat page and parse it with NSoup. They take the embedded JSON either from an element's inner
 * HTML or by cutting the page text with GetValue or GetBody, deserialize it with Json.NET, and
 * page on until a short page arrives. SendMessage and SendVideoMessage post a form and count any
 * reply containing "ok" as success. SubscribeMP and GetUserInfo copy users into DALMPUserInfo. The
 * page readers swallow every exception, while the senders and UnSubscribeMP let exceptions
 * through.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Web;
using NSoup;
using NSoup.Nodes;
using NSoup.Select;
using Newtonsoft.Json;
using System.Text.RegularExpressions;
using System.Data;

namespace wxmanage.Common
{
    /// <summary>
    /// 微信公众平台接口
    /// </summary>
    public class WeiXin
    {
        #region 页面方法

        /// <summary>
        /// 根据fakeid查找客户聊天记录信息,判断是否存在该指定key的信息记录，返回true存在，返回faluse不存在
        /// </summary>
        /// <returns></returns>
        public static bool CheckFakeIDByKeyId(string keyID, string fromfakeid)
        {
            // Stays false unless a matching message turns up; a network error, a missing element
            // or bad JSON also ends in false through the catch.
            bool result = false;

            try
            {
                CookieContainer myCookieContainer = null;
                string token = null;
                if (WeiXinLogin.LoginInfo.LoginCookie == null || ((WeiXinLogin.LoginInfo.CreateDate.AddMinutes(Convert.ToInt32(WeiXinLogin.strLoingMinutes)) < DateTime.Now)))
                {
                }
                // The cookie and token come from the shared WeiXinLogin.LoginInfo and go out
                // unchanged with the request.
                myCookieContainer = WeiXinLogin.LoginInfo.LoginCookie;
                token = WeiXinLogin.LoginInfo.Token;

                List<WeixinSingleMessage> singleMessageList = new List<WeixinSingleMessage>();
                // Only one request with count=100 is made for this chat; no further pages are
                // fetched.
                int count = 100;
                string url = "https://mp.weixin.qq.com/cgi-bin/singlemsgpage?msgid=&source=&count="+count+"&t=wxm-singlechat&fromfakeid=" + fromfakeid + "&token=" + token + "&lang=zh_CN";
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.CookieContainer = myCookieContainer;
                request.ContentType = "text/html; charset=UTF-8";
                request.Method = "GET";
                request.UserAgent = "Mozilla/5.0 (Windows NT 5.1; rv:2.0.1) Gecko/20100101 Firefox/4.0.1";
                request.ContentType = "application/x-www-form-urlencoded";
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // The message list is read as the inner HTML of the element with id json-msgList
                // and deserialized as a JSON array.
                Document dom = NSoupClient.Parse(response.GetResponseStream(), "utf-8");
                response.Close();
                Elements msgListJS = dom.Select(@"#json-msgList");
                singleMessageList = JsonConvert.DeserializeObject<List<WeixinSingleMessage>>(msgListJS.Html());
                // This is a substring match, so the key only has to appear somewhere in a
                // message's content. A message with no text content is passed over.
                WeixinSingleMessage vv = singleMessageList.Find(r => r.content != null && r.content.IndexOf(keyID) != -1);
                if (vv != null)
                {
                    result = true;
                }
            }
            catch (Exception)
            {
                result = false;
            }


            return result;
        }

        /// <summary>
        /// 发送文本小息
        /// 
        /// </summary>
        /// <param name="Message"></param>
        /// <param name="fakeid"></param>
        /// <returns></returns>
        public static bool SendMessage(string Message, string fakeid)
        {
            // There is no try/catch here, so a network or HTTP error propagates to the caller, for
            // example to SendMsgWX.sendTxtMsg.
            bool rs = false;
            CookieContainer myCookieContainer = null;
            string token = null;
            if (WeiXinLogin.LoginInfo.LoginCookie == null || ((WeiXinLogin.LoginInfo.CreateDate.AddMinutes(Convert.ToInt32(WeiXinLogin.strLoingMinutes)) < DateTime.Now)))
            {
            }
            myCookieContainer = WeiXinLogin.LoginInfo.LoginCookie;
            token = WeiXinLogin.LoginInfo.Token;

            // Only the message text is URL-encoded; fakeid and token go in as given. Non-ASCII
            // text becomes UTF-8 percent escapes, so "你" turns into the nine characters
            // "%e4%bd%a0".
            string requestContent = "type=1&content=" + HttpUtility.UrlEncode(Message) + "&error=false&tofakeid=" + fakeid + "&token=" + token + "&ajax=1";
            string getUrl = "https://mp.weixin.qq.com/cgi-bin/singlesend?t=ajax-response&lang=zh_CN";
            byte[] postData = System.Text.Encoding.UTF8.GetBytes(requestContent);//编码，尤其是汉字，事先要看下抓取网页的编码方式 
              
            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(getUrl);

            webRequest.KeepAlive = true;
            webRequest.CookieContainer = myCookieContainer;
            webRequest.Referer = "https://mp.weixin.qq.com/cgi-bin/singlemsgpage?token=" + token + "&fromfakeid=" + fakeid + "&msgid=&source=&count=20&t=wxm-singlechat&lang=zh_CN";
            webRequest.Method = "POST";
            webRequest.UserAgent = "Mozilla/5.0 (Windows NT 5.1; rv:2.0.1) Gecko/20100101 Firefox/4.0.1";
            webRequest.ContentType = "application/x-www-form-urlencoded";
            // ContentLength is the UTF-8 byte count of the body; after URL-encoding it equals the
            // character count unless fakeid or token hold non-ASCII.
            webRequest.ContentLength = postData.Length;
            Stream newStream = webRequest.GetRequestStream();
           newStream.Write(postData, 0, postData.Length);
            newStream.Close();

            HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();
            // The reply is decoded with the process default encoding; the check below looks only
            // for the ASCII text "ok".
            Encoding encode = System.Text.Encoding.Default;
            StreamReader reader = new StreamReader(response.GetResponseStream(), encode);
            string cc = reader.ReadToEnd();
            response.Close();
            // Success is a plain substring test with no JSON parsing, so any reply with "ok"
            // anywhere in it counts.
            if (cc.Contains("ok"))
            {
                rs = true;
            }
    
            return rs;
        }


        /// <summary>
        /// 发送视频小息
        /// </summary>
        /// <param name="FileId">文件编号</param>
        /// <param name="fakeid">对方微信编号</param>
        public static bool SendVideoMessage(string FileId, string fakeid)
        {
            // Works like SendMessage, but posts type=3 with empty content and a file reference.
            // Errors propagate here too, and success is again an "ok" substring.
            bool rs = false;
            CookieContainer myCookieContainer = null;
            string token = null;
            if (WeiXinLogin.LoginInfo.LoginCookie == null || ((WeiXinLogin.LoginInfo.CreateDate.AddMinutes(Convert.ToInt32(WeiXinLogin.strLoingMinutes)) < DateTime.Now)))
            {
            }
            myCookieContainer = WeiXinLogin.LoginInfo.LoginCookie;
            token = WeiXinLogin.LoginInfo.Token;

            // FileId goes out twice, as fid and as fileid, and neither it nor fakeid is
            // URL-encoded.
            string requestContent = "type=3&content=&error=false&tofakeid=" + fakeid + "&token=" + token + "&ajax=1&fid=" + FileId + "&fileid=" + FileId;
            string getUrl = "https://mp.weixin.qq.com/cgi-bin/singlesend?t=ajax-response&lang=zh_CN"; ;
            byte[] postData = System.Text.Encoding.UTF8.GetBytes(requestContent);//编码，尤其是汉字，事先要看下抓取网页的编码方式 

            HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(getUrl);
            webRequest.CookieContainer = myCookieContainer;
            webRequest.Referer = "https://mp.weixin.qq.com/cgi-bin/singlemsgpage?token=" + token + "&fromfakeid=" + fakeid + "&msgid=&source=&count=20&t=wxm-singlechat&lang=zh_CN";         
            webRequest.Method = "POST";
            webRequest.UserAgent = "Mozilla/5.0 (Windows NT 5.1; rv:2.0.1) Gecko/20100101 Firefox/4.0.1";
            webRequest.ContentType = "application/x-www-form-urlencoded";
            webRequest.ContentLength = postData.Length;
            Stream newStream = webRequest.GetRequestStream();          
            newStream.Write(postData, 0, postData.Length);
            newStream.Close();

            HttpWebResponse response = (HttpWebResponse)webRequest.GetResponse();


            Encoding encode = System.Text.Encoding.Default;
            StreamReader reader = new StreamReader(response.GetResponseStream(), encode);
            string cc = reader.ReadToEnd();
            response.Close();
            if (cc.Contains("ok"))
            {
                rs = true;
            }
            return rs;
        }

        /// <summary>
        /// 订阅微信公众号,若可以订阅，则将数据保存到本地指定的数据表中
        /// </summary>
        /// <param name="usercode"></param>
        public static void SubscribeMP(string usercode)
        {
            // The DAL and model are created before the try, so the store calls below run only
            // after a page was read and parsed.
            DALMPUserInfo dal = new DALMPUserInfo();
            MPUserInfo model = new MPUserInfo();
            List<WeiXinUserInfo> userInfoList = new List<WeiXinUserInfo>();
            try
            {
                CookieContainer myCookieContainer = null;
                string token = null;
                if (WeiXinLogin.LoginInfo.LoginCookie == null || ((WeiXinLogin.LoginInfo.CreateDate.AddMinutes(Convert.ToInt32(WeiXinLogin.strLoingMinutes)) < DateTime.Now)))
                {
                }
                myCookieContainer = WeiXinLogin.LoginInfo.LoginCookie;
                token = WeiXinLogin.LoginInfo.Token;

                // Only the first page of group 0 is read, with pagesize=10.
                string url = "https://mp.weixin.qq.com/cgi-bin/contactmanage?t=user/index&token=" + token + "&lang=zh_CN&pagesize=10&pageidx=0&type=0&groupid=0";
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.CookieContainer = myCookieContainer;
                request.ContentType = "text/html; charset=UTF-8";
                request.Method = "GET";
                request.UserAgent = "Mozilla/5.0 (Windows NT 5.1; rv:2.0.1) Gecko/20100101 Firefox/4.0.1";
                request.ContentType = "application/x-www-form-urlencoded";
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                Document dom = NSoupClient.Parse(response.GetResponseStream(), "utf-8");
                response.Close();
                Elements jsonFriendList = dom.Select(@"#json-friendList");
                userInfoList = JsonConvert.DeserializeObject<List<WeiXinUserInfo>>(jsonFriendList.Html());
                model.usercode = usercode;
                // The record is built from the first user on that page only; usercode is not
                // matched against the list. An empty or missing list makes [0] throw, the catch
                // swallows it, and nothing is stored.
                model.fakeid = userInfoList[0].id;
                model.nickname = userInfoList[0].nick_name;
                model.remarkname = userInfoList[0].remark_name;
                model.subscribedate = DateTime.Now;
                // A subscribe always stores unsubscribe=0 and groupid "0", whatever group the user
                // is in.
                model.unsubscribe = 0;
                model.groupid = "0";
                // The choice between insert and refresh is keyed on fakeid, not usercode; because
                // Exists returns true, UpdateForRefresh runs.
                if (!dal.Exists(model.fakeid))
                {
                    dal.Add(model);
                }
                else
                {
                    dal.UpdateForRefresh(model);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 取消订阅
        /// </summary>
        /// <param name="usercode"></param>
        public static void UnSubscribeMP(string usercode)
        {
            // No platform request is made; only the local record for usercode is marked, and
            // exceptions are not caught.
            DALMPUserInfo dal = new DALMPUserInfo();
            dal.UpdateForDelete(usercode);

        }

        /// <summary>
        /// 根据分组ID获取微信公众平台所有用户列表
        /// 
        /// </summary>
        public static List<WeiXinUserInfo> GetAllUserInfoList()
        {
            // Users are gathered group by group. Any exception ends the whole walk and returns the
            // users collected so far.
            List<WeiXinUserInfo> userInfoList = new List<WeiXinUserInfo>();

            try
            {
                CookieContainer myCookieContainer = null;
                string token = null;
                if (WeiXinLogin.LoginInfo.LoginCookie == null || ((WeiXinLogin.LoginInfo.CreateDate.AddMinutes(Convert.ToInt32(WeiXinLogin.strLoingMinutes)) < DateTime.Now)))
                {
                }
                myCookieContainer = WeiXinLogin.LoginInfo.LoginCookie;
                token = WeiXinLogin.LoginInfo.Token;
                List<WeiXinUserInfo> tempUserInfoList = new List<WeiXinUserInfo>();

                // GetUserGroupList returns an empty list when it fails, and then this method
                // returns an empty list too.
                List<WeiXinGroupInfo> groupInfoList = GetUserGroupList();
                foreach (WeiXinGroupInfo group in groupInfoList)
                {
                    bool flag = true;
                    int pageidx = 0;
                    int pagesize = 500;
                    // Page size is 500 unless the group has fewer than 10 members, in which case
                    // it is the member count: cnt "3" gives 3, cnt "40" gives 500. With cnt "0"
                    // the page size is 0, so the check below stops after one request. A
                    // non-numeric cnt makes int.Parse throw and ends the walk.
                    if (int.Parse(group.cnt) < 10)
                    {
                        pagesize = int.Parse(group.cnt);
                    }
                    while (flag)
                    {
                        #region  http://mp.weixin.qq.com/cgi-bin/contactmanage?t=user/index&token=xxxx&lang=zh_CN&pagesize=20&pageidx=0&type=0&groupid=0
                        string url = "https://mp.weixin.qq.com/cgi-bin/contactmanage?t=user/index&token=" + token + "&lang=zh_CN&pagesize=" + pagesize + "&pageidx=" + pageidx + "&type=0&groupid=" + group.id + "";
                        HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                        request.CookieContainer = myCookieContainer;
                        request.ContentType = "text/html; charset=UTF-8";
                        request.Method = "GET";
                        request.UserAgent = "Mozilla/5.0 (Windows NT 5.1; rv:2.0.1) Gecko/20100101 Firefox/4.0.1";
                        request.ContentType = "application/x-www-form-urlencoded";
                        HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                        Document dom = NSoupClient.Parse(response.GetResponseStream(), "utf-8");
                        response.Close();
                        Elements jsonFriendList = dom.Select(@"#friendsList");
                        string page = dom.Body.Data;
                        string page2 ;
                        page2 = dom.Body.Data;
                        // GetValue cuts the body's script text between "friendsList : " and the
                        // next ".contacts,".
                        string model = GetValue(page2, "friendsList : ", ".contacts,");
                        // The wrapper is stripped and quotes are added so that id and group_id
                        // become strings. For example {"id":12,"nick_name":"a","group_id":0}
                        // becomes {"id":"12","nick_name":"a","group_id":"0"}. This holds only when
                        // fields come in the order id, nick_name, group_id.
                        model = model.Replace("({\"contacts\":[", string.Empty);
                        model = model.Replace("]})", string.Empty);
                        model = model.Replace("\"id\":", "\"id\":\"").Replace(",\"nick_name\"", "\",\"nick_name\"").Replace("\"group_id\":", "\"group_id\":\"").Replace("}", "\"}");
                        model = "[" + model + "]";
                        tempUserInfoList = JsonConvert.DeserializeObject<List<WeiXinUserInfo>>(model);
                        foreach (WeiXinUserInfo tempUser in tempUserInfoList)
                        {
                            userInfoList.Add(tempUser);
                        }
                        // The next page is requested when a full page came back.
                        if (pagesize > 0 && tempUserInfoList.Count >= pagesize)
                        {
                            pageidx++;
                        }
                        else
                        {
                            flag = false;
                        }
                        #endregion
                    }
                }

            }
            catch (Exception)
            {
            }



            return userInfoList;
        }

        /// <summary>
        /// Returns the shortest text after the first s and before the following e, with both
        /// excluded, or an empty string when there is no match. s and e go into the pattern
        /// unescaped, so the '.' in ".contacts," matches any character.
        /// </summary>
        public static string GetValue(string str, string s, string e)
        {

            Regex rg = new Regex("(?<=(" + s + "))[.\\s\\S]*?(?=(" + e + "))", RegexOptions.Multiline | RegexOptions.Singleline);

            return rg.Match(str).Value;

        }

        /// <summary>
        /// 获取用户分组列表
        /// </summary>
        public static List<WeiXinGroupInfo> GetUserGroupList()
        {
            // Any exception ends the paging and returns the groups read so far, which is an empty
            // list if the first page fails.
            List<WeiXinGroupInfo> groupInfoList = new List<WeiXinGroupInfo>();

            try
            {
                CookieContainer myCookieContainer = null;
                string token = null;
                if (WeiXinLogin.LoginInfo.LoginCookie == null || ((WeiXinLogin.LoginInfo.CreateDate.AddMinutes(Convert.ToInt32(WeiXinLogin.strLoingMinutes)) < DateTime.Now)))
                {
                }
                myCookieContainer = WeiXinLogin.LoginInfo.LoginCookie;
                token = WeiXinLogin.LoginInfo.Token;
                List<WeiXinGroupInfo> model = new List<WeiXinGroupInfo>();
                bool flag = true;
                int pageidx = 0;
                // Pages of 10; a page that returns 10 or more groups triggers a request for the
                // next page index.
                int pagesize = 10;
                while (flag)
                {
                    #region  http://mp.weixin.qq.com/cgi-bin/contactmanage?t=user/index&token=xxxx&lang=zh_CN&pagesize=20&pageidx=0&type=0&groupid=0
                    string url = "https://mp.weixin.qq.com/cgi-bin/contactmanage?t=user/index&token=" + token + "&lang=zh_CN&pagesize=" + pagesize + "&pageidx=" + pageidx + "&type=0&groupid=0";
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.CookieContainer = myCookieContainer;
                    request.ContentType = "text/html; charset=UTF-8";
                    request.Method = "GET";
                    request.UserAgent = "Mozilla/5.0 (Windows NT 5.1; rv:2.0.1) Gecko/20100101 Firefox/4.0.1";
                    request.ContentType = "application/x-www-form-urlencoded";
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    Document dom = NSoupClient.Parse(response.GetResponseStream(), "utf-8");
                    response.Close();

                    string page = dom.Body.Data;
                    string page2;
                    page2 = dom.Body.Data;
                    
                    // The reshaping mirrors GetAllUserInfoList but quotes id and cnt. For example
                    // {"id":0,"name":"x","cnt":5} becomes {"id":"0","name":"x","cnt":"5"}, and
                    // GetAllUserInfoList later reads cnt with int.Parse.
                    string json = GetValue(page2, "groupsList : ", ".groups,");
                    json = json.Replace("({\"groups\":[", string.Empty);
                    json = json.Replace("]})", string.Empty);
                    json = json.Replace("\"id\":", "\"id\":\"").Replace(",\"name\"", "\",\"name\"").Replace("\"cnt\":", "\"cnt\":\"").Replace("}", "\"}");
                    json = "[" + json + "]";
                    model = JsonConvert.DeserializeObject<List<WeiXinGroupInfo>>(json);
                    foreach (WeiXinGroupInfo tempGroup in model)
                    {
                        groupInfoList.Add(tempGroup);
                    }
                    if (model.Count >= pagesize)
                    {
                        pageidx++;
                    }
                    else
                    {
                        flag = false;
                    }
                    #endregion
                }

            }
            catch (Exception)
            {
            }

            return groupInfoList;
        }       


        /// <summary>
        /// 获取微信公众号用户列表
        /// </summary>
        /// <returns></returns>
        public static List<WeiXinUserInfo> GetUserInfoList()
        {
            // Reads group 0 in pages of 10 and returns the users gathered before the first short
            // page or the first exception.
            List<WeiXinUserInfo> userInfoList = new List<WeiXinUserInfo>();

            try
            {
                CookieContainer myCookieContainer = null;
                string token = null;
                if (WeiXinLogin.LoginInfo.LoginCookie == null || ((WeiXinLogin.LoginInfo.CreateDate.AddMinutes(Convert.ToInt32(WeiXinLogin.strLoingMinutes)) < DateTime.Now)))
                {
                }
                myCookieContainer = WeiXinLogin.LoginInfo.LoginCookie;
                token = WeiXinLogin.LoginInfo.Token;
                List<WeiXinUserInfo> model = new List<WeiXinUserInfo>();
                bool flag = true;
                int pageidx = 0;
                int pagesize = 10;
                while (flag)
                {
                    #region  http://mp.weixin.qq.com/cgi-bin/contactmanage?t=user/index&token=xxxx&lang=zh_CN&pagesize=20&pageidx=0&type=0&groupid=0
                    string url = "https://mp.weixin.qq.com/cgi-bin/contactmanage?t=user/index&token=" + token + "&lang=zh_CN&pagesize=" + pagesize + "&pageidx=" + pageidx + "&type=0&groupid=0";
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.CookieContainer = myCookieContainer;
                    request.ContentType = "text/html; charset=UTF-8";
                    request.Method = "GET";
                    request.UserAgent = "Mozilla/5.0 (Windows NT 5.1; rv:2.0.1) Gecko/20100101 Firefox/4.0.1";
                    request.ContentType = "application/x-www-form-urlencoded";
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    Document dom = NSoupClient.Parse(response.GetResponseStream(), "utf-8");  
                    response.Close();

                    // This cuts from the whole parsed HTML rather than from the body data, keeping
                    // the array's own brackets.
                    string pageStr = dom.Html();
                    // When a marker is not found, GetBody returns "$StartFalse$" or "$EndFalse$".
                    // That is not JSON, so DeserializeObject throws and the catch returns what has
                    // been collected so far.
                    pageStr = GetBody(pageStr, "friendsList : ({\"contacts\":", "})", false, false);
                    string json = pageStr;
                    model = JsonConvert.DeserializeObject<List<WeiXinUserInfo>>(json);                   
                    foreach (WeiXinUserInfo tempUser in model)
                    {
                        userInfoList.Add(tempUser);
                    }
                    if (model.Count >= pagesize)
                    {
                        pageidx++;
                    }
                    else
                    {
                        flag = false;
                    }
                    #endregion
                }

            }
            catch (Exception)
            {
            }

            return userInfoList;
        }

        /// <summary>
        /// 分析用户数据
        /// </summary>
        /// <returns></returns>
        public static void GetUserInfo()
        {
            // Reads every follower of group 0, page by page, then copies them into the local store.
            // An exception while the pages are read ends the sync silently, before the store is touched.
            try
            {
                CookieContainer myCookieContainer = null;
                string token = null;
                if (WeiXinLogin.LoginInfo.LoginCookie == null || ((WeiXinLogin.LoginInfo.CreateDate.AddMinutes(Convert.ToInt32(WeiXinLogin.strLoingMinutes)) < DateTime.Now)))
                {
                }
                myCookieContainer = WeiXinLogin.LoginInfo.LoginCookie;
                token = WeiXinLogin.LoginInfo.Token;
                // Store calls run only after every page has been read, so a failure while reading
                // leaves the store untouched.
                DALMPUserInfo dal = new DALMPUserInfo();
                bool flag = true;
                int pageidx = 0;
                int pagesize = 10;
                List<WeiXinUserInfo> allUsers = new List<WeiXinUserInfo>();
                while (flag)
                {
                    #region  http://mp.weixin.qq.com/cgi-bin/contactmanage?t=user/index&token=xxxx&lang=zh_CN&pagesize=20&pageidx=0&type=0&groupid=0
                    string url = "https://mp.weixin.qq.com/cgi-bin/contactmanage?t=user/index&token=" + token + "&lang=zh_CN&pagesize=" + pagesize + "&pageidx=" + pageidx + "&type=0&groupid=0";
                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                    request.CookieContainer = myCookieContainer;
                    request.ContentType = "text/html; charset=UTF-8";
                    request.Method = "GET";
                    request.UserAgent = "Mozilla/5.0 (Windows NT 5.1; rv:2.0.1) Gecko/20100101 Firefox/4.0.1";
                    request.ContentType = "application/x-www-form-urlencoded";
                    HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                    Document dom = NSoupClient.Parse(response.GetResponseStream(), "utf-8");
                    response.Close();
                    // Unlike GetUserInfoList, this path reads the list from the element with id
                    // json-friendList.
                    Elements jsonFriendList = dom.Select(@"#json-friendList");
                    List<WeiXinUserInfo> weiXinUserList = new List<WeiXinUserInfo>();
                    weiXinUserList = JsonConvert.DeserializeObject<List<WeiXinUserInfo>>(jsonFriendList.Html());
                    allUsers.AddRange(weiXinUserList);
                    if (weiXinUserList.Count >= pagesize)
                    {
                        pageidx++;
                    }
                    else
                    {
                        flag = false;
                    }
                    #endregion
                }
                // Runs once, after every page is read and before any Add or UpdateForRefresh.
                dal.UpdateForDelete();
                foreach (WeiXinUserInfo user in allUsers)
                {
                    #region
                    // An exception in this loop also ends silently, after UpdateForDelete and any
                    // records written before it. Records built here carry no usercode, and
                    // unsubscribe is not set.
                    MPUserInfo model = new MPUserInfo();
                    model.fakeid = user.id;
                    model.nickname = user.nick_name;
                    model.remarkname = user.remark_name;
                    model.groupid =user.group_id;
                    model.subscribedate = DateTime.Now;
                    if (!dal.Exists(model.fakeid))
                    {
                        dal.Add(model);
                    }
                    else
                    {
                        dal.UpdateForRefresh(model);
                    }
                    #endregion
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 取字符串指定开始结束中间值
        /// </summary>
        /// <param name="pageStr">源字符串</param>
        /// <param name="strStart">起始字符串</param>
        /// <param name="strEnd">结束字符串</param>
        /// <param name="inStart">是否包含起始值</param>
        /// <param name="inEnd">是否包含结束值</param>
        /// <returns>取得的值</returns>
        public static string GetBody(string pageStr, string strStart, string strEnd, bool inStart, bool inEnd)
        {
            // Searching happens on the trimmed string. For example, "  a[x]b " with "[" and "]" is
            // trimmed to "a[x]b", the start is found at 1, the rest is "x]b", the end is found at
            // 1, and the result is "x".
            pageStr = pageStr.Trim();
            int startIndex = pageStr.IndexOf(strStart);
            // An empty strStart is rejected explicitly, because IndexOf of an empty string would
            // report a match at 0.
            if (strStart.Length==0 || startIndex < 0)
            {
                return "$StartFalse$";
            }
            // Keeps everything after the start marker, so the end marker is searched only from
            // there on.
            pageStr = pageStr.Substring(startIndex + strStart.Length, pageStr.Length - startIndex - strStart.Length);
            int endIndex = pageStr.IndexOf(strEnd);
            if (strEnd.Length==0 || endIndex < 0)
            {
                return "$EndFalse$";
            }
            string returnStr = pageStr.Substring(0, endIndex);
            // With inStart set, the result above becomes "[x"; with inEnd also set, it becomes
            // "[x]".
            if (inStart) returnStr = strStart + returnStr;
            if (inEnd) returnStr += strEnd;
            // The final Trim also strips whitespace just inside the markers: "[ x ]" gives "x"
            // when neither marker is kept.
            return returnStr.Trim();
        }
        #endregion
    }
}
