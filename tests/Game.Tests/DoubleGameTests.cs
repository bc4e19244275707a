/*
 * These tests each start the game twice through GameRun. The first start creates the player,
 * switches the double game on in the options and opens the first level. The save file is then
 * edited between the starts. The second start fixes the random seed, continues and shoots, and
 * then answers the prompt that follows a win. Each test checks the printed output for the shown
 * objects, the total money and the level, and checks the save file that the game wrote.
 */
using System.Linq;
using Xunit;

namespace Game.Tests
{
    public class DoubleGameTests
    {
        /// <summary>A player with the double game switched on in the options wins her first level with one shot; the seed fixes the cards.</summary>
        static GameRun WinWithDoubleOn(int seed, out string output, params string[] more)
        {
            var run = new GameRun();
            run.Play(GameRun.AfterNewPlayer("click btn_options_mm", "wait 2", "click double_control_mm_opt", "wait 1",
                "click btn_play_mm_2", "wait 5", "click btn_LevMenu_ci5_00_00", "wait 8"));
            // The save is rewritten only after the first process has exited, so the second start
            // reads the changed field.
            run.EditSave(save => MinigameTests.SavedField(save, 2, 1, 22, 1));
            // The seed line is sent ahead of every other line, so it is in force before any card
            // is dealt.
            output = run.Play(new[] { "seed " + seed }.Concat(MinigameTests.ContinueAndShoot(2, more)).ToArray());
            return run;
        }

        [Fact]
        public void AfterAWinThePlayerIsAskedAndTakingKeepsTheWinAndTheSwitchedOffDouble()
        {
            // The prompt is shown and then closed by switching the double game off, so the saved
            // options must show it off while the win of 3 is kept.
            GameRun run = WinWithDoubleOn(1, out string output, "wait 2", "show bg_ask_double", "click btn_disable_double", "click btn_no_ask_double", "wait 6",
                "show value_total_money", "show digit_level_begin");
            Assert.Contains("bg_ask_double: active=True position=(0.0, 0.0, 31.0)", output);
            Assert.Contains(MinigameTests.Total(3), output);
            Assert.Contains(MinigameTests.Level(2), output);
            string saved = run.Save();
            Assert.Contains("<totalMoney>3</totalMoney>", saved);
            Assert.Contains("<b_enable_double_game>false</b_enable_double_game>", saved);
            // GameRun appends standard error to the output, so this also catches exceptions
            // written there.
            Assert.DoesNotContain("Exception", output);
        }

        [Fact]
        public void AWonCardDoublesTheWinThatIsTaken()
        {
            GameRun run = WinWithDoubleOn(4, out string output, "wait 2", "click btn_yes_ask_double", "wait 4", "click card_2", "wait 4",
                "click btn_take_double", "wait 6", "show value_total_money", "show digit_level_begin");
            Assert.Contains(MinigameTests.Total(6), output);
            Assert.Contains(MinigameTests.Level(2), output);
            Assert.Contains("<totalMoney>6</totalMoney>", run.Save());
        }

        [Fact]
        public void ALostCardLosesTheWinAndTheGameGoesOn()
        {
            GameRun run = WinWithDoubleOn(2, out string output, "wait 2", "click btn_yes_ask_double", "wait 4", "click card_2", "wait 6",
                "show text_double_result", "show value_total_money", "show digit_level_begin");
            // With seed 2 the chosen card loses, and the whole win is gone: the total and the save
            // both read 0.
            Assert.Contains("text=\"You lose\"", output);
            Assert.Contains(MinigameTests.Total(0), output);
            Assert.Contains(MinigameTests.Level(2), output);
            Assert.Contains("<totalMoney>0</totalMoney>", run.Save());
        }
    }
}
