/*
 * Drives ComInterface's member, points, spending, branch and reconciliation calls over HTTP
 * against MemberService.exe. The constructor starts that program under mono as a child process on
 * a free loopback port, waits for its first output line, and only then points DbConfig.url at it.
 * Dispose kills the process and restores the URL before the TestDb cleanup, so each test instance
 * has its own service process. The calls answer "1" on success and "0" on refusal, which is what
 * the tests assert.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using QuaroRo.Business.weixin;
using XLuSharpLibrary.DbAccess;
using Xunit;

namespace QuaroRo.Tests
{
    /// <summary>ComInterface against the MemberService stand-in, run as a child process on a free loopback port.</summary>
    public class ComInterfaceTests : TestDb, IDisposable
    {
        /// <summary>
        /// The URL in force before the test, restored in Dispose so that later code does not call a
        /// killed process.
        /// </summary>
        private readonly string savedUrl = DbConfig.url;
        private readonly Process service;

        public ComInterfaceTests()
        {
            int port = FreePort();
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MemberService.exe");
            // Standard output is redirected so the constructor can block on its first line;
            // redirection requires UseShellExecute false.
            service = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.NotNull(service.StandardOutput.ReadLine()); // written once it listens
            DbConfig.url = "http://127.0.0.1:" + port + "/";
        }

        /// <summary>
        /// Because the class lists IDisposable again, the interface call reaches this method rather
        /// than TestDb's, which it calls last.
        /// </summary>
        public new void Dispose()
        {
            service.Kill();
            service.WaitForExit();
            service.Dispose();
            DbConfig.url = savedUrl;
            base.Dispose();
        }

        /// <summary>
        /// Binding port 0 lets the OS choose a port; the listener stops at once, so the port is
        /// free only at the time of the call.
        /// </summary>
        private static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        private static void AddBranch(string id, string name)
        {
            // Writes the branch names straight into the mendian table, where the reconciliation
            // calls below read them.
            new SQLHelper().ExecuteSql("insert into mendian(id, name) values(@id, @name)", new[] { new SqlCeParameter("@id", id), new SqlCeParameter("@name", name) });
        }

        [Fact]
        public void MemberIsAddedToppedUpGivenPointsAndSpends()
        {
            Assert.Equal("1", ComInterface.addUser("s1", "o1", "139", "Zhang", "b1"));
            Assert.Equal("1", ComInterface.addUser("s1", "o2", "138", "Li", "b2"));
            ComInterface.addUser("s2", "o3", "137", "Wang", "b9");
            // Only merchant s1's members come back, in the order they were added.
            Assert.Equal(new[] { "o1", "o2" }, ComInterface.getGzUserInfo("s1").Select(u => u.openid));
            Assert.Equal("Zhang", ComInterface.getUserInfo("o1").xingmin);

            // Balance 100 minus the 12.5 spend gives jine 87.5; count 5 minus 2 visits gives cisu
            // 3; points 10 + 3 - 4 - 2 give jifen 7, so the dh and xf point calls subtract.
            Assert.Equal("1", ComInterface.getGzAddcongzi_je("o1", 100, 0, "money"));
            Assert.Equal("1", ComInterface.getGzAddcongzi_cs("o1", 5));
            Assert.Equal("1", ComInterface.getGzAddjifen_cz("o1", 10));
            Assert.Equal("1", ComInterface.getGzAddjifen_fx("o1", 3));
            Assert.Equal("1", ComInterface.getGzAddjifen_dh("o1", 4));
            Assert.Equal("1", ComInterface.getGzAddjifen_xf("o1", 2));
            GzJFIinfo share = Assert.Single(ComInterface.getGzJFInfo("o1"));
            Assert.Equal(3, share.jifen);
            Assert.Equal("分享积分", share.type);
            Assert.Equal("1", ComInterface.getGzAddxiaofei_xf("o1", "12.5", "spend"));
            Assert.Equal("1", ComInterface.getGzAddxiaofei_cs("o1", 2, "visit"));
            // The update changes tel, nick name and name; the member's branch stays b1.
            Assert.Equal("1", ComInterface.getGzUpuserinfo("o1", "136", "R&B", "Zhang San", "1", "9"));

            GzUserInfo m = ComInterface.getUserInfo("o1");
            Assert.Equal(new[] { "87.5", "3", "7", "136", "R&B", "Zhang San", "b1" }, new[] { m.jine, m.cisu, m.jifen, m.tel, m.nick_name, m.xingmin, m.branchid });
        }

        [Fact]
        public void BranchesAndReconciliationComeFromRecordedMoney()
        {
            ComInterface.addUser("s1", "o1", "139", "Zhang", "b1");
            ComInterface.addUser("s1", "o2", "138", "Li", "b2");
            string id1 = ComInterface.getUserInfo("o1").id, id2 = ComInterface.getUserInfo("o2").id;
            // o1 (branch b1) records 100 of type 0 at b1, then 12.5 and 7.25 of type 1 at b2; o2
            // (branch b2) records 20 of type 0 at b3.
            Assert.Equal("1", ComInterface.getXfInfoW("s1", "b1", id1, "100", "0"));
            Assert.Equal("1", ComInterface.getXfInfoW("s1", "b2", id1, "12.5", "1"));
            Assert.Equal("1", ComInterface.getXfInfoW("s1", "b2", id1, "7.25", "1"));
            Assert.Equal("1", ComInterface.getXfInfoW("s1", "b3", id2, "20", "0"));
            Assert.Equal("0", ComInterface.getXfInfoW("s2", "b3", id2, "20", "0")); // not this merchant's member
            Assert.Equal(new[] { "b1", "b2", "b3" }, ComInterface.getKfInfo("s1").Select(b => b.id));

            AddBranch("b1", "North");
            AddBranch("b2", "South");
            AddBranch("b3", "East");
            List<ZdzInfo> totals = ComInterface.getAllDzInfo("s1", "b2");
            // For b2 there are two sums: type 1 recorded at South for North's member, 12.5 + 7.25
            // = 19.75, and type 0 recorded at East for South's member, 20. The record o1 made at
            // its own branch b1 is not listed.
            Assert.Equal(new[] { "South North 1 19.75", "East South 0 20" }, totals.Select(t => t.branchname + " " + t.branchnames + " " + t.type + " " + t.money));
            List<Xdzinfo> rows = ComInterface.getDzInfo("s1", "b2", "b1", "1");
            Assert.Equal(new[] { "12.5", "7.25" }, rows.Select(r => r.money));
            Assert.All(rows, r => Assert.Equal("South North 消费 Zhang 139", r.branchname + " " + r.userbranchname + " " + r.typename + " " + r.username + " " + r.tel));
        }

        [Fact]
        public void UnknownMembersAndBadNumbersAreRefused()
        {
            ComInterface.addUser("s1", "o1", "139", "Zhang", "b1");
            // A second addUser with the same openid is refused.
            Assert.Equal("0", ComInterface.addUser("s1", "o1", "139", "Zhang", "b1"));
            Assert.Equal("0", ComInterface.getGzAddcongzi_je("nobody", 100, 0, "money"));
            Assert.Equal("0", ComInterface.getGzAddjifen_cz("nobody", 1));
            Assert.Equal("0", ComInterface.getGzAddxiaofei_xf("o1", "abc", "spend"));
            Assert.Equal("0", ComInterface.getGzAddxiaofei_xf("o1", "99999999999999999999999999999999", "spend")); // too big: the service answers and lives on
            // An unknown member gives an object with a null openid rather than null, and a member
            // with no money has jine "0".
            Assert.Null(ComInterface.getUserInfo("nobody").openid);
            Assert.Equal("0", ComInterface.getUserInfo("o1").jine);
        }

        [Fact]
        public void ListsAreEmptyWhenTheServiceIsDown()
        {
            // A freshly freed port has no listener: the list call gives an empty list, while
            // addUser lets the WebException through.
            DbConfig.url = "http://127.0.0.1:" + FreePort() + "/";
            Assert.Empty(ComInterface.getGzUserInfo("s1"));
            Assert.Throws<WebException>(() => ComInterface.addUser("s1", "o1", "139", "Zhang", "b1"));
        }

        [Fact]
        public void IsConnectInternetFollowsTheInterfaces()
        {
            // Expected value: true when any non-loopback interface is up or of unknown status.
            bool up = NetworkInterface.GetAllNetworkInterfaces().Any(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                && (n.OperationalStatus == OperationalStatus.Up || n.OperationalStatus == OperationalStatus.Unknown));
            Assert.Equal(up, ComInterface.IsConnectInternet());
        }
    }
}
