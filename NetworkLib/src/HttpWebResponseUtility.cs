/*
 * Posts a string as a UTF-8 JSON body and returns the whole response body decoded as UTF-8, in one
 * blocking call with no retry.
 */
using System.IO;
using System.Net;
using System.Text;

namespace NetworkLib
{
    /// <summary>
    /// HTTP请求
    /// </summary>
    public class HttpWebResponseUtility
    {
        /// <summary>
        /// 以UTF-8的JSON正文POST数据，返回应答正文；异常由调用方处理
        /// </summary>
        public static string HttpPost(string url, string data)
        {
            byte[] body = Encoding.UTF8.GetBytes(data);
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/json; charset=utf-8";
            // The length is the byte count, not the character count, and must be set before
            // GetRequestStream: "游戏" is 2 characters but 6 bytes.
            request.ContentLength = body.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            // GetResponse throws WebException on a connection failure or an error status, and
            // nothing here catches it.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
