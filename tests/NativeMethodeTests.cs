/*
 * Checks BuildFixLenStr: 42 padded in front with "0" to width 5 is "00042", "ab" padded behind
 * with "*" is "ab**", and 123456, longer than width 3, comes back whole.
 */
using ixleVik;
using Xunit;

namespace LabelPrint.Tests
{
    public class NativeMethodeTests
    {
        [Fact]
        public void BuildFixLenStrPadsForwardAndBackwardAndKeepsLongValues()
        {
            Assert.Equal("00042", NativeMethode.BuildFixLenStr(42, 5, "0", NativeMethode.TDirection.Forward));
            Assert.Equal("ab**", NativeMethode.BuildFixLenStr("ab", 4, "*", NativeMethode.TDirection.Backward));
            Assert.Equal("123456", NativeMethode.BuildFixLenStr(123456, 3, "0", NativeMethode.TDirection.Forward));
        }
    }
}
