// A stand-in for the open API's server, not the real service: that can't be reached from here,
// and this has no tax-code catalogue. It speaks the wire protocol of MiriRia.Utils.OpenApiV1.handle,
// checks the appKey and accessToken headers, decrypts param with the app secret, and answers one
// result item for each goods item asked for, carrying back its u_name, u_num and u_type; it classifies nothing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using MiriRia.Utils;
using MiriRia.Utils.Model;
using Newtonsoft.Json;

namespace Stubs
{
    public class OpenApiServer
    {
        public static void Main(String[] args)
        {
            start(args[0], args[1], args[2], args[3]);
            Console.WriteLine("Open API stand-in listening on " + args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener start(String prefix, String appKey, String appSecret, String accessToken)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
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
                    answer(context, appKey, appSecret, accessToken);
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static void answer(HttpListenerContext context, String appKey, String appSecret, String accessToken)
        {
            String body = new StreamReader(context.Request.InputStream, Encoding.UTF8).ReadToEnd();
            ReceiveMsg reply = new ReceiveMsg { code = "9999" };
            if (context.Request.Headers["appKey"] != appKey || context.Request.Headers["accessToken"] != accessToken)
            {
                reply.describe = "unknown appKey or accessToken";
            }
            else
            {
                try
                {
                    String param = HttpUtility.UrlDecode(HttpUtility.ParseQueryString(body)["param"], Encoding.UTF8);
                    RequestMode request = JsonConvert.DeserializeObject<RequestMode>(AesUtils.Decrypt(param, appSecret));
                    List<CodeItem> result = new List<CodeItem>();
                    foreach (ServicedataItem service in request.@private.servicedata)
                    {
                        foreach (ParamItem item in service.param)
                        {
                            result.Add(new CodeItem { u_name = item.u_name, u_num = item.u_num, u_type = item.u_type });
                        }
                    }
                    reply = new ReceiveMsg { code = "0000", describe = "stand-in: goods carried back, not classified", result = result };
                }
                catch (Exception e)
                {
                    reply.describe = "param can't be decoded and decrypted with the app secret: " + e.Message;
                }
            }
            byte[] bytes = Encoding.UTF8.GetBytes(HttpUtility.UrlEncode(JsonConvert.SerializeObject(reply), Encoding.UTF8));
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
