/*
 * Checks the level menu reached through btn_play_mm_2 and the achievement menu. It looks at button
 * sprites, at a refused click on a locked level, and at the order of "[scene]" lines in the
 * output.
 */
using Xunit;

namespace Game.Tests
{
    public class LevelMenuTests
    {
        [Fact]
        public void OpenLevelsStartTheGameAndLockedOnesRefuse()
        {
            // The locked level is clicked first and then the menu is left; the open level is
            // clicked only after coming back in.
            string output = new GameRun().Play(GameRun.AfterNewPlayer("click btn_play_mm_2", "wait 5", "show btn_LevMenu_ci5_00_00", "show btn_LevMenu_ci5_00_01",
                "click btn_LevMenu_ci5_00_01", "wait 3", "click btn_exit_level_menu", "wait 5",
                "click btn_play_mm_2", "wait 5", "click btn_LevMenu_ci5_00_00", "wait 5"));
            Assert.Contains("btn_LevMenu_ci5_00_00: active=True position=(-4.2, 2.1, 100.0) scale=(1.0, 1.0, 1.0) sprite=sp_btn_blue_normal_middle", output);
            Assert.Contains("btn_LevMenu_ci5_00_01: active=True position=(-3.0, 2.1, 100.0) scale=(1.0, 1.0, 1.0) sprite=sp_btn_grey_middle", output);
            Assert.Contains("nothing to click: btn_LevMenu_ci5_00_01", output);
            // The search starts at the level menu's scene line, so only the exit taken from that
            // menu counts.
            int back = output.IndexOf("in ExitCurrentSceneAndLoadNext opening main_menu", output.IndexOf("[scene] level_menu_ci5"));
            Assert.True(back > 0);
            // scene01 must appear after the return to the main menu, so the open level started the
            // game.
            Assert.True(output.IndexOf("[scene] scene01", back) > back);
        }

        [Fact]
        public void TheAchievementMenuLaysOutItsGridAndExitsToTheMainMenu()
        {
            string output = new GameRun().Play(GameRun.AfterNewPlayer("click btn_achievement_mm", "wait 5", "show button_temp(Clone)", "click lvmenu_exit", "wait 5"));
            // The trailing newline keeps this from matching longer scene names such as
            // level_menu_ci5.
            int menu = output.IndexOf("[scene] level_menu\n");
            Assert.True(menu > 0);
            Assert.Contains("button_temp(Clone): active=True position=(-4.7, 2.7, 185.0)", output);
            Assert.True(output.IndexOf("[scene] main_menu", menu) > menu);
            Assert.DoesNotContain("Exception", output);
        }
    }
}
