using Xunit;

namespace Game.Tests
{
    public class StartTests
    {
        [Fact]
        public void SplashLeadsThroughPersistToTheMainMenu()
        {
            string output = new GameRun().Play("wait 10");
            Assert.Contains("[scene] splash", output);
            Assert.Contains("[scene] persist", output);
            Assert.Contains("[scene] main_menu", output);
            Assert.DoesNotContain("Exception", output);
        }
    }
}
