// Stand-in for the member service that ComInterface posts to (DbConfig.url + "api/….ashx"): answers
// on 127.0.0.1 only the endpoints ComInterface calls, keeping in memory the members, points, top-ups,
// spending and branch records those calls add. Usage: MemberService.exe [port], default 8090.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace MemberService
{
    /// <summary>A member, in the fields GzUserInfo reads, with the two that upuserinfo also sends.</summary>
    public class User
    {
        public string id, uid, openid, tel, nick_name, xingmin, branchid, dengji, zhekou;
        public string jine = "0", jifen = "0", cisu = "0";
    }

    /// <summary>A point change, as GzJFIinfo reads it.</summary>
    public class Points
    {
        public string addtime, openid, type;
        public int jifen;
    }

    /// <summary>A top-up or spending taken at a branch (getXfInfoW), the matter of the reconciliation lists.</summary>
    public class Record
    {
        public string uid, branchid, type, addtime;
        public decimal money;
        public User user;
    }

    public static class Program
    {
        private static readonly List<User> users = new List<User>();
        private static readonly List<Points> points = new List<Points>();
        private static readonly List<Record> records = new List<Record>();
        private static readonly CultureInfo inv = CultureInfo.InvariantCulture;

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8090;
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("MemberService on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext c = listener.GetContext();
                string body;
                using (StreamReader r = new StreamReader(c.Request.InputStream, Encoding.UTF8))
                    body = r.ReadToEnd();
                string answer;
                try
                {
                    answer = Answer(c.Request.Url.AbsolutePath.ToLowerInvariant(), Form(body));
                }
                catch (Exception e) when (e is FormatException || e is OverflowException)
                {
                    answer = "0"; // a number field that is not a number, or one too big
                }
                if (answer == null)
                    c.Response.StatusCode = 404;
                byte[] bytes = Encoding.UTF8.GetBytes(answer ?? "");
                c.Response.ContentType = "text/plain; charset=utf-8";
                c.Response.ContentLength64 = bytes.Length;
                c.Response.OutputStream.Write(bytes, 0, bytes.Length);
                c.Response.Close();
            }
        }

        // A form body: each value up to the next '&', URL-decoded.
        private static Dictionary<string, string> Form(string body)
        {
            Dictionary<string, string> f = new Dictionary<string, string>();
            foreach (string pair in body.Split('&'))
            {
                int i = pair.IndexOf('=');
                if (i > 0)
                    f[pair.Substring(0, i)] = WebUtility.UrlDecode(pair.Substring(i + 1));
            }
            return f;
        }

        private static string Answer(string path, Dictionary<string, string> f)
        {
            Func<string, string> v = k => f.ContainsKey(k) ? f[k] : "";
            User u = users.FirstOrDefault(x => x.openid == v("openid"));
            string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", inv);
            switch (path)
            {
                case "/api/adduserinfo.ashx":
                    // An openid is one member: "0" when it is empty or already added.
                    if (u != null || v("openid") == "")
                        return "0";
                    users.Add(new User { id = (users.Count + 1).ToString(), uid = v("uid"), openid = v("openid"), tel = v("tel"), xingmin = v("name"), branchid = v("branchid") });
                    return "1";
                case "/api/getuserinfo.ashx":
                    if (v("type") == "getKfInfo")
                        return Json(Branches(v("uid")).Select(b => new { id = b, uid = v("uid"), name = b }).ToList());
                    if (v("type") == "getUserInfo")
                        return u != null ? Json(u) : "{}"; // unknown openid: a blank member, as ComInterface expects
                    return Json(users.Where(x => x.uid == v("uid")).ToList());
                case "/api/addcongzi.ashx":
                    // A top-up adds jine (money) and cisu (visits) to the member's; the type is a label only.
                    if (u == null)
                        return "0";
                    u.jine = (Dec(u.jine) + Dec(v("jine"))).ToString(inv);
                    u.cisu = (int.Parse(u.cisu) + int.Parse(v("cisu"))).ToString();
                    return "1";
                case "/api/addxiaofei.ashx":
                    // Spending takes kajine (money) and cisu (visits) off the member's.
                    if (u == null)
                        return "0";
                    u.jine = (Dec(u.jine) - Dec(v("kajine"))).ToString(inv);
                    u.cisu = (int.Parse(u.cisu) - int.Parse(v("cisu"))).ToString();
                    return "1";
                case "/api/addjifen.ashx":
                    // Exchanging points for a prize and spending points take them off; the other types add them.
                    if (u == null)
                        return "0";
                    int jf = int.Parse(v("jifen"));
                    bool spend = v("type") == "积分兑换奖品" || v("type") == "积分消费";
                    u.jifen = (int.Parse(u.jifen) + (spend ? -jf : jf)).ToString();
                    points.Add(new Points { addtime = now, openid = u.openid, type = v("type"), jifen = jf });
                    return "1";
                case "/api/getfengxiang.ashx":
                    // The share points (分享积分) given to this member.
                    return Json(points.Where(p => p.openid == v("openid") && p.type == "分享积分").ToList());
                case "/api/upuserinfo.ashx":
                    // Every profile field is replaced by what was sent, empty or not.
                    if (u == null)
                        return "0";
                    u.tel = v("tel"); u.nick_name = v("nick_name"); u.xingmin = v("xingmin"); u.dengji = v("dengji"); u.zhekou = v("zhekou");
                    return "1";
                case "/api/getxfinfow.ashx":
                    // Records money je taken at branch mdid from member hyid (its id) of merchant sjid:
                    // type "1" is spending, any other a top-up (as Xdzinfo.typename reads it).
                    User m = users.FirstOrDefault(x => x.uid == v("sjid") && x.id == v("hyid"));
                    if (m == null)
                        return "0";
                    records.Add(new Record { uid = v("sjid"), branchid = v("mdid"), type = v("type"), money = Dec(v("je")), addtime = now, user = m });
                    return "1";
                case "/api/getalldzinfo.ashx":
                    // Totals of the records that concern branchid (taken there, or from its members),
                    // one per branch taken at (branchid), member's branch (branchids) and type.
                    return Json(records.Where(r => r.uid == v("uid") && (r.branchid == v("branchid") || r.user.branchid == v("branchid")))
                        .GroupBy(r => new { r.branchid, branchids = r.user.branchid, r.type })
                        .Select(g => new { g.Key.branchid, g.Key.branchids, g.Key.type, money = g.Sum(r => r.money).ToString(inv) }).ToList());
                case "/api/getdzinfo.ashx":
                    // The records behind one such total: taken at branchid, from members of mbranchid, of that type.
                    return Json(records.Where(r => r.uid == v("uid") && r.branchid == v("branchid") && r.user.branchid == v("mbranchid") && r.type == v("type"))
                        .Select(r => new { branchname = v("branchidname"), r.type, money = r.money.ToString(inv), r.addtime, r.user.tel, userbranchname = v("mbranchidname"), username = r.user.xingmin }).ToList());
            }
            return null;
        }

        // The branches of a merchant: those its members were added at and those money was taken at.
        // The service is told no branch names, so a branch is named by its id.
        private static IEnumerable<string> Branches(string uid)
        {
            return users.Where(x => x.uid == uid).Select(x => x.branchid)
                .Concat(records.Where(r => r.uid == uid).Select(r => r.branchid))
                .Where(b => b != "").Distinct();
        }

        private static decimal Dec(string s)
        {
            return decimal.Parse(s, NumberStyles.Number, inv);
        }

        private static string Json(object o)
        {
            return JsonConvert.SerializeObject(o);
        }
    }
}
