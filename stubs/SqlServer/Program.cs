// Stand-in for the site's SQL Server: starts the TDS endpoint on 127.0.0.1.
// Usage: dotnet run --project stubs/SqlServer -- --port 14330 --db site.db --login NAME:PASSWORD [--login ...]
using System;
using System.Collections.Generic;
using System.Threading;

namespace SqlServerStub
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = 14330;
            string db = "site.db";
            var logins = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--db": db = args[i + 1]; break;
                    case "--login":
                        int colon = args[i + 1].IndexOf(':');
                        logins[args[i + 1].Substring(0, colon)] = args[i + 1].Substring(colon + 1);
                        break;
                }
            }
            using var server = new TdsServer(port, db, logins);
            Console.WriteLine("SQL Server stand-in on 127.0.0.1," + server.Port + " with " + db);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
