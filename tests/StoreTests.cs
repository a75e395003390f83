/*
 * Drives the weapon store through Play.Do commands and checks its text screen and scene objects:
 * prices, sprites and equipped marks on two pages, each gun's stats card, the two-click buy,
 * equipping, and the coin offer when a gun costs too much. A Voltron reloaded from the same folder
 * confirms that the purchase was saved. Swapping Store.Current for a subclass whose Buy reports
 * success checks the paid coin offer.
 */
using System;
using Billing;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The store, from the main menu of a returning player, driven by the buttons' methods.
public class StoreTests
{
    // Gun 1 owned, gun 0 equipped, 750 coins: browse, open a card, buy gun 2, equip gun 1, play a match with it.
    [Fact]
    public void StoreShowsBuysAndEquipsGuns()
    {
        // Gun 1 is bought and gun 0 equipped; the card later reports 750 coins, exactly gun 2's
        // price.
        Play game = new Play(v => { v.TutorialDone(); v.MoneyTiem(1250); v.G_1_Buy(); v.Gun_Setter(0); });
        string screen = game.Do("wait 3", "click MotherBoard.Weapons", "wait 1", "show");
        // Owned guns 0 and 1 show a plus in place of a price.
        Assert.Contains("Price0:  +\n", screen);
        Assert.Contains("Price1:  +\n", screen);
        Assert.Contains("Price2: 750\n", screen);
        Assert.Contains("Price3: 800\n", screen);
        Assert.Equal("g_3_Image", Cell("Images/Row1/Cell3/Img3").GetComponent<Image>().sprite.name);
        // Only cell 0 is marked, since gun 0 is the equipped one.
        Assert.Equal(new[] { true, false, false, false }, Marks());
        // Nextto moves to the second page, whose first cell holds gun 4, so no cell there carries
        // the equipped mark.
        screen = game.Do("click MotherBoard.Nextto", "wait 1", "show");
        Assert.Contains("Price0: 1000\n", screen);
        Assert.Contains("Price3: 2000\n", screen);
        Assert.Equal("g_4_Image", Cell("Images/Row0/Cell0/Img0").GetComponent<Image>().sprite.name);
        Assert.Equal(new[] { false, false, false, false }, Marks());
        Assert.Contains("Damage/Amount: 32\n", game.Do("click MotherBoard.Weapon_C0", "show"));   // gun 4's card
        game.Do("click MotherBoard.Back_Weapon", "wait 1");
        Assert.False(Scene.Find("MotherBoard/StatsIn").activeSelf);
        Assert.True(Cell("StoreBack").activeSelf);

        // Backoo returns to the first page before gun 2's card is opened.
        screen = game.Do("click MotherBoard.Backoo", "click MotherBoard.Weapon_C2", "wait 1", "show");
        Assert.Contains("Damage/Amount: 26\n", screen);
        Assert.Contains("Rate/Amount: 0.1\n", screen);
        Assert.Contains("Kills/Amount: 0\n", screen);
        Assert.Contains("Deaths/Amount: 0\n", screen);
        Assert.Contains("EquipButton: WEQ", screen);
        // The first Equip_Weapon click on an unowned gun turns the card's rows into price, coins
        // and what would be left: 750 minus 750 is 0.
        screen = game.Do("click MotherBoard.Equip_Weapon", "show");
        Assert.Contains("Damage/Amount: 750\n", screen);    // price
        Assert.Contains("Rate/Amount: 750\n", screen);      // coins
        Assert.Contains("Deaths/Amount: 0\n", screen);      // left after buying
        // The second click buys: the price cell turns to a plus, coins drop to 0 and the mark
        // moves to cell 2.
        screen = game.Do("click MotherBoard.Equip_Weapon", "wait 1", "show");
        Assert.Contains("Speaker/Box/MainText: Congragun", screen);
        Assert.Contains("Price2:  +\n", screen);
        Assert.Equal(0, Voltron.cyber.FeatherDuster());
        Assert.Equal(new[] { false, false, true, false }, Marks());

        game.Do("click MotherBoard.Speaker_Yes", "wait 1", "click MotherBoard.Weapon_C1", "wait 1", "click MotherBoard.Equip_Weapon", "wait 1");
        Assert.Equal(1, Voltron.cyber.Get_Gunner());
        Assert.False(Scene.Find("MotherBoard/StatsIn").activeSelf);
        Assert.DoesNotContain("Speaker", screen = game.Do("click MotherBoard.Back_Menu", "wait 1", "show"));
        Assert.DoesNotContain("Store/", screen);
        game.Do("click MotherBoard.System_On", "wait 2");
        foreach (var (part, mesh) in new[] { ("Bullet1", "g_1_bullet"), ("Body/Gun", "g_1_b"), ("Body/Gun/Tip", "g_1_bullet_tip") })
            Assert.Equal(mesh, Scene.Find("Trainer/Droid/" + part).GetComponent<MeshFilter>().mesh.name);

        // A new Voltron loaded from the same folder proves that the purchase and the spent coins
        // were saved.
        Voltron saved = Play.LoneVoltron();
        Assert.True(saved.G2_UI_Opened());
        Assert.Equal(0, saved.FeatherDuster());
    }

    // The unaffordable branch: the price and the shortfall, then "CBroke" and the coin offer, which the billing
    // stand-in answers unpaid (no coins) and a paying store answers with 250 coins; the gun stays unbought.
    [Fact]
    public void TooFewCoinsOffersCoinsThroughThePurchaser()
    {
        Play game = new Play(v => { v.TutorialDone(); v.MoneyTiem(700); });
        string screen = game.Do("wait 3", "click MotherBoard.Weapons", "wait 1", "click MotherBoard.Weapon_C3",
            "click MotherBoard.Equip_Weapon", "show");
        // 700 coins against gun 3's price of 800 leave a shortfall shown as -100.
        Assert.Contains("Deaths/Amount: -100\n", screen);
        screen = game.Do("click MotherBoard.Equip_Weapon", "wait 1", "show");
        Assert.Contains("Speaker/Box/MainText: CBroke", screen);
        screen = game.Do("click MotherBoard.Speaker_Yes", "wait 1", "show");
        Assert.Contains("Speaker/Box/MainText: IConnectF", screen);
        Assert.Equal(700, Voltron.cyber.FeatherDuster());

        Store.Current = new PaidStore();
        screen = game.Do("click MotherBoard.Speaker_No", "wait 1", "click MotherBoard.Weapon_C3", "click MotherBoard.Equip_Weapon",
            "click MotherBoard.Equip_Weapon", "wait 1", "click MotherBoard.Speaker_Yes", "wait 1", "show");
        Assert.Contains("Speaker/Box/MainText: IConnectW", screen);
        Assert.Contains("url: -", screen);
        // 700 plus 250 from the paying store's coins_250 product.
        Assert.Equal(950, Voltron.cyber.FeatherDuster());
        Assert.False(Voltron.cyber.G3_UI_Opened());
    }

    class PaidStore : Store
    {
        /// <summary>
        /// Succeeds only for the coins_250 product id, so any other purchase reports failure.
        /// </summary>
        public override void Buy(string productId, Action<bool> done) => done(productId == "coins_250");
    }

    static GameObject Cell(string path) => Scene.Find("MotherBoard/Store/" + path);

    static bool[] Marks() => Array.ConvertAll(new[] { "Row0/Cell0/Selected0", "Row0/Cell1/Selected1", "Row1/Cell2/Selected2",
        "Row1/Cell3/Selected3" }, p => Cell("Prices/" + p).activeSelf);
}
