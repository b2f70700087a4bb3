/*
 * Runs the plugin on a fixed label set, with one label optionally removed, and checks the
 * translated label and the failure messages.
 */
using PluginSample;
using SpiderInterface;
using Xunit;

public class ResultProcessExampleTests
{
    static Dictionary<string, string> Process(string secretkey, string without = "")
    {
        var labels = new Dictionary<string, string> { { "appid", "id" }, { "secretkey", secretkey }, { "翻译标签", "a,b" }, { "翻译方向", "zh>en>zh" }, { "a", "x\ny" } };
        labels.Remove(without);
        new ResultProcessExample().Process(new ResponseEntry(), labels);
        return labels;
    }

    [Fact]
    public void TranslatesListedLabelsThroughEveryStep()
    {
        var labels = Process("secret");
        // Against the echo service, zh>en>zh turns x into [en]x, then [zh][en]x, line by line.
        Assert.Equal("[zh][en]x\n[zh][en]y", labels["a"]);
        Assert.Contains(labels["a"], File.ReadAllText("fya2.txt"));
    }

    [Fact]
    public void FailsWithoutAppidOrWithWrongKey()
    {
        Assert.Equal("没有该标签 appid", Assert.Throws<Exception>(() => Process("secret", "appid")).Message);
        // A wrong secretkey makes the sign mismatch, so the service's error_msg surfaces in the
        // exception.
        Assert.Contains("Invalid Sign", Assert.Throws<Exception>(() => Process("wrong")).Message);
    }
}
