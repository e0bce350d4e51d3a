// Stand-in for the company's cloud web service: CloudServer.exe --urls http://127.0.0.1:PORT/ --data DIR
using System;
using System.Threading;

namespace CloudServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string url = "http://127.0.0.1:5080/", data = "cloud-data";
            for (int i = 0; i + 1 < args.Length; i++)
            {
                if (args[i] == "--urls") url = args[++i];
                else if (args[i] == "--data") data = args[++i];
            }
            using (new Server(url, data).Start())
            {
                Console.WriteLine("Cloud service stand-in listening on " + url);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
