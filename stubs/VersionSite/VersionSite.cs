// Stand-in for the PrireVan version web site (Settings UrlCurrentVersion / UrlDownload).
// Serves http://127.0.0.1:8471/currentversion.txt from the last line of currentversion.txt beside
// the program (read on every request, so it can be edited while the server runs) and a plain download
// page at http://127.0.0.1:8471/download.
// Build and run (from the project root):
//   mcs -out:stubs/VersionSite/VersionSite.exe stubs/VersionSite/VersionSite.cs
//   mono stubs/VersionSite/VersionSite.exe
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;

static class VersionSite
{
    static void Main()
    {
        var versionFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "currentversion.txt");
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:8471/");
        listener.Start();
        Console.WriteLine("Version site stand-in on http://127.0.0.1:8471/ serving " + Path.GetFullPath(versionFile));

        while (true)
        {
            var context = listener.GetContext();
            var version = File.ReadAllLines(versionFile).Last().Trim();
            string body, type = "text/plain";

            switch (context.Request.Url.AbsolutePath)
            {
                case "/currentversion.txt":
                    body = version;
                    break;
                case "/download":
                    type = "text/html";
                    body = "<html><head><title>PrireVan download</title></head><body><h1>PrireVan " + version + "</h1>"
                        + "<p>Download page of PrireVan " + version + " (local stand-in of the version site).</p></body></html>";
                    break;
                default:
                    context.Response.StatusCode = 404;
                    body = "Not found";
                    break;
            }
            Console.WriteLine("{0} {1} -> {2}", context.Request.HttpMethod, context.Request.Url.AbsolutePath, context.Response.StatusCode);

            var bytes = Encoding.UTF8.GetBytes(body);
            context.Response.ContentType = type + "; charset=utf-8";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
