/*
 * Stand-in for the catalogue web service, which cannot be had here. Serves a catalogue file at a
 * loopback prefix: GET version, database and prices, each read anew from the file, and 404 for
 * anything else.
 * Usage: CatalogueServer.exe catalogue.json http://127.0.0.1:8765/
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json.Linq;

namespace CatalogueServer
{
    public static class Program
    {
        private static void Main(string[] args)
        {
            Serve(args[0], args[1]);
            Console.WriteLine("Serving {0} at {1}", args[0], args[1]);
            Thread.Sleep(Timeout.Infinite);
        }

        /// <summary>
        /// Starts answering in the background; closing the returned listener stops it.
        /// </summary>
        public static HttpListener Serve(string catalogueFile, string prefix)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            string root = new Uri(prefix).AbsolutePath;
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    Answer(context, catalogueFile, context.Request.Url.AbsolutePath.Substring(root.Length));
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static void Answer(HttpListenerContext context, string catalogueFile, string request)
        {
            JObject catalogue = JObject.Parse(File.ReadAllText(catalogueFile));
            JToken answer = null;
            if (request == "version")
                answer = new JObject { ["DBVersion"] = catalogue["DBVersion"], ["PriceListVersion"] = catalogue["PriceListVersion"] };
            else if (request == "database")
                answer = new JObject { ["Groups"] = catalogue["Groups"], ["Materials"] = catalogue["Materials"], ["Colors"] = catalogue["Colors"], ["Gutters"] = catalogue["Gutters"] };
            else if (request == "prices")
                answer = catalogue["Prices"];

            context.Response.StatusCode = answer == null ? 404 : 200;
            byte[] body = Encoding.UTF8.GetBytes(answer == null ? "Not found" : answer.ToString());
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
