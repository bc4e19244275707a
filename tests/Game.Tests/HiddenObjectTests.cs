/*
 * Checks the hidden-object example scene: finding items, clicks that miss, the help button and the
 * opening dialog. InExample creates the player "Anna" with WithNewPlayer, then starts a second
 * Play that loads hog_example and types the given lines. It also asserts that no output from any
 * of these tests contains "Exception". Object states are read back from "show" lines and matched
 * against positions, sprites and texts.
 */
using System.Collections.Generic;
using Xunit;

namespace Game.Tests
{
    public class HiddenObjectTests
    {
        /// <summary>A first start that creates "Anna", then a second that opens the example scene and types the given lines.</summary>
        static string InExample(params string[] lines)
        {
            GameRun run = GameRun.WithNewPlayer();
            var all = new List<string> { "wait 5", "load hog_example", "wait 5" };
            all.AddRange(lines);
            string output = run.Play(all.ToArray());
            // This check is shared by every test that goes through InExample.
            Assert.DoesNotContain("Exception", output);
            return output;
        }

        [Fact]
        public void AFoundItemFliesToItsLabelWhichIsCrossedOutAndTheLastEndsTheSearch()
        {
            // The cup and the key leave one item unfound, so the found message stays hidden; the
            // book is the last item and ends the search.
            string output = InExample("click hog_cup", "wait 2", "show particle_hog_cupOnHogTable", "show hog_cup", "show cross_text_classic_hog(Clone)",
                "click hog_key", "wait 2", "show bg_msg_found", "click hog_book", "wait 3", "show hog_bg_table", "show bg_msg_found", "show hog_found_item");
            // The particle's x and y of (-2.3, -2.7) match the crossed-out label's position below,
            // which is where the flight ends.
            Assert.Contains("particle_hog_cupOnHogTable: active=True position=(-2.3, -2.7, -1.0)", output);
            Assert.Contains("hog_cup: active=False", output);
            Assert.Contains("cross_text_classic_hog(Clone): active=True position=(-2.3, -2.7,", output);
            // After two of the three finds, the found message is still inactive.
            Assert.Contains("bg_msg_found: active=False", output);
            Assert.Contains("hog_bg_table: active=True position=(0.0, -6.0, 1.0)", output);
            Assert.Contains("bg_msg_found: active=True", output);
            Assert.Contains("hog_found_item: active=True position=(0.0, 0.0, -1.0)", output);
        }

        [Fact]
        public void AClickBesideEveryItemFindsNothing()
        {
            // Each click lands about one unit beside an item: (-4, 1) beside the cup at (-3, 1),
            // (1.2, 2) beside the key at (0, 2), and (4.2, 0.5) beside the book at (3, 0.5).
            string output = InExample("click -4 1", "wait 1", "click 1.2 2", "wait 1", "click 4.2 0.5", "wait 2",
                "show hog_cup", "show hog_key", "show hog_book", "show cross_text_classic_hog(Clone)");
            Assert.Contains("hog_cup: active=True position=(-3.0, 1.0, 0.0)", output);
            Assert.Contains("hog_key: active=True position=(0.0, 2.0, 0.0)", output);
            Assert.Contains("hog_book: active=True position=(3.0, 0.5, 0.0)", output);
            // No crossed-out label was created at all, so the object is reported as not found
            // rather than inactive.
            Assert.Contains("cross_text_classic_hog(Clone): not found", output);
        }

        [Fact]
        public void HelpPointsAtAnItemNotFoundYetThenRecharges()
        {
            // The cup is found first, so help may only point at the key or the book.
            string output = InExample("click hog_cup", "wait 2", "click btn_help", "wait 1", "show help_point_main1", "show help_shift_overlay",
                "click btn_help", "wait 6", "show help_shift_overlay", "show help_point_main1", "click btn_help", "wait 1");
            // The alternatives are the key's (0, 2) and the book's (3, 0.5), each shown at z -3.
            Assert.Matches("help_point_main1: active=True position=\\((0\\.0, 2\\.0|3\\.0, 0\\.5), -3\\.0\\)", output);
            Assert.Contains("help_shift_overlay: active=True position=(5.9, -3.6, -1.0) scale=(1.0, 1.0, 1.0) sprite=help_shift_overlay alpha=1", output);
            // Same overlay position as above, but after the second click and six seconds it is
            // reported hidden instead of at alpha=1.
            Assert.Contains("help_shift_overlay: active=True position=(5.9, -3.6, -1.0) scale=(1.0, 1.0, 1.0) sprite=help_shift_overlay (hidden)", output);
            // The marker hides after its animation.
            Assert.Contains("help_point_main1: active=False", output);
            // Exactly one of the three clicks on btn_help finds nothing to click.
            Assert.Single(System.Text.RegularExpressions.Regex.Matches(output, "nothing to click: btn_help"));
        }

        [Fact]
        public void TheDialogShowsItsPhrasesFromDialogsXmlAClickGoesToTheNextAndTheLastCloses()
        {
            // A click at (0, -1) moves the dialog to its next phrase; the second click is on the
            // last phrase and closes it.
            string output = InExample("show dlg_text_string_0", "click 0 -1", "wait 1", "show dlg_text_string_0", "click 0 -1", "wait 2", "show bg_dialog_frame");
            Assert.Contains("dlg_text_string_0: active=True position=(-1.5, 0.8, 45.0) scale=(1.0, 1.0, 1.0) text=\"Three things are hidden in this room.\"", output);
            Assert.Contains("dlg_text_string_0: active=True position=(-1.5, 0.8, 45.0) scale=(1.0, 1.0, 1.0) text=\"Find them all; the help button shows one.\"", output);
            // After the last phrase, the frame object no longer exists; it is not merely inactive.
            Assert.Contains("bg_dialog_frame: not found", output);
        }
    }
}
