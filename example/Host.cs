/*
 * Parses key=value arguments into labels, runs the plugin's Process on them, and prints every
 * label afterward.
 */
#:project ../src/PluginSample.csproj
// 示例：代替爬虫宿主
using PluginSample;
using SpiderInterface;

var labels = args.Select(arg => arg.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]);
new ResultProcessExample().Process(new ResponseEntry(), labels);
foreach (var label in labels)
{
    Console.WriteLine($"{label.Key}: {label.Value}");
}
