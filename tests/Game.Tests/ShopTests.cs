/*
 * These tests drive the shop's buy flow through scripted GameRun commands and then check the
 * printed object states and the saved XML. Most tests give a new player a known sum with
 * PlayerWithMoney. They then open the first dog's offer with OpenDog1 and add further steps with
 * Then. The checks cover the money taken, the BoughtItems entry written to the save, and when the
 * confirm dialog opens or stays shut.
 */
using System.Collections.Generic;
using Xunit;

namespace Game.Tests
{
    public class ShopTests
    {
        /// <summary>A first start that creates "Anna", then her saved money set to the given sum.</summary>
        internal static GameRun PlayerWithMoney(int money)
        {
            GameRun run = GameRun.WithNewPlayer();
            // string.Replace changes nothing if the save lacks this exact zero-money element, so
            // the sum is only set when a fresh save starts at 0.
            run.EditSave(save => save.Replace("<totalMoney>0</totalMoney>", "<totalMoney>" + money + "</totalMoney>"));
            return run;
        }

        /// <summary>
        /// These steps open the shop from the menu and click the first dog, leaving its confirm
        /// dialog open when the money suffices.
        /// </summary>
        static readonly string[] OpenDog1 = { "wait 5", "click btn_shop_mm", "wait 5", "click dog_1", "wait 1" };

        static string[] Then(string[] first, params string[] more)
        {
            // The steps are copied into a new list, so the shared OpenDog1 array is never changed
            // by one test for the others.
            var all = new List<string>(first);
            all.AddRange(more);
            return all.ToArray();
        }

        [Fact]
        public void ABuyAfterConfirmTakesThePriceAndKeepsTheDogInTheSave()
        {
            GameRun run = PlayerWithMoney(300);
            string output = run.Play(Then(OpenDog1, "click btn_shop_ask_buy_yes", "wait 10", "show value_total_money"));
            // 300 before the purchase and 200 after it means confirming dog 1 takes a price of
            // 100.
            Assert.Contains("value_total_money: active=True position=(-3.5, 3.5, 0.0) scale=(1.0, 1.0, 1.0) text=\"200\"", output);
            string save = run.Save();
            Assert.Contains("<totalMoney>200</totalMoney>", save);
            // Exactly one Cell must be saved, holding two integers joined by an underscore, either
            // of which may be negative.
            Assert.Matches("<BoughtItems>\\s*<Cell>-?\\d+_-?\\d+</Cell>\\s*</BoughtItems>", save);
            Assert.DoesNotContain("Exception", output);
        }

        [Fact]
        public void TooLittleMoneyOpensNoConfirmDialog()
        {
            // The money edit is skipped, so the new player keeps the starting total, which is too
            // little for dog 1.
            var run = new GameRun();
            string output = run.Play(GameRun.AfterNewPlayer(Then(OpenDog1, "show confirm_buy_dialog", "show buy_access")));
            Assert.Contains("confirm_buy_dialog: active=False", output);
            Assert.Contains("sprite=sprite_CanNotBuy", output);
            Assert.Contains("<BoughtItems />", run.Save());
        }

        [Fact]
        public void AClickOnADogRightAfterAnotherAsksForTheDogClicked()
        {
            // Dog 2 is too dear for 300, so its click opens nothing but its hover fills the info table.
            GameRun run = PlayerWithMoney(300);
            string output = run.Play("wait 5", "click btn_shop_mm", "wait 5", "click dog_2", "click dog_1", "wait 1", "show confirm_buy_dialog/item");
            Assert.Contains("item: active=True position=(-2.0, 0.0, -5.0) scale=(1.0, 1.0, 1.0) text=\"Dog 1?\"", output);
        }

        [Fact]
        public void ABoughtDogIsLockedAgainstASecondSale()
        {
            GameRun run = PlayerWithMoney(300);
            // After the purchase the steps return to the first page and click dog 1 again; the
            // money staying at 200 shows the second click took nothing.
            string output = run.Play(Then(OpenDog1, "click btn_shop_ask_buy_yes", "wait 10", "click arrow_to_page1", "wait 3",
                "click dog_1", "wait 1", "show confirm_buy_dialog"));
            Assert.Contains("confirm_buy_dialog: active=False", output);
            Assert.Contains("<totalMoney>200</totalMoney>", run.Save());
        }

        [Fact]
        public void ADogBoughtInOneRunShowsBoughtAtTheNextStartAndRefusesASecondSale()
        {
            GameRun run = PlayerWithMoney(300);
            run.Play(Then(OpenDog1, "click btn_shop_ask_buy_yes", "wait 10"));
            // This second Play on the same run begins a fresh start from the saved state, so the
            // grid marker and the 200 must come from the save.
            string output = run.Play(Then(OpenDog1, "show shop_dog_control/bg_page1/dog_1/grid_opened",
                "show confirm_buy_dialog", "show value_total_money"));
            Assert.Contains("grid_opened: active=True", output);
            Assert.Contains("confirm_buy_dialog: active=False", output);
            Assert.Contains("text=\"200\"", output);
            Assert.Contains("<totalMoney>200</totalMoney>", run.Save());
        }

        [Fact]
        public void WhileTheDialogIsOpenExitWaitsAndCancelBuysNothing()
        {
            GameRun run = PlayerWithMoney(300);
            string output = run.Play(Then(OpenDog1, "click btn_shop_exit", "wait 1", "show confirm_buy_dialog",
                "click btn_shop_ask_buy_no", "wait 1", "show confirm_buy_dialog"));
            int open = output.IndexOf("confirm_buy_dialog: active=True");
            Assert.True(open > 0);
            // The search starts at the open state's position, so the closed state must be printed
            // after it.
            Assert.True(output.IndexOf("confirm_buy_dialog: active=False", open) > open);
            // Clicking exit while the dialog is open must not close the shop.
            Assert.DoesNotContain("closing shop_bandit", output);
            string save = run.Save();
            Assert.Contains("<totalMoney>300</totalMoney>", save);
            Assert.Contains("<BoughtItems />", save);
        }
    }
}
