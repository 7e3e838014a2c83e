/*
 * Checks that Lua.sprintf follows C printf conventions: zero and left padding, precision, hex and
 * octal, sign flags, positional arguments and the doubled percent sign.
 */
using SDK;
using Xunit;

public class ScriptFormatTests
{
    [Theory]
    [InlineData("%05d|%-4s|", new object[] { 42, "ab" }, "00042|ab  |")]
    [InlineData("%.2f", new object[] { 3.14159 }, "3.14")]
    [InlineData("%x/%X/%o", new object[] { 255, 255, 8 }, "ff/FF/10")]
    [InlineData("%+d % d", new object[] { 5, 5 }, "+5  5")]
    [InlineData("%2$s %1$s", new object[] { "a", "b" }, "b a")]
    [InlineData("100%%", new object[] { }, "100%")]
    public void SprintfFormatsLikeC(string format, object[] args, string expected)
    {
        Assert.Equal(expected, Lua.sprintf(format, args));
    }
}
