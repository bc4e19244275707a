using System.Linq;
using Xunit;

namespace Game.Tests
{
    /// <summary>The hidden-object example's inventory bar: the found item in the inventory, the diary and the map.</summary>
    public class InventoryTests
    {
        const string Load = "load hog_example";

        /// <summary>The next start's lines: the example's opening dialog clicked through and its search with every item
        /// found, which swims the inventory bar in and opens the found-item message, whose button sends the item to the
        /// bar; then the given lines.</summary>
        static string[] AfterSearch(params string[] more)
        {
            return new[] { "wait 5", Load, "wait 5", "click 0 -1", "wait 1", "click 0 -1", "wait 2",
                "click hog_cup", "wait 2", "click hog_key", "wait 2", "click hog_book", "wait 3", "click btn_msg_found", "wait 3" }.Concat(more).ToArray();
        }

        [Fact]
        public void TheFoundItemFliesIntoTheSavedInventoryAWrongSpotRefusesItAndItsActiveObjectUsesIt()
        {
            GameRun run = GameRun.WithNewPlayer();
            string first = run.Play(AfterSearch("show hog_found_item", "show Btn_diary_inv",
                "click hog_found_item", "wait 1", "click -4 -1.5", "wait 1", "show reject_text_string_0", "show hog_found_item"));
            // Dropped on the door, which waits for another item, it is refused and comes back to its slot.
            const string inSlot = "hog_found_item: active=True position=(-2.6, -3.1, 19.0)";
            Assert.Equal(2, first.Split(inSlot).Length - 1);
            // The search's end swims the inventory bar in.
            Assert.Contains("Btn_diary_inv: active=True position=(-5.6, -3.6, 18.0)", first);
            Assert.Matches("reject_text_string_0: active=True position=\\(0\\.0, 3\\.8, [0-9.]+\\) scale=\\(1\\.0, 1\\.0, 1\\.0\\) text=\"That does not\"", first);
            string saved = run.Save();
            Assert.Contains("<name>hog_found_item</name>", saved);
            // A start that ends the search again: the item restored from the save stays in slot 1 and can be taken,
            // and the scene's own item goes to slot 2.
            string again = run.Play(AfterSearch("show hog_found_item", "click hog_found_item", "wait 1", "show hog_found_item"));
            Assert.Contains(inSlot, again);
            Assert.Contains("hog_found_item: active=True position=(-2.6, -3.1, 10.0)", again);
            Assert.Equal(3, run.Save().Split("<name>hog_found_item</name>").Length);
            run.EditSave(_ => saved);
            // At the next start the saved item is back in the bar (under the table of the search that opens
            // again); dropped on the lid box it is used up.
            string second = run.Play("wait 5", Load, "wait 4", "click hog_found_item", "wait 1", "click 4 -1.5", "wait 2", "show hog_found_item");
            Assert.DoesNotContain("hog_found_item: active=True", second);
            Assert.DoesNotContain("<name>hog_found_item</name>", run.Save());
            Assert.DoesNotContain("Exception", first + again + second);
        }

        [Fact]
        public void TheDiaryButtonOpensTheDiaryOnItsLastPageTheArrowsTurnItAndAClickBesideClosesIt()
        {
            GameRun run = GameRun.WithNewPlayer();
            run.EditSave(save => save.Replace("<CDiaryNumPages />", "<CDiaryNumPages>1 2</CDiaryNumPages>"));
            string output = run.Play(AfterSearch("click Btn_diary_inv", "wait 2", "show StringTextDiary1_1", "show NumDiaryPage1R",
                "click ArrowLeftDiary", "wait 2", "show StringTextDiary2_1", "show NumDiaryPage2R", "click ArrowRightDiary", "wait 2", "show StringTextDiary1_1", "click 0 4.5", "wait 2", "show BgDiary1", "show BgDiary2"));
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
            GameRun run = GameRun.WithNewPlayer();
            run.EditSave(save => save.Replace("<CDiaryNumPages />", "<CDiaryNumPages>1 2</CDiaryNumPages>"));
            // Back from the map, the scene's dialog is clicked through and the bar's diary button opens the diary.
            string output = run.Play(AfterSearch("click Btn_map_inv", "wait 3", "show map_bg", "click btn_close_map", "wait 4", "show map_bg",
                "click 0 -1", "wait 1", "click 0 -1", "wait 2", "click Btn_diary_inv", "wait 2", "show BgDiary1"));
            int map = output.IndexOf("[scene] map");
            Assert.True(map > 0);
            Assert.Contains("[scene] hog_example", output.Substring(map));
            Assert.Contains("map_bg: active=True", output);
            Assert.Contains("map_bg: not found", output);
            Assert.Contains("BgDiary1: active=True", output);
            Assert.DoesNotContain("Exception", output);
        }
    }
}
