/*
 * Checks profile management through the profile menu: creating, selecting and deleting players,
 * with the results read from the greeting text, the name slot and the save.
 */
using Xunit;

namespace Game.Tests
{
    public class ProfileTests
    {
        [Fact]
        public void PlayersAreCreatedSelectedAndDeletedThroughTheConfirmDialog()
        {
            GameRun run = GameRun.WithNewPlayer();
            Assert.Contains("<PlayerName>Anna", run.Save());

            // Bob is created and greeted; selecting slot 1 brings Anna back. The first delete is
            // cancelled, and the second one is confirmed.
            string output = run.Play("wait 5", "show HelloText", "click btn_profile_mm", "wait 3", "click btn_new_mm_profile", "wait 2", "type Bob", "wait 1",
                "click OK", "wait 3", "show HelloText", "click player_profile_1", "wait 1", "show HelloText",
                "click btn_delete_mm_profile", "wait 2", "click btn_cancel_delete_profile", "wait 2", "show player_profile_name_1",
                "click btn_delete_mm_profile", "wait 2", "click btn_ok_delete_profile", "wait 3", "show player_profile_name_1");
            string[] hello = { "text=\"Hello, Anna\"", "text=\"Hello, Bob\"", "text=\"Hello, Anna\"" };
            int at = 0;
            // Each search starts one character past the last match, so the three greetings must
            // appear in this order.
            foreach (string h in hello) { at = output.IndexOf(h, at); Assert.True(at >= 0, h); at++; }
            Assert.Contains("player_profile_name_1: active=True position=(2.0, 1.0, 0.0) scale=(1.0, 1.0, 1.0) text=\"Anna\"", output);
            // After the confirmed delete, slot 1's name is empty.
            Assert.Contains("player_profile_name_1: active=True position=(2.0, 1.0, 0.0) scale=(1.0, 1.0, 1.0) text=\"\"", output);
            Assert.DoesNotContain("Exception", output);
            Assert.DoesNotContain("<PlayerName>Anna", run.Save());
            Assert.Contains("<PlayerName>Bob", run.Save());
        }

        [Fact]
        public void AnEmptyNameMakesNoPlayer()
        {
            var run = new GameRun();
            // OK is clicked before any name has been typed.
            run.Play("wait 5", "click OK", "wait 3");
            Assert.DoesNotContain("<PlayerName>", run.Save());
        }
    }
}
