// Stands in for the clubs' web API host (not served here): runs ClubApiServer on 127.0.0.1 until standard input
// closes or Ctrl-C, after printing its base URL. Usage: dotnet run --project stubs/ApiServer [-- --port N]
using System;
using System.Globalization;
using System.Threading;

namespace ApiServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 0;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length)
                {
                    port = int.Parse(args[++i], CultureInfo.InvariantCulture);
                }
            }

            using (var server = new ClubApiServer())
            {
                server.Start(port);
                Console.WriteLine(server.BaseUrl);

                var done = new ManualResetEventSlim();
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    done.Set();
                };
                new Thread(() =>
                {
                    while (Console.In.ReadLine() != null)
                    {
                    }

                    done.Set();
                }) { IsBackground = true }.Start();
                done.Wait();
            }

            return 0;
        }
    }
}
