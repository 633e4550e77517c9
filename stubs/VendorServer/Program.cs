// Stand-in for the vendor's report server and licence server, on loopback only.
// POST /ReportIssue prints the JSON report as one line and appends it to reports.jsonl in the
// working folder; POST /Activate always refuses (403), so no key is ever accepted.
using System;
using System.IO;
using System.Net;

internal static class Program
{
    private static void Main(string[] args)
    {
        var port = args.Length > 0 ? args[0] : "8765";
        var listener = new HttpListener();
        listener.Prefixes.Add("http://localhost:" + port + "/");
        listener.Start();
        Console.WriteLine("listening on http://localhost:" + port);
        while (true)
        {
            var context = listener.GetContext();
            var path = context.Request.Url.AbsolutePath;
            var status = 404;
            if (context.Request.HttpMethod == "POST" && path == "/ReportIssue")
            {
                string report;
                using (var reader = new StreamReader(context.Request.InputStream))
                    report = reader.ReadToEnd().Replace("\r", " ").Replace("\n", " ");
                Console.WriteLine(report);
                File.AppendAllText("reports.jsonl", report + "\n");
                status = 200;
            }
            else if (context.Request.HttpMethod == "POST" && path == "/Activate")
            {
                Console.WriteLine("activation refused");
                status = 403;
            }
            context.Response.StatusCode = status;
            context.Response.Close();
        }
    }
}
