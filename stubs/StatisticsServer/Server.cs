// A stand-in for the client's statistics server (ClientPath.SERVER_ROOT_URL, port 9020), which
// cannot be had here. It answers the two calls that StatisticsLib makes, records what it receives
// and prints it: POST /game.writeAssHelperLog (a batch of events) and POST /installRecord.add (a
// signed single-game record). Any other path gets 404.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;

namespace StatisticsServer
{
    public class Server
    {
        /// <summary>
        /// The secret key that the client signs with (ClientPath.CLIENT_NETWORK_SECRECT_KEY).
        /// </summary>
        private const string SECRET_KEY = "YOUR_SECRET_KEY";

        /// <summary>
        /// Every event received, and each install record with "signOk".
        /// </summary>
        public readonly List<Dictionary<string, object>> Events = new List<Dictionary<string, object>>();
        public readonly List<Dictionary<string, object>> Installs = new List<Dictionary<string, object>>();

        private readonly HttpListener listener = new HttpListener();
        private readonly JavaScriptSerializer json = new JavaScriptSerializer();

        public Server(string prefix)
        {
            listener.Prefixes.Add(prefix);
        }

        public void Start()
        {
            listener.Start();
            listener.BeginGetContext(OnRequest, null);
        }

        public void Stop()
        {
            listener.Close();
        }

        private void OnRequest(IAsyncResult result)
        {
            HttpListenerContext context;
            try
            {
                context = listener.EndGetContext(result);
            }
            catch (Exception)
            {
                return; // stopped
            }
            listener.BeginGetContext(OnRequest, null);

            string reply;
            try
            {
                string body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
                Dictionary<string, object> request = json.Deserialize<Dictionary<string, object>>(body);
                switch (context.Request.Url.AbsolutePath)
                {
                    case "/game.writeAssHelperLog":
                        reply = WriteLog(request);
                        break;
                    case "/installRecord.add":
                        reply = AddInstall(request);
                        break;
                    default:
                        context.Response.StatusCode = 404;
                        reply = "{\"error\":\"not found\"}";
                        break;
                }
            }
            catch (Exception ex)
            {
                context.Response.StatusCode = 400;
                reply = json.Serialize(new { error = ex.Message });
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private string WriteLog(Dictionary<string, object> request)
        {
            ArrayList events = (ArrayList)((Dictionary<string, object>)request["data"])["data"];
            lock (Events)
            {
                foreach (Dictionary<string, object> e in events)
                {
                    Events.Add(e);
                    Console.WriteLine("event: action=" + e["action"] + " a1=" + e["a1"] + " a2=" + e["a2"] + " a3=" + e["a3"]
                        + " uuid=" + e["uuid"] + " ch=" + e["ch"] + " nettype=" + e["nettype"]);
                }
            }
            return "{\"code\":0,\"recorded\":" + events.Count + "}";
        }

        private string AddInstall(Dictionary<string, object> request)
        {
            Dictionary<string, object> data = (Dictionary<string, object>)request["data"];
            string caller = (string)((Dictionary<string, object>)request["client"])["caller"];
            string union = caller + "channelName=" + data["channelName"] + "gameId=" + data["gameId"] + "gameName=" + data["gameName"]
                + "mac=" + data["mac"] + "os=" + data["os"] + "type=" + data["type"] + SECRET_KEY;
            string sign;
            using (MD5 md5 = MD5.Create())
            {
                sign = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(union))).Replace("-", "").ToLowerInvariant();
            }
            bool signOk = sign == (string)request["sign"];
            data["signOk"] = signOk;
            lock (Installs)
            {
                Installs.Add(data);
            }
            Console.WriteLine("install: " + json.Serialize(data));
            return "{\"code\":0,\"signOk\":" + (signOk ? "true" : "false") + "}";
        }

        public static void Main()
        {
            new Server("http://*:9020/").Start();
            Console.WriteLine("statistics server stand-in listening on port 9020 (Ctrl+C stops it)");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
