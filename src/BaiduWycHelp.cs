/*
 * Posts text to the translate endpoint as a signed form and returns the translated lines joined by
 * newlines. The sign is the lowercase hex MD5 of appid, q, a random salt and secretkey, and
 * BAIDU_FANYI_URL overrides the endpoint when set.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
namespace BaiduWyc
{
    /// <summary>
    /// 百度通用翻译
    /// </summary>
    public class BaiduWycHelp
    {
        public static string Getwycdoc(string q, string appid, string secretkey, string from, string to)
        {
            string salt = new Random().Next().ToString();
            string sign = string.Concat(MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(appid + q + salt + secretkey)).Select(b => b.ToString("x2")));
            string url = Environment.GetEnvironmentVariable("BAIDU_FANYI_URL") ?? "http://api.fanyi.baidu.com/api/trans/vip/translate";
            var form = new NameValueCollection { { "q", q }, { "from", from }, { "to", to }, { "appid", appid }, { "salt", salt }, { "sign", sign } };
            JObject json = JObject.Parse(Encoding.UTF8.GetString(new WebClient().UploadValues(url, form)));
            // A reply without trans_result, such as after a sign mismatch, throws with the reply's
            // error_msg.
            if (json["trans_result"] == null)
            {
                throw new Exception("百度翻译出错 " + json["error_msg"]);
            }
            // Each item's dst is one translated line.
            return string.Join("\n", json["trans_result"].Select(t => t["dst"]));
        }
    }
}
