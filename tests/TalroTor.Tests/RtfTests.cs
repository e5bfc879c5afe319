/*
 * Checks that FtaTools.GetFontSize picks heading font sizes 16, 14 and 12 as the leading number
 * gets deeper.
 */
using TalroTor;
using Xunit;

namespace TalroTor.Tests
{
    public class RtfTests
    {
        [Fact]
        public void HeadingFontSizeFollowsNumberingDepth()
        {
            Assert.Equal(16, FtaTools.GetFontSize("1事故危害"));
            Assert.Equal(14, FtaTools.GetFontSize("3.1事故危害"));
            Assert.Equal(12, FtaTools.GetFontSize("3.1.2事故危害"));
        }
    }
}
