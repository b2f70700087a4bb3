/*
 * Passes selected fields of the result through a chain of language pairs. Credentials, field names
 * and the direction chain all come from the same dictionary. Each step sends a field's current
 * value and two codes to BaiduWycHelp.Getwycdoc, logs input and output to a per-field, per-step
 * file, and writes the output back.
 */
using SpiderInterface;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using BaiduWyc;
namespace PluginSample
{
    /// <summary>
    /// 结果处理接口处理类
    /// </summary>
    public class ResultProcessExample : IResultProcesser
    {
        public void Process(ResponseEntry response, Dictionary<string, string> result)
        {
            List<string> biaoqian = new List<string>();
            string appid = string.Empty;
            string secretkey = string.Empty;
            List<string> fanyifangxiang = new List<string>();
            //获取到需要翻译的标签
            if (!result.ContainsKey("appid"))
            {
                // A missing appid or secretkey aborts the call before any field is touched.
                throw new Exception("没有该标签 " + "appid");
            }
            appid = result["appid"];

            if (!result.ContainsKey("secretkey"))
            {
                throw new Exception("没有该标签 " + "secretkey");
            }
            secretkey = result["secretkey"];

            if (result.ContainsKey("翻译标签"))
            {
                // Names are split on commas and trimmed; names with no matching key are dropped,
                // and duplicates are kept.
                foreach (var item in result["翻译标签"].Split(new char[] { ',' }))
                {
                    if (result.ContainsKey(item.Trim()))
                    {
                        biaoqian.Add(item.Trim());
                    }
                }           
            }
            if (result.ContainsKey("翻译方向"))
            {
                string fangxiang = result["翻译方向"];
                // A '>' is required after the first character: "zh>en>jp" gives three codes and
                // two steps, while ">en" or no direction leaves the list empty, so nothing runs.
                if (fangxiang.IndexOf('>') > 0)
                {
                    fanyifangxiang = new List<string>(fangxiang.Split(new char[]{'>'}));
                }
            }

            //进行百度翻译
            for (int j = 1; j < fanyifangxiang.Count; j++)
            {
                foreach (var item in biaoqian)
                {
                    // Deleting first makes the append below start a fresh file for this field and
                    // step.
                    if (File.Exists($"fy{item}{j}.txt"))
                    {
                        File.Delete($"fy{item}{j}.txt");
                    }
                    if (!(result.ContainsKey(item)))
                    {
                        throw new Exception("没有标签《" + item +"》");
                    }
                    string msg = BaiduWycHelp.Getwycdoc(result[item], appid, secretkey, fanyifangxiang[j-1], fanyifangxiang[j]);
                    File.AppendAllText($"fy{item}{j}.txt", fanyifangxiang[j-1]+"_"+fanyifangxiang[j] + ":\r\n" + result[item] + "\r\n_______________\r\n" +
                        msg + "\r\n__________\r\n");
                    // Overwriting the value means the next step works on this step's output.
                    result[item] = msg;

                    // Waits one second after each call, so run time grows with fields times steps.
                    Thread.Sleep(1000);
                }
            }
        }
    }
}
