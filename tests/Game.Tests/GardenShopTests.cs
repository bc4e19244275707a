/*
 * Drives the garden shop through scripted input lines sent to GameRun.Play, then checks the
 * printed object states and the XML text that Save returns. Every test starts from OpenItem1,
 * which loads the shop and clicks garden_item_1, and Then appends further lines to it. The tests
 * cover buying after the confirmation, the bought state on a later Play of the same run, a player
 * too poor to buy, and cancelling.
 */
using System.Linq;
using Xunit;

namespace Game.Tests
{
    public class GardenShopTests
    {
        /// <summary>
        /// The click on garden_item_1 opens the confirmation dialog when the player can pay, and no
        /// dialog when money is short.
        /// </summary>
        static readonly string[] OpenItem1 = { "wait 5", "load shop", "wait 2", "click garden_item_1", "wait 1" };

        /// <summary>
        /// Concat and ToArray build a new array, so the shared OpenItem1 is never changed by any
        /// test.
        /// </summary>
        static string[] Then(params string[] more) { return OpenItem1.Concat(more).ToArray(); }

        [Fact]
        public void ABuyAfterConfirmTakesThePriceAndKeepsTheItemInTheSave()
        {
            GameRun run = ShopTests.PlayerWithMoney(300);
            // The player starts with 300, and the item's price is 100 (see the info table test),
            // so 200 should remain.
            string output = run.Play(Then("click btn_shop_ask_buy_yes", "wait 2", "show value_total_money", "show garden_item_1"));
            Assert.Contains("value_total_money: active=True position=(-3.5, 3.5, 0.0) scale=(1.0, 1.0, 1.0) text=\"200\"", output);
            Assert.Contains("sprite=garden_item_1_color", output);
            string save = run.Save();
            Assert.Contains("<totalMoney>200</totalMoney>", save);
            // Exactly one Cell element must be inside BoughtItems, and its value may be a negative
            // integer.
            Assert.Matches("<BoughtItems>\\s*<Cell>-?\\d+</Cell>\\s*</BoughtItems>", save);
            Assert.DoesNotContain("Exception", output);
        }

        [Fact]
        public void AnItemBoughtInOneRunShowsBoughtAtTheNextStartAndOpensNoDialog()
        {
            GameRun run = ShopTests.PlayerWithMoney(300);
            // The first Play's output is discarded; the next Play on the same run starts again
            // from that save.
            run.Play(Then("click btn_shop_ask_buy_yes", "wait 2"));
            // OpenItem1 clicks the item a second time, which must not open the dialog again.
            string output = run.Play(Then("show garden_shop_control/garden_item_1/flowers", "show confirm_buy_dialog", "show value_total_money"));
            Assert.Contains("flowers: active=True", output);
            Assert.Contains("confirm_buy_dialog: active=False", output);
            // The money is still 200, so the second click did not charge again.
            Assert.Contains("text=\"200\"", output);
            string save = run.Save();
            Assert.Contains("<totalMoney>200</totalMoney>", save);
            Assert.Matches("<BoughtItems>\\s*<Cell>-?\\d+</Cell>\\s*</BoughtItems>", save);
        }

        [Fact]
        public void HoveringFillsTheInfoTableAndTooLittleMoneyOpensNoDialog()
        {
            var run = new GameRun();
            string output = run.Play(GameRun.AfterNewPlayer(Then("show title", "show price", "show buy_access", "show confirm_buy_dialog")));
            Assert.Contains("title: active=True position=(4.0, 1.0, 5.0) scale=(1.0, 1.0, 1.0) text=\"Garden item 1\"", output);
            Assert.Contains("price: active=True position=(4.0, 1.0, 5.0) scale=(1.0, 1.0, 1.0) text=\"100\"", output);
            // The can-not-buy sprite is how the shortage of money shows.
            Assert.Contains("sprite=sprite_CanNotBuy", output);
            Assert.Contains("confirm_buy_dialog: active=False", output);
            Assert.Contains("<BoughtItems />", run.Save());
        }

        [Fact]
        public void CancelBuysNothing()
        {
            GameRun run = ShopTests.PlayerWithMoney(300);
            string output = run.Play(Then("show confirm_buy_dialog", "click btn_shop_ask_buy_no", "wait 1", "show confirm_buy_dialog"));
            int open = output.IndexOf("confirm_buy_dialog: active=True");
            // open > 0 requires the dialog to have been open first, and the later search from open
            // requires it to close after that.
            Assert.True(open > 0 && output.IndexOf("confirm_buy_dialog: active=False", open) > open);
            string save = run.Save();
            Assert.Contains("<totalMoney>300</totalMoney>", save);
            Assert.Contains("<BoughtItems />", save);
        }
    }
}
