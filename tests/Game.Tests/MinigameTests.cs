using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    public class MinigameTests
    {
        /// <summary>A first start that creates "Anna" and leaves her first level of the given number of colours on the field, so it is saved.</summary>
        internal static GameRun PlayerInLevelOne(int colours, out string output, params string[] more)
        {
            var run = new GameRun();
            output = run.Play(GameRun.AfterNewPlayer(new[] { "click btn_play_mm_" + colours, "wait 5", "click btn_LevMenu_ci5_00_00", "wait 8" }.Concat(more).ToArray()));
            return run;
        }

        /// <summary>The saved field of that number of colours: every side piece of the given colour, and the given tiles as pairs of cell and colour.</summary>
        internal static string SavedField(string save, int colours, int sides, params int[] tiles)
        {
            int[] cells = Enumerable.Range(0, 480).Select(i => i < 273 || i == 312 || i == 352 || i == 416 ? 0 : sides).ToArray();
            for (int i = 0; i < tiles.Length; i += 2) cells[tiles[i]] = tiles[i + 1];
            string tag = "IndexStates_" + colours + ">";
            return Regex.Replace(save, "<" + tag + ".*?</" + tag, "<" + tag + string.Concat(cells.Select(c => "<int>" + c + "</int>")) + "</" + tag, RegexOptions.Singleline);
        }

        /// <summary>Continues the saved game and shoots the left side piece of row 1 into the field, beside cell 22, then the given lines.</summary>
        internal static string[] ContinueAndShoot(int colours, params string[] more)
        {
            return new[] { "wait 5", "click btn_play_mm_" + colours, "wait 5", "click btn_ok_continue", "wait 8", "click -4.46 2.0", "wait 6",
                "show value_total_money", "show digit_level_begin" }.Concat(more).ToArray();
        }

        /// <summary>A player whose first level of that many colours is saved as the given field, who continues it and shoots once.</summary>
        static GameRun ShootIntoField(int colours, int sides, int[] tiles, out string output, params string[] more)
        {
            GameRun run = PlayerInLevelOne(colours, out _);
            run.EditSave(save => SavedField(save, colours, sides, tiles));
            output = run.Play(ContinueAndShoot(colours, more));
            return run;
        }

        internal static string Total(int money) { return "value_total_money: active=True position=(-3.5, 3.5, 0.0) scale=(1.0, 1.0, 1.0) text=\"" + money + "\""; }

        internal static string Level(int level) { return "digit_level_begin: active=True position=(0.0, 0.0, 0.0) scale=(1.0, 1.0, 1.0) text=\"" + level + "\""; }

        [Fact]
        public void ClearingTheFieldWinsTheLevelItsWinGoesToTheTotalAndTheNextLevelStarts()
        {
            GameRun run = PlayerInLevelOne(2, out string first, "show digit_to_next");
            // Level 1 lays out 92 tiles, of which 70% are to clear with two colours.
            Assert.Contains("digit_to_next: active=True position=(0.0, 0.0, 0.0) scale=(1.0, 1.0, 1.0) text=\"64\"", first);
            run.EditSave(save => SavedField(save, 2, 1, 22, 1));
            string output = run.Play(ContinueAndShoot(2));
            Assert.Contains(Total(3), output);
            Assert.Contains(Level(2), output);
            string saved = run.Save();
            Assert.Contains("<totalMoney>3</totalMoney>", saved);
            Assert.Contains("<level_2>2</level_2>", saved);
            Assert.DoesNotContain("Exception", first + output);
        }

        [Fact]
        public void ABallOfAnotherColourStaysAndWinsNothing()
        {
            GameRun run = ShootIntoField(2, 2, new[] { 22, 1 }, out string output);
            Assert.Contains(Total(0), output);
            Assert.Contains(Level(1), output);
            Assert.Contains("<level_2>1</level_2>", run.Save());
        }

        [Fact]
        public void WithFiveColoursTheLevelsRunOnTheirOwnAndAPairPaysFourTimesAsMuch()
        {
            GameRun run = ShootIntoField(5, 1, new[] { 22, 1 }, out string output);
            Assert.Contains(Total(12), output);
            Assert.Contains(Level(2), output);
            string saved = run.Save();
            Assert.Contains("<level_5>2</level_5>", saved);
            Assert.Contains("<level_2>1</level_2>", saved);
        }

        [Fact]
        public void TheNinthFourColourLevelIsLaidOutAsItsOwnMirror()
        {
            GameRun run = PlayerInLevelOne(4, out _);
            run.EditSave(save => SavedField(save, 4, 1, 22, 1).Replace("<is_level_menu>121</is_level_menu>", "<is_level_menu>128</is_level_menu>")
                .Replace("<level_4>1</level_4>", "<level_4>8</level_4>"));
            string output = run.Play(ContinueAndShoot(4));
            Assert.Contains(Level(9), output);
            int[] field = Regex.Matches(Regex.Match(run.Save(), "<IndexStates_4>.*?</IndexStates_4>", RegexOptions.Singleline).Value, @"<int>(\d+)</int>")
                .Select(m => int.Parse(m.Groups[1].Value)).ToArray();
            // Row 7 holds its red single cells in columns 5 and 15.
            Assert.Equal(3, field[7 * 21 + 5]);
            Assert.Equal(3, field[7 * 21 + 15]);
        }

        [Fact]
        public void TheNextArrowOpensOnceSeventyPercentOfTheTilesAreGoneAndSkipsToTheNextLevel()
        {
            GameRun run = ShootIntoField(2, 1, new[] { 22, 1, 100, 2 }, out string output,
                "show trigger_next", "click trigger_next", "wait 6", "show value_total_money", "show digit_level_begin");
            Assert.Contains(Level(1), output);
            Assert.Contains("trigger_next: active=True", output);
            Assert.Contains(Total(3), output);
            Assert.Contains(Level(2), output);
            Assert.Contains("<level_2>2</level_2>", run.Save());
        }

        [Fact]
        public void AMushroomThatComesWhileTheNextLevelIsLaidOutWaitsForABallAndThatLevelStillClearsAPair()
        {
            // With four colours a blue shot wins level 1 about 23 s in, so the mushroom comes while level 2 is
            // being laid out; seed 3 fixes that level and its side pieces.
            GameRun run = PlayerInLevelOne(4, out _);
            run.EditSave(save => SavedField(save, 4, 1, 40, 4, 62, 4, 316, 4));
            string output = run.Play("seed 3", "wait 5", "click btn_play_mm_4", "wait 5", "click btn_ok_continue", "wait 23", "click 4.46 2.0",
                "wait 12", "show digit_level_begin", "show digit_to_next", "click 4.46 1.2", "wait 6", "show digit_to_next");
            Assert.Contains(Level(2), output);
            // The yellow piece of row 3 lands beside the yellow tile there: the pair clears and one tile fewer is left to go.
            Assert.Contains("digit_to_next: active=True position=(0.0, 0.0, 0.0) scale=(1.0, 1.0, 1.0) text=\"40\"", output);
            Assert.Contains("digit_to_next: active=True position=(0.0, 0.0, 0.0) scale=(1.0, 1.0, 1.0) text=\"39\"", output);
            Assert.DoesNotContain("Exception", output);
        }

        [Fact]
        public void ABallThatFliesIntoTheSwapBonusTakesIt()
        {
            // Seed 5 places the swap bonus on an empty cell of row 2 about 135 s into level 1; the taken bonus is parked off the field.
            GameRun run = PlayerInLevelOne(4, out _);
            string output = run.Play("seed 5", "wait 5", "click btn_play_mm_4", "wait 5", "click btn_ok_continue", "wait 138",
                "show change_temp", "click -4.46 1.6", "wait 3", "show change_temp");
            Assert.Contains("change_temp: active=True position=(-2.4, 1.6, 185.0)", output);
            Assert.Contains("change_temp: active=True position=(11.0, 11.0, 185.0)", output);
            Assert.DoesNotContain("Exception", output);
        }

        [Fact]
        public void HelpLaysOutTheRulesAndItsButtonClosesIt()
        {
            PlayerInLevelOne(2, out string output, "click trigger_help", "wait 1", "show help_stroka_9(Clone)", "click trigger_close_help", "wait 1", "show help_fon");
            Assert.Contains("help_stroka_9(Clone): active=True position=(0.7, -4.4, 89.0) scale=(1.0, 1.0, 1.0) text=\"Empty the field to win the level and its money.\"", output);
            Assert.Contains("help_fon: active=False", output);
        }

        [Fact]
        public void TheOptionsOverTheMinigameKeepAChangeCloseByAClickBesideThemAndLeadToTheMainMenu()
        {
            GameRun run = PlayerInLevelOne(2, out string output, "click trigger_menu", "wait 2", "click sound_mute_mm_opt", "wait 1",
                "click -6.5 -3.5", "wait 2", "show Btn_opt_mm", "click trigger_menu", "wait 2", "click Btn_opt_mm", "wait 5");
            Assert.Contains("Btn_opt_mm: active=False", output);
            Assert.True(output.IndexOf("[scene] main_menu", output.IndexOf("in mOnMouseDown Btn_opt_mm")) > 0);
            Assert.Contains("<soundMuting>true</soundMuting>", run.Save());
        }
    
        [Fact]
        public void WinningTheLastLevelEndsTheModeWithItsEffectAndStartsItOverFromTheMainMenu()
        {
            GameRun run = PlayerInLevelOne(2, out _);
            run.EditSave(save => SavedField(save, 2, 1, 22, 1).Replace("<is_level_menu>1</is_level_menu>", "<is_level_menu>40</is_level_menu>")
                .Replace("<level_2>1</level_2>", "<level_2>40</level_2>"));
            string output = run.Play("wait 5", "click btn_play_mm_2", "wait 5", "click btn_ok_continue", "wait 8", "show digit_level_begin",
                "click -4.46 2.0", "wait 3", "show bg_end_of_game", "wait 6");
            Assert.Contains(Level(40), output);
            Assert.Contains("bg_end_of_game: active=True", output);
            Assert.True(output.IndexOf("[scene] main_menu", output.IndexOf("bg_end_of_game")) > 0);
            Assert.Contains("<level_2>1</level_2>", run.Save());
        }
    }
}
