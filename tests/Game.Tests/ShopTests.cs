/*
 * Tests the pause menu's item and buy screens by tapping computed points. FromPause opens a new
 * game's pause popup on a given row, and Slot and the button helpers turn MapScr's shop rectangle
 * into tap points. Each test checks counts, gold, hit points, the screen number and the messages
 * shown. Tests that pay with real money set the purchase client to paid inside try/finally,
 * because that setting is static and would otherwise carry into later tests.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
    /// <summary>
    /// Slots are 26 pixels apart, starting 78 left of the shop's centre, and +13 aims at a slot's
    /// middle: slot 2 lands at centre - 13.
    /// </summary>
    static int Slot(int k) { return MapScr.xShopItem + MapScr.wShopItem / 2 - 78 + 26 * k + 13; }
    static int ButtonY() { return MapScr.yShopItem + MapScr.hShopItem + 10; }
    /// <summary>
    /// The two buttons sit 36 pixels on either side of the centre, 10 pixels below the shop.
    /// </summary>
    static int LeftButton() { return MapScr.xShopItem + MapScr.wShopItem / 2 - 36; }
    static int RightButton() { return MapScr.xShopItem + MapScr.wShopItem / 2 + 36; }

    /// <summary>A new game, paused, with the pause popup's row picked.</summary>
    static void FromPause(int row)
    {
        Play.NewGame();
        Play.SkipStory();
        MapScr.njCount = 0;
        MapScr.trigger = false;
        Play.Key(KeyCode.Escape);
        for (int i = 0; i < row; i++)
            Play.Key(KeyCode.DownArrow);
        Play.Key(KeyCode.Space);
    }

    [Fact]
    public void UsingAPotionRaisesHPToAtMostTheMaximumAndLowersItsCount()
    {
        FromPause(0);
        Assert.Equal(8, MapScr.scr);
        MapScr.cHP = 50;
        Play.Tap(Slot(0), MapScr.yShopItem + 33);
        // Each tap uses one potion: the first adds isitemRestore[0] to 50, the second is clamped
        // to cmaxHP, and a tap with none left leaves HP at 50.
        Play.Tap(LeftButton(), ButtonY());
        Assert.Equal(50 + MapScr.isitemRestore[0], MapScr.cHP);
        Assert.Equal(1, MapScr.isitemCount[0]);
        Play.Tap(LeftButton(), ButtonY());
        Assert.Equal(MapScr.cmaxHP, MapScr.cHP);
        Assert.Equal(0, MapScr.isitemCount[0]);
        MapScr.cHP = 50;
        Play.Tap(LeftButton(), ButtonY());
        Assert.Equal(50, MapScr.cHP);
        MapScr.cMP = 0;
        Play.Tap(Slot(3), MapScr.yShopItem + 33);
        Play.Tap(LeftButton(), ButtonY());
        Assert.Equal(MapScr.isitemRestore[3], MapScr.cMP);
        Play.Tap(RightButton(), ButtonY());
        Assert.Equal(5, MapScr.scr);
        Assert.NotNull(GameCanvas.currentPopup);
    }

    [Fact]
    public void BuyingWithGoldAddsTheItemOrSaysWhatIsMissing()
    {
        FromPause(1);
        Assert.Equal(9, MapScr.scr);
        int gold = MapScr.cgold, count = MapScr.isitemCount[2];
        Play.Tap(Slot(2), MapScr.yShopItem + 33);
        Play.Tap(LeftButton(), ButtonY());
        Assert.Equal(gold - MapScr.BS_PRICE[0][2], MapScr.cgold);
        Assert.Equal(count + 1, MapScr.isitemCount[2]);
        Assert.Equal(7, MapScr.scr);
        Assert.True(Play.Shown(CText.setMessage[9]));
        Play.Tap(200, 120);
        // The tap dismisses the message; Escape, Down and Space then reopen the buy screen from
        // the pause popup.
        Play.Key(KeyCode.Escape);
        Play.Key(KeyCode.DownArrow);
        Play.Key(KeyCode.Space);
        // 10 gold is expected to be too little for slot 0, so gold stays the same and message 6 is
        // shown.
        MapScr.cgold = 10;
        Play.Tap(Slot(0), MapScr.yShopItem + 33);
        Play.Tap(LeftButton(), ButtonY());
        Assert.Equal(10, MapScr.cgold);
        Assert.True(Play.Shown(CText.setMessage[6]));
    }

    [Fact]
    public void WeaponRules()
    {
        FromPause(1);
        // doClickShopItem acts on bsselectedRow and bsselected directly, with no tap; on row 1,
        // item 0 sets cweapon, and a second click on it shows updateBuyScr[0].
        MapScr.bsselectedRow = 1;
        MapScr.bsselected = 1;
        MapScr.doClickShopItem();
        Assert.True(Play.Shown(CText.updateBuyScr[1] + 2));
        MapScr.bsselected = 0;
        MapScr.doClickShopItem();
        Assert.Equal(0, MapScr.cweapon);
        Assert.Equal(MapScr.WEAPON_DAM[0], MapScr.charDamage());
        MapScr.doClickShopItem();
        Assert.True(Play.Shown(CText.updateBuyScr[0]));
        MapScr.cgold = 5000;
        MapScr.bsselected = 4;
        MapScr.doClickShopItem();
        Assert.True(MapScr.goldX2);
    }

    [Fact]
    public void RealMoneyFailsUnpaidAndGrantsWhatTheRealPriceSaysWhenPaid()
    {
        FromPause(1);
        int count = MapScr.isitemCount[0];
        Play.Tap(RightButton(), ButtonY());
        Assert.True(WaitingDlg.gI().isShow);
        // The store answers within 3 frames; while unpaid, no items are added and khongDuTien is
        // shown on screen 7.
        Play.Frames(3);
        Assert.False(WaitingDlg.gI().isShow);
        Assert.Equal(7, MapScr.scr);
        Assert.Equal(count, MapScr.isitemCount[0]);
        Assert.True(Play.Shown(CText.khongDuTien));
        UM_InAppPurchaseManager.Client.SetPaid(true);
        try
        {
            // loadBuyScr goes back from screen 7 to the buy screen before the paid tap, which adds
            // 80 of item 0.
            MapScr.loadBuyScr();
            Play.Tap(RightButton(), ButtonY());
            Play.Frames(3);
        }
        finally
        {
            UM_InAppPurchaseManager.Client.SetPaid(false);
        }
        Assert.Equal(count + 80, MapScr.isitemCount[0]);
        Assert.Equal(7, MapScr.scr);
    }

    [Fact]
    public void RestoreTapShowsTheWaitingDialogUntilTheStoreAnswers()
    {
        FromPause(1);
        int x = MapScr.xShopItem + MapScr.wShopItem - 14, y = MapScr.yShopItem + MapScr.hShopItem - 14;
        Play.Touch(x, y);
        Play.Frames(1);
        // While the point 14 pixels inside the shop's bottom-right corner is held, indexRestore is
        // 1; the restore starts only on release.
        Assert.Equal(1, MapScr.indexRestore);
        Play.Untouch();
        Assert.True(WaitingDlg.gI().isShow);
        Assert.True(MapScr.isRestore);
        Play.Frames(3);
        Assert.False(WaitingDlg.gI().isShow);
        Assert.False(MapScr.isRestore);
        Assert.Equal(9, MapScr.scr);
    }

    [Fact]
    public void EachPurchaseAndEachRestoredItemIsGrantedOnce()
    {
        FromPause(1);
        int x = MapScr.xShopItem + MapScr.wShopItem - 14, y = MapScr.yShopItem + MapScr.hShopItem - 14;
        int[] before = (int[])MapScr.isitemCount.Clone();
        UM_InAppPurchaseManager.Client.SetPaid(true);
        try
        {
            // Two restores before any purchase add nothing to items 1 and 4, as the +40 and +50
            // checks after buying show. The restore after the purchases adds each of them once
            // more, to +80 and +100.
            Play.Tap(x, y);
            Play.Frames(3);
            Play.Tap(x, y);
            Play.Frames(3);
            foreach (int k in new[] { 1, 4 })
            {
                MapScr.loadBuyScr();
                Play.Tap(Slot(k), MapScr.yShopItem + 33);
                Play.Tap(RightButton(), ButtonY());
                Play.Frames(3);
            }
            Assert.Equal(before[1] + 40, MapScr.isitemCount[1]);
            Assert.Equal(before[4] + 50, MapScr.isitemCount[4]);
            MapScr.loadBuyScr();
            Play.Tap(x, y);
            Play.Frames(3);
        }
        finally
        {
            UM_InAppPurchaseManager.Client.SetPaid(false);
        }
        Assert.Equal(before[1] + 80, MapScr.isitemCount[1]);
        Assert.Equal(before[4] + 100, MapScr.isitemCount[4]);
    }

    [Fact]
    public void TapOutsideClosesTheShop()
    {
        FromPause(1);
        Play.Tap(MapScr.xShopItem + 60, MapScr.yShopItem + 90);
        Assert.Equal(9, MapScr.scr);
        Play.Tap(30, 120);
        Assert.Equal(1, MapScr.scr);
    }
}
