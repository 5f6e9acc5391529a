// Stand-in for the Elasticsearch index on AWS that the crash reporters post to, a server that
// can't be had here. Usage: mono ElasticsearchStub.exe <port> <file>
// It listens on 127.0.0.1:<port>, answers the 7.x client's first check of the server (GET /),
// and keeps every document posted to /{index}/{type} by appending it to <file> as one line:
// "{index}/{type} {document}".
using System;
using System.IO;
using System.Net;
using System.Text;

namespace ElasticsearchStub
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("Elasticsearch stand-in listening on http://127.0.0.1:" + args[0] + "/, documents in " + args[1]);
            for (int id = 1; ; id++)
            {
                HttpListenerContext context = listener.GetContext();
                string[] path = context.Request.Url.AbsolutePath.Trim('/').Split('/');
                string reply = "{}";
                context.Response.StatusCode = 404;
                if (context.Request.HttpMethod == "GET" && path[0] == "")
                {
                    reply = "{\"name\":\"stand-in\",\"cluster_name\":\"stand-in\",\"version\":{\"number\":\"7.17.5\",\"build_flavor\":\"default\"},\"tagline\":\"You Know, for Search\"}";
                    context.Response.StatusCode = 200;
                }
                else if ((context.Request.HttpMethod == "POST" || context.Request.HttpMethod == "PUT") && path.Length == 2)
                {
                    string document = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    File.AppendAllText(args[1], path[0] + "/" + path[1] + " " + document.Replace("\r", "").Replace("\n", " ") + "\n");
                    reply = "{\"_index\":\"" + path[0] + "\",\"_type\":\"" + path[1] + "\",\"_id\":\"" + id + "\",\"result\":\"created\"}";
                    context.Response.StatusCode = 201;
                }
                // The 7.x client refuses a server that does not name itself Elasticsearch.
                context.Response.AddHeader("X-elastic-product", "Elasticsearch");
                context.Response.ContentType = "application/json";
                byte[] body = Encoding.UTF8.GetBytes(reply);
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
