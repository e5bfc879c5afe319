using System.Drawing;
using TalroTor;
using Xunit;

namespace TalroTor.Tests
{
    public class ModelTests
    {
        [Fact]
        public void MoveTakesTheSubtree()
        {
            FtaTopEvent top = new FtaTopEvent();
            top.CenterPoint = new Point(200, 100);
            FtaBasicEvent x1 = new FtaBasicEvent();
            x1.CenterPoint = new Point(200, 220);
            top.AddBasicEvent(x1);
            top.Move(null, 10, 20);
            Assert.Equal(new Point(210, 240), x1.CenterPoint);
        }
    }
}
