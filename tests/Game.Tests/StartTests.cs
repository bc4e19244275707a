/*
 * These tests check the first seconds of a new start: the splash, persist and main menu scenes
 * appear in the output, and the first music plays at a volume of 0.3.
 */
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

        [Fact]
        public void TheFirstMusicOfANewPlayersStartPlaysAtTheStartVolume()
        {
            string output = new GameRun().Play("wait 5", "show AudioSystem");
            Assert.Contains("AudioSystem: active=True position=(0.0, 0.0, 0.0) scale=(1.0, 1.0, 1.0) volume=0.3", output);
        }
    }
}
