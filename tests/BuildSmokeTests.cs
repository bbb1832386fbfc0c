using Xunit;

namespace NormeVik.Tests
{
    public class BuildSmokeTests
    {
        [Fact]
        public void RunnerLoadsTheTestAssembly()
        {
            Assert.True(true);
        }
    }
}
