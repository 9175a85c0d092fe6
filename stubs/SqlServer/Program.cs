// Stand-in for Microsoft SQL Server: a small server that speaks TDS 7.4 on 127.0.0.1 and ::1 port 1433 (no
// encryption, any SQL login), answers SQL Browser requests on UDP 1434 for every instance name with that port,
// and keeps each database as one SQLite file in the data folder given as its argument. It runs the T-SQL the
// setup program sends by rewriting it for SQLite (TSql.cs); RESTORE DATABASE reads a T-SQL script as the backup,
// resolved against the working folder. Run: dotnet SqlServer.dll <dataDir>; it prints "SqlServer ready".
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;

namespace SqlServer;

static class Program
{
    const int Port = 1433;

    static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: dotnet SqlServer.dll <dataDir>");
            return 2;
        }
        Engine.Init(args[0]);
        var stop = new ManualResetEventSlim();
        void Stop(PosixSignalContext c) { c.Cancel = true; stop.Set(); }
        using var term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, Stop);
        using var intr = PosixSignalRegistration.Create(PosixSignal.SIGINT, Stop);
        var listeners = new List<TcpListener>();
        var udps = new List<UdpClient>();
        foreach (var ip in new[] { IPAddress.Loopback, IPAddress.IPv6Loopback })
        {
            try
            {
                var l = new TcpListener(ip, Port);
                l.Start();
                listeners.Add(l);
                new Thread(() => Accept(l)) { IsBackground = true }.Start();
                var u = new UdpClient(new IPEndPoint(ip, 1434));
                udps.Add(u);
                new Thread(() => Browser(u)) { IsBackground = true }.Start();
            }
            catch (SocketException e) when (ip.Equals(IPAddress.IPv6Loopback))
            {
                Console.Error.WriteLine("SqlServer: no IPv6 loopback: " + e.Message);
            }
        }
        Console.WriteLine("SqlServer ready");
        Console.Out.Flush();
        stop.Wait();
        listeners.ForEach(l => l.Stop());
        udps.ForEach(u => u.Dispose());
        Engine.CloseAll();
        return 0;
    }

    static void Accept(TcpListener l)
    {
        while (true)
        {
            Socket s;
            try { s = l.AcceptSocket(); }
            catch (Exception e) when (e is SocketException or ObjectDisposedException) { return; }
            s.NoDelay = true;
            new Thread(new Session(s).Run) { IsBackground = true }.Start();
        }
    }

    /// <summary>SQL Server Resolution Protocol: any instance asked for is at tcp port 1433.</summary>
    static void Browser(UdpClient u)
    {
        while (true)
        {
            try
            {
                IPEndPoint from = null;
                var q = u.Receive(ref from);
                if (q.Length == 0 || q[0] is not (2 or 3 or 4)) continue;
                string inst = q[0] == 4 ? Encoding.ASCII.GetString(q, 1, q.Length - 1).TrimEnd('\0') : "MSSQLSERVER";
                var b = Encoding.ASCII.GetBytes($"ServerName;{Environment.MachineName};InstanceName;{inst};IsClustered;No;Version;15.0.2000.5;tcp;{Port};;");
                byte[] a = [0x05, (byte)b.Length, (byte)(b.Length >> 8), .. b];
                u.Send(a, a.Length, from);
            }
            catch (ObjectDisposedException) { return; }
            catch (Exception) { }
        }
    }
}
