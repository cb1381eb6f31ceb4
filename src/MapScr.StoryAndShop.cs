using Mod.CandyEvent;

/// <summary>
/// The story (trigger chains and cut-scenes), the gift, the item screen and the shop.
/// </summary>
public partial class MapScr : MyScreen
{
    // One trigger chain a map. Activation types: 1 the player passes x para1; 2 at once; 4 the
    // player leaves the screen on the right; 5 the pig is dead; 6 the player stands on row para2
    // just left of x para1; 7 the sea boss has sunk; 8 the TN boss's HP is under 10; 9 the sumo
    // boss is dead. Each chain begins with an at-once step, since initialize() runs the first
    // step before start() places the player.
    public static bool trigger;
    public static int currentTrigger, triggerStep;
    public static int[][] triggerActivateTypes = { new int[] { 2, 1, 4 }, new int[] { 2, 6, 5 }, new int[] { 2, 7 }, new int[] { 2, 1, 2, 8, 2, 4 }, new int[] { 2, 9 } };
    public static int[][] triggerPara1s = { new int[] { 0, 240, 0 }, new int[] { 0, 400, 0 }, new int[] { 0, 0 }, new int[] { 0, 160, 0, 0, 0, 0 }, new int[] { 0, 0 } };
    public static int[][] triggerPara2s = { new int[] { 0, 0, 0 }, new int[] { 0, 192, 0 }, new int[] { 0, 0 }, new int[] { 0, 0, 0, 0, 0, 0 }, new int[] { 0, 0 } };
    public static int[][] triggerCSs = { new int[] { 0, 1, 2 }, new int[] { 3, 4, 5 }, new int[] { 6, 7 }, new int[] { 15, 8, 9, 10, 11, 12 }, new int[] { 13, 14 } };

    // Cut-scenes: { caption (CText.csTexts), dialogue (CText.CSDLG), goal shown after it
    // (CText.doEndDlgForChar), action, its parameter }; -1 for none.
    private const int CS_NONE = 0, CS_LOAD = 1, CS_SHOW = 2, CS_LOCK = 3, CS_RUN = 4, CS_END = 5;
    private const int PIG = 0, SEA = 1, SUMO = 2, TN = 3;
    public static readonly int[][] CS_DATA = {
        new int[] { 0, 3, 8, CS_NONE, 0 },
        new int[] { 2, 1, -1, CS_NONE, 0 },
        new int[] { 1, -1, -1, CS_LOAD, 1 },
        new int[] { -1, 0, -1, CS_NONE, 0 },
        new int[] { -1, 2, -1, CS_SHOW, PIG },
        new int[] { -1, 4, 10, CS_LOAD, 2 },
        new int[] { -1, 10, -1, CS_SHOW, SEA },
        new int[] { -1, 11, 14, CS_LOAD, 3 },
        new int[] { -1, 12, -1, CS_SHOW, TN },
        new int[] { -1, 13, -1, CS_NONE, 0 },
        new int[] { -1, 14, -1, CS_LOCK, 1 },
        new int[] { -1, -1, -1, CS_RUN, 2000 },
        new int[] { 4, -1, -1, CS_LOAD, 4 },
        new int[] { -1, 15, -1, CS_SHOW, SUMO },
        new int[] { -1, 17, -1, CS_END, 0 },
        new int[] { -1, -1, -1, CS_NONE, 0 } };
    public const int CS_CAPTION_TIME = 60;
    public static int currentCS, csTime;
    public static bool cutScreen, showDlg, csWait;
    public static int currentDlgStep, nStepToShow;
    public static bool showNotify;
    public static int notifyState;
    public static string notifyText;

    // Item screen and shop.
    public static int xShopItem, yShopItem, wShopItem, hShopItem, wButton = 62, hButton = 17;
    public static int[] isitemCount;
    public static int[] isitemRestore = { 30, 60, 100, 20, 40, 60 };
    public static int[] isborderColor = { 0xffffff, 0xffff80, 0xffff00, 0xff8000 };
    public static int isborderIndex = -1, isselected;
    public static bool isKeyItemScr, isKeyBuyScr, isCloseShopItem, isRestore;
    public static int indexItemScrOK, indexItemScrClose, indexShopItemOk, indexShopItemClose, indexRestore;
    public static int bsselectedRow, bsselected;
    public static readonly int[][] BS_PRICE = { new int[] { 50, 100, 180, 50, 100, 180 }, new int[] { 300, 800, 1500, 2500, 1000 } };

    /// <summary>Starts the story's chain of the given map there.</summary>
    public static void loadMap(int map)
    {
        currentMap = currentTrigger = map;
        triggerStep = 0;
        trigger = true;
        clevel = map + 1;
        showDlg = cutScreen = csWait = false;
        initialize();
    }

    /// <summary>A cut-scene shows its caption for a while, then its dialogue, if it has them.</summary>
    public static void startCS(int cs)
    {
        currentCS = cs;
        csTime = 0;
        cutScreen = CS_DATA[cs][0] >= 0 || CS_DATA[cs][1] < 0;
        if (!cutScreen)
            openDlg();
    }

    private static void openDlg()
    {
        showDlg = csWait = true;
        currentDlgStep = 0;
        nStepToShow = CText.CSDLG[CS_DATA[currentCS][1]].Length;
    }

    private static void updateCS()
    {
        if (++csTime < CS_CAPTION_TIME)
            return;
        cutScreen = false;
        if (CS_DATA[currentCS][1] >= 0)
            openDlg();
        else
            doEndDlgForChar();
    }

    public static void nextDlgStep()
    {
        currentDlgStep++;
    }

    /// <summary>Ends the cut-scene: shows its goal, if any, as a notice, then does its action.</summary>
    public static void doEndDlgForChar()
    {
        int[] cs = CS_DATA[currentCS];
        if (cs[2] >= 0)
            notify(CText.doEndDlgForChar[cs[2]]);
        switch (cs[3])
        {
            case CS_LOAD:
                loadMap(cs[4]);
                break;
            case CS_SHOW:
                showBoss(cs[4]);
                break;
            case CS_LOCK:
                lockTn = cs[4] == 1;
                break;
            case CS_RUN:
                mtSCRun = true;
                mtSCRunX = cs[4];
                mtAct[0] = 0;
                break;
            case CS_END:
                trigger = false;
                currentTrigger = 10;
                showMessage(CText.WIN);
                break;
        }
    }

    private static void showBoss(int boss)
    {
        switch (boss)
        {
            case PIG:
                isPigBozz = true;
                pigBozzAct = 1;
                break;
            case SEA:
                isSeaBozz = true;
                sbact = 2;
                break;
            case SUMO:
                isSumoBozz = true;
                smbact = 1;
                break;
            case TN:
                isTnBozz = true;
                mtAct[0] = 1;
                break;
        }
    }

    private static void notify(string text)
    {
        notifyText = text;
        showNotify = true;
        notifyState = 0;
    }

    public static long timeGift
    {
        get { return CandyGift.timeGift; }
    }

    public static void openGift()
    {
        if (!inGame())
            return;
        int gold = CandyGift.openGift();
        cgold += gold;
        notify(CText.moneyGift + gold + " " + CText.gold);
    }

    public static void loadItemScr()
    {
        scr = 8;
        GameCanvas.currentPopup = null;
        isselected = 0;
        freeItemScr();
    }

    public static void freeItemScr()
    {
        isKeyItemScr = false;
        indexItemScrOK = indexItemScrClose = 0;
        isborderIndex = -1;
    }

    /// <summary>Back from the item screen to the pause popup.</summary>
    public static void startMenuLeft()
    {
        scr = 1;
        loadPauseScr();
    }

    public static void loadBuyScr()
    {
        scr = 9;
        GameCanvas.currentPopup = null;
        bsselectedRow = bsselected = 0;
        freeBuyScr();
    }

    public static void freeBuyScr()
    {
        isKeyBuyScr = isCloseShopItem = false;
        indexShopItemOk = indexShopItemClose = indexRestore = 0;
    }

    /// <summary>Buys the selected item with gold: row 0 potions, row 1 weapons and the gold bonus.</summary>
    public static void doClickShopItem()
    {
        if (bsselectedRow == 1 && bsselected < WEAPON_DAM.Length)
        {
            if (cweapon >= bsselected)
            {
                showMessage(CText.updateBuyScr[0]);
                return;
            }
            if (clevel < WEAPON_LEVEL[bsselected])
            {
                showMessage(CText.updateBuyScr[1] + WEAPON_LEVEL[bsselected] + CText.updateBuyScr[2]);
                return;
            }
        }
        int price = BS_PRICE[bsselectedRow][bsselected];
        if (cgold < price)
        {
            showMessage(CText.setMessage[6]);
            return;
        }
        cgold -= price;
        grantItem(bsselectedRow, bsselected, 1);
        showMessage(CText.setMessage[9]);
    }

    private static void grantItem(int row, int index, int count)
    {
        if (row == 0)
            isitemCount[index] += count;
        else if (index < WEAPON_DAM.Length)
            cweapon = index;
        else
            goldX2 = true;
    }

    /// <summary>Buys the selected item with real money through the store.</summary>
    public static void doClickShopItemReal()
    {
        WaitingDlg.gI().start();
        UM_InAppPurchaseManager.Client.OnServiceConnected += OnBillingConnectBuy;
        UM_InAppPurchaseManager.Client.Connect();
    }

    private static void OnBillingConnectBuy(UM_BillingConnectionResult result)
    {
        UM_InAppPurchaseManager.Client.OnServiceConnected -= OnBillingConnectBuy;
        if (!result.isSuccess)
        {
            WaitingDlg.gI().close();
            showMessage(CText.khongDuTien);
            return;
        }
        UM_InAppPurchaseManager.Client.OnPurchaseFinished -= OnPurchaseFlowFinishedAction1;
        UM_InAppPurchaseManager.Client.OnPurchaseFinished += OnPurchaseFlowFinishedAction1;
        UM_InAppPurchaseManager.Client.Purchase("item_" + bsselectedRow + "_" + bsselected);
    }

    /// <summary>Grants what the item's real price says: row 0 the count of potions after the "/".</summary>
    private static void OnPurchaseFlowFinishedAction1(UM_PurchaseResult result)
    {
        if (!isRestore)
            UM_InAppPurchaseManager.Client.OnPurchaseFinished -= OnPurchaseFlowFinishedAction1;
        WaitingDlg.gI().close();
        if (!result.isSuccess)
        {
            showMessage(CText.khongDuTien);
            return;
        }
        string[] id = result.product.Split('_');
        int row = int.Parse(id[1]), index = int.Parse(id[2]);
        if (row == 0)
        {
            int count = int.Parse(CText.realPrice[0][index].Split('/')[1].Trim().Split(' ')[0]);
            grantItem(0, index, count);
            showMessage(CText.inappSuccessItemHP + count + " " + CText.isitemName[index]);
            return;
        }
        grantItem(row, index, 1);
        showMessage(index < WEAPON_DAM.Length ? CText.inappSuccessItem[0] : CText.inappSuccessX2[0] + " " + CText.inappSuccessX2[1]);
    }
}
