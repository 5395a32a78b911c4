// Stand-in for the internet time servers that MainForm.GetNetworkTime reads (daytime protocol):
// answers each connection on 127.0.0.1 with this machine's UTC clock in the "MJD date time ..."
// line that GetNetworkTime splits on spaces, then closes. Usage: Daytime.exe [port], default 13.
using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace Daytime
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 13;
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    DateTime now = DateTime.UtcNow;
                    int mjd = (int)(now.Date - new DateTime(1858, 11, 17)).TotalDays;
                    string line = "\n" + mjd + " " + now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " 00 0 0 0.0 UTC(NIST) *\n";
                    byte[] bytes = Encoding.ASCII.GetBytes(line);
                    client.GetStream().Write(bytes, 0, bytes.Length);
                }
            }
        }
    }
}
