/*
 * Stand-in for the LantaLin license server, which can't be had here. It answers the form
 * POSTs that LantaLinLicenseServer sends, in the XML that it reads, and as a licence server
 * stand-in it ALWAYS REFUSES: every find, save and update answers status -1.
 * license/getdate.do answers this machine's date; patch/version.do the viewer and maker
 * versions given as the second and third arguments.
 * Usage: mono LicenseServer.exe [PORT (8080)] [VIEWER_VERSION] [MAKER_VERSION]
 */
using System;
using System.IO;
using System.Net;
using System.Text;

namespace LicenseServer
{
    class Program
    {
        const string REFUSED_LICENSE = "<lantalin-license-model status=\"-1\" viewcnt=\"0\" printcnt=\"0\" id=\"0\"><hardwareid></hardwareid></lantalin-license-model>";
        const string REFUSED_CUSTOMER = "<lantalin-customer-model status=\"-1\"><hardwareid></hardwareid><customerid></customerid><customer-name></customer-name></lantalin-customer-model>";

        static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "8080";
            string versionViewer = args.Length > 1 ? args[1] : "";
            string versionMaker = args.Length > 2 ? args[2] : "";
            string prefix = "http://127.0.0.1:" + port + "/license-server/";

            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("listening on " + prefix);

            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                string path = context.Request.Url.AbsolutePath.Substring("/license-server/".Length);
                string form = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                Console.WriteLine(path + " " + form);

                string xml;
                switch (path)
                {
                    case "license/find.do":
                    case "license/save.do":
                    case "license/update.do":
                        xml = REFUSED_LICENSE;
                        break;
                    case "customer/find.do":
                    case "customer/update.do":
                        xml = REFUSED_CUSTOMER;
                        break;
                    case "license/getdate.do":
                        xml = "<string>" + DateTime.Now.ToString("yyyyMMdd") + "</string>";
                        break;
                    case "patch/version.do":
                        xml = "<version-model><version-viewer>" + versionViewer + "</version-viewer><version-maker>" + versionMaker + "</version-maker></version-model>";
                        break;
                    default:
                        context.Response.StatusCode = 404;
                        xml = "";
                        break;
                }

                byte[] body = Encoding.UTF8.GetBytes(xml);
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.ContentLength64 = body.Length;
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
