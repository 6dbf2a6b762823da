/*
 * Sends one encrypted request to a service and parses its reply: handle serializes the RequestMode
 * to JSON, AES-encrypts it with the app secret, URL-encodes the result and posts it as the form
 * field param, while setHeaders adds the fixed and credential headers. The reply body is read as
 * UTF-8, URL-decoded and deserialized straight into a ReceiveMsg without decryption.
 */
using System;
using System.IO;
using System.Text;
using Newtonsoft.Json;
using System.Net;
using MiriRia.Utils.Model;
using System.Web;

namespace MiriRia.Utils
{
    public class OpenApiV1
    {
        public ReceiveMsg handle(String serverName, RequestMode requestMode, String app_secret, String appKey, String accessToken)
        {
            String request = JsonConvert.SerializeObject(requestMode);
            String param = AesUtils.Encrypt(request, app_secret);
            param = HttpUtility.UrlEncode(param);

            WebRequest webRequest = WebRequest.Create(serverName);
            webRequest.Method = "POST";
            setHeaders(webRequest, appKey, accessToken);

            param = HttpUtility.UrlEncode(param, Encoding.UTF8);
            String strPayload = "param=" + param;
            Byte[] byteArray = Encoding.UTF8.GetBytes(strPayload);
            webRequest.ContentType = "application/x-www-form-urlencoded";
            // ContentLength has to be set before GetRequestStream, since HttpWebRequest throws if
            // it is changed after the stream is obtained.
            webRequest.ContentLength = byteArray.Length;
            Stream dataStream = webRequest.GetRequestStream();
            dataStream.Write(byteArray, 0, byteArray.Length);
            dataStream.Close();

            using WebResponse webResponse = webRequest.GetResponse();
            String strResult = new StreamReader(webResponse.GetResponseStream(), Encoding.GetEncoding("UTF-8")).ReadToEnd();
            strResult = HttpUtility.UrlDecode(strResult, Encoding.UTF8);

            return JsonConvert.DeserializeObject<ReceiveMsg>(strResult);
        }

        /// <summary>
        /// Header names match those Kits.getHeader returns, plus accessToken and appKey taken from
        /// the caller.
        /// </summary>
        private void setHeaders(WebRequest wr, String appKey, String accessToken)
        {
            wr.Headers["dataType"] = "JSON";
            wr.Headers["compress"] = "";
            wr.Headers["signMethod"] = "AES";
            wr.Headers["accessToken"] = accessToken;
            wr.Headers["appKey"] = appKey;
            wr.Headers["appRate"] = "10";
        }
    }
}
