/*
 * Echoes each line of the posted q as [to]line when the sign, made with key args[1], matches.
 */
#:property PublishAot=false
// 百度翻译接口的替身服务
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Web;

var listener = new HttpListener();
listener.Prefixes.Add(args[0]);
listener.Start();
while (true)
{
    var context = listener.GetContext();
    var form = HttpUtility.ParseQueryString(new StreamReader(context.Request.InputStream).ReadToEnd());
    var q = form["q"];
    var sign = Convert.ToHexStringLower(MD5.HashData(Encoding.UTF8.GetBytes(form["appid"] + q + form["salt"] + args[1])));
    object answer = sign == form["sign"]
        ? new { trans_result = q.Split('\n').Select(line => new { dst = $"[{form["to"]}]{line}" }) }
        : new { error_code = "54001", error_msg = "Invalid Sign" };
    context.Response.OutputStream.Write(JsonSerializer.SerializeToUtf8Bytes(answer));
    context.Response.Close();
}
