using DrariZo.Models.Enums;
using Xunit;

namespace LanneTra.Tests
{
    public class PlaceholderTests
    {
        [Fact]
        public void TreadmillIsAppendedToActivityType()
        {
            Assert.True((int)ActivityType.Treadmill > (int)ActivityType.EllipticalTraining);
        }
    }
}
