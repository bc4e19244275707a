using System.Linq;
using Xunit;

namespace Game.Tests
{
    /// <summary>The hidden-object example's inventory bar: the found item in the inventory, the diary and the map.</summary>
    public class InventoryTests
    {
        const string Load = "load hog_example";

        [Fact]
        public void TheDiaryButtonOpensTheDiaryOnItsLastPageTheArrowsTurnItAndAClickBesideClosesIt()
        {
            var run = new GameRun();
            run.Play(GameRun.NewPlayer);
            run.EditSave(save => save.Replace("<CDiaryNumPages />", "<CDiaryNumPages>1 2</CDiaryNumPages>"));
            string output = run.Play("wait 5", Load, "wait 4", "click Btn_diary_inv", "wait 2", "show StringTextDiary1_1", "show NumDiaryPage1R",
                "click ArrowLeftDiary", "wait 2", "show StringTextDiary2_1", "show NumDiaryPage2R", "show BgDiary1",
                "click ArrowRightDiary", "wait 2", "show StringTextDiary1_1", "click 0 4.5", "wait 2", "show BgDiary1", "show BgDiary2");
            const string page2 = "text=\"A small key lay hidden among the things on the shelf.\"";
            Assert.Contains("StringTextDiary1_1: active=True position=(-3.5, 2.6, 4.0) scale=(1.0, 1.0, 1.0) " + page2, output);
            Assert.Contains("NumDiaryPage1R: active=True position=(2.0, -2.0, 4.0) scale=(1.0, 1.0, 1.0) text=\"4\"", output);
            // The pages slide by a page's width; the host plays no slide, so the new page stays there.
            Assert.Contains("StringTextDiary2_1: active=True position=(-11.5, 2.6, 4.0) scale=(1.0, 1.0, 1.0) text=\"The old house was quiet when I came back.\"", output);
            Assert.Contains("NumDiaryPage2R: active=True position=(-6.0, -2.0, 4.0) scale=(1.0, 1.0, 1.0) text=\"2\"", output);
            Assert.Contains("StringTextDiary1_1: active=True position=(4.5, 2.6, 4.0) scale=(1.0, 1.0, 1.0) " + page2, output);
            Assert.Contains("BgDiary1: active=False", output);
            Assert.Contains("BgDiary2: active=False", output);
            Assert.DoesNotContain("Exception", output);
        }

        [Fact]
        public void TheMapButtonOpensTheMapSceneAndItsCloseButtonBringsTheSceneBack()
        {
            string output = new GameRun().Play(GameRun.AfterNewPlayer(Load, "wait 4", "click Btn_map_inv", "wait 3", "show map_bg",
                "click btn_close_map", "wait 4", "show map_bg"));
            int map = output.IndexOf("[scene] map");
            Assert.True(map > 0);
            Assert.Contains("[scene] hog_example", output.Substring(map));
            Assert.Contains("map_bg: active=True", output);
            Assert.Contains("map_bg: not found", output);
            Assert.DoesNotContain("Exception", output);
        }
    }
}
