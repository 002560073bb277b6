// Stand-in for SQL Server, which can't be had here: starts the TDS server of TdsServer.cs.
// Usage: SqlServerStub.exe --port 1433 --data <folder> --login <name> --password <password>
using System;
using System.Threading;

namespace SqlServerStub
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = 1433;
            string data = "data", login = "sa", password = "";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--data": data = args[i + 1]; break;
                    case "--login": login = args[i + 1]; break;
                    case "--password": password = args[i + 1]; break;
                    default: Console.Error.WriteLine("unknown option " + args[i]); return 2;
                }
            }
            TdsServer server = new TdsServer(port, data, login, password);
            server.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + server.Port + ", data folder " + data);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
