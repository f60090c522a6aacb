// Stand-in for the usage-report server (an analytics service that can't be had here). It listens on
// the address given as its argument, prints one line for each report it receives, answers 200 and
// runs until it is stopped.
using System;
using System.IO;
using System.Net;
using System.Web;

static class Program {
    static void Main(string[] args)
    {
        HttpListener listener = new HttpListener();
        listener.Prefixes.Add(args[0]);
        listener.Start();
        Console.WriteLine("Listening on {0}", args[0]);
        while (true)
        {
            HttpListenerContext context = listener.GetContext();
            using (StreamReader reader = new StreamReader(context.Request.InputStream))
            {
                var report = HttpUtility.ParseQueryString(reader.ReadToEnd());
                Console.WriteLine("assembly={0} version={1} action={2}", report["assembly"], report["version"], report["action"]);
            }
            context.Response.StatusCode = 200;
            context.Response.Close();
        }
    }
}
