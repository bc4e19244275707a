/*
 * Drives the main menu's buttons after GameRun.AfterNewPlayer creates a player. The tests check
 * options, difficulty, credits, exit, the double-game switch and the shop, reading results both
 * from "show" lines in the output and from the XML save. The options test plays a second start on
 * the same run to see that saved values are shown again.
 */
using Xunit;

namespace Game.Tests
{
    public class MainMenuTests
    {
        [Fact]
        public void OptionsAreKeptAndReadBackOnTheNextStart()
        {
            var run = new GameRun();
            // Each control is clicked once: the seventh sound slider part, the music mute and the
            // full-screen switch.
            run.Play(GameRun.AfterNewPlayer("click btn_options_mm", "wait 2", "click slider_sound_part_07_mm_opt", "wait 1",
                "click music_mute_mm_opt", "wait 1", "click fullscreen_control_mm_opt", "wait 1"));
            string save = run.Save();
            Assert.Contains("<soundVolume>0.8</soundVolume>", save);
            Assert.Contains("<musicMuting>true</musicMuting>", save);
            // One click on the full-screen control stores false.
            Assert.Contains("<fullScreen>false</fullScreen>", save);

            // No AfterNewPlayer here: the player from the first start already exists in the save.
            string output = run.Play("wait 5", "click btn_options_mm", "wait 2", "show slider_sound_part_07_mm_opt",
                "show slider_sound_part_08_mm_opt", "show music_mute_mm_opt", "show fullscreen_control_mm_opt");
            // Part 07 is drawn (alpha=1) and part 08 is not (alpha=0), matching the saved volume
            // of 0.8.
            Assert.Contains("slider_sound_part_07_mm_opt: active=True position=(3.8, 2.0, 0.0) scale=(1.0, 1.0, 1.0) sprite=none alpha=1", output);
            Assert.Contains("slider_sound_part_08_mm_opt: active=True position=(4.2, 2.0, 0.0) scale=(1.0, 1.0, 1.0) sprite=none alpha=0", output);
            Assert.Contains("sprite=sp_TexMute", output);
            Assert.Contains("sprite=sp_TexFullScrOff", output);
            Assert.DoesNotContain("Exception", output);
        }

        [Fact]
        public void DifficultyIsStoredForThePlayerAndShownOnItsButton()
        {
            var run = new GameRun();
            // The difficulty submenu opens first; hard mode is then picked inside it.
            string output = run.Play(GameRun.AfterNewPlayer("click btn_difficult_mm", "wait 2", "click btn_hard_mode_mm_diffclt", "wait 2",
                "show btn_light_mode_mm_diffclt", "show btn_hard_mode_mm_diffclt"));
            Assert.Contains("btn_light_mode_mm_diffclt: active=True position=(1.0, 1.0, 0.0) scale=(1.0, 1.0, 1.0) sprite=sp_TexOff", output);
            Assert.Contains("btn_hard_mode_mm_diffclt: active=True position=(3.0, 1.0, 0.0) scale=(1.0, 1.0, 1.0) sprite=sp_TexOn", output);
            // Hard mode is stored for the player as the number 3, and its button turns on while
            // the light mode button turns off.
            Assert.Contains("<DifficultMode>3</DifficultMode>", run.Save());
            Assert.DoesNotContain("Exception", output);
        }

        [Fact]
        public void CreditsOpenAndCloseWhenAnotherSubmenuOpens()
        {
            string output = new GameRun().Play(GameRun.AfterNewPlayer("click btn_credits_mm", "wait 2", "show BgCreditsMenu",
                "click btn_options_mm", "wait 2", "show BgCreditsMenu"));
            int open = output.IndexOf("BgCreditsMenu: active=True");
            // The credits background must be active first; the search from there then requires it
            // to become inactive once options open.
            Assert.True(open >= 0);
            Assert.True(output.IndexOf("BgCreditsMenu: active=False", open) > open);
        }

        [Fact]
        public void ExitQuitsThroughApplicationQuit()
        {
            // The quit shows up as a line in the run's output containing Application.Quit.
            Assert.Contains("Application.Quit", new GameRun().Play(GameRun.AfterNewPlayer("click btn_exit_mm", "wait 3")));
        }

        [Fact]
        public void TheDoubleGameSwitchIsKeptInTheSave()
        {
            var run = new GameRun();
            string output = run.Play(GameRun.AfterNewPlayer("click btn_options_mm", "wait 2", "click double_control_mm_opt", "wait 1", "show double_control_mm_opt"));
            Assert.Contains("double_control_mm_opt: active=True position=(1.0, -2.0, 0.0) scale=(1.0, 1.0, 1.0) sprite=sp_TexOn", output);
            // One click turns the switch on, and its state shows in both the sprite and the save.
            Assert.Contains("<b_enable_double_game>true</b_enable_double_game>", run.Save());
        }

        [Fact]
        public void TheShopButtonLoadsTheShopAndItsExitReturns()
        {
            string output = new GameRun().Play(GameRun.AfterNewPlayer("click btn_shop_mm", "wait 5", "click btn_shop_exit", "wait 5"));
            int shop = output.IndexOf("[scene] shop_bandit");
            Assert.True(shop > 0);
            // The main_menu scene line must come after shop_bandit, so the exit went back to the
            // menu.
            Assert.True(output.IndexOf("[scene] main_menu", shop) > shop);
            Assert.DoesNotContain("Exception", output);
        }
    }
}
