// 爬虫宿主接口的替身
using System.Collections.Generic;
namespace SpiderInterface
{
    public interface IResultProcesser
    {
        void Process(ResponseEntry response, Dictionary<string, string> result);
    }

    public class ResponseEntry
    {
    }
}
