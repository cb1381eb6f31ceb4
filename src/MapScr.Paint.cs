/// <summary>
/// Painting of each screen. Things without art are filled rectangles of their size, one colour a
/// kind; positions in the world are drawn less the camera (cmx, cmy).
/// </summary>
public partial class MapScr : MyScreen
{
    /// <summary>
    /// Indexed by njType.
    /// </summary>
    private static readonly int[] NJ_COLOR = { 0x406040, 0x604040, 0x404060, 0x606020, 0x208080, 0x802080, 0x803000 };
    private static readonly int[] FLY_COLOR = { 0xff4040, 0xffff40, 0x4080ff, 0xffd700 };
    // Arrow looks by AORIGIN: width, height, colour.
    private static readonly int[][] ARROW_LOOK = { new int[] { 10, 2, 0x603000 }, new int[] { 14, 3, 0xa00000 }, new int[] { 10, 4, 0x00a0a0 }, new int[] { 8, 8, 0xff8000 } };

    private static void fill(mGraphics g, int color, int x, int y, int w, int h)
    {
        g.setColor(color);
        g.fillRect(x, y, w, h);
    }

    /// <summary>
    /// A 4-pixel black bar, then the filled part in proportion, with negative values drawn empty: w
    /// 70, value 45, max 100 fills 31 pixels.
    /// </summary>
    private static void paintBar(mGraphics g, int x, int y, int w, int value, int max, int color)
    {
        fill(g, 0x000000, x, y, w, 4);
        fill(g, color, x, y, w * (value < 0 ? 0 : value) / max, 4);
    }

    private static void paintLines(mGraphics g, string text, int x, int y, int width, int color)
    {
        // Wrap width and font size are scaled by the zoom level; lines are set 13 pixels apart.
        string[] lines = MyFont.splitStrInLine(text, width * mGraphics.zoomLevel, mGraphics.FONT_SIZE * mGraphics.zoomLevel);
        g.setColor(color);
        for (int i = 0; i < lines.Length; i++)
            g.drawString(lines[i], x, y + i * 13, mGraphics.LEFT | mGraphics.TOP);
    }

    public static void paintGameScr(mGraphics g)
    {
        // Sky first; only rows from cmy / TILE down to the screen's bottom edge are visited, and
        // columns likewise.
        fill(g, 0x80b0e0, 0, 0, gsw, gsh);
        for (int r = cmy / TILE; r < tiles.Length && r * TILE < cmy + gsh; r++)
        {
            // Runs of one kind of tile in a row are drawn as one rectangle.
            for (int c = cmx / TILE; c < tiles[r].Length && c * TILE < cmx + gsw;)
            {
                // Tiles 1,1,1,4 give one 48-pixel rectangle, then one of 16; a run also stops at
                // the screen's right edge. Tile 0 draws nothing, so the sky shows through.
                int t = tiles[r][c], run = 1;
                while (c + run < tiles[r].Length && tiles[r][c + run] == t && (c + run) * TILE < cmx + gsw)
                    run++;
                if (t != 0)
                    fill(g, (t & 4) == 4 ? 0x3070c0 : 0x6a4a2a, c * TILE - cmx, r * TILE - cmy, run * TILE, TILE);
                c += run;
            }
        }
        // Type 0 red, others blue, 6 by 8 pixels standing on the point.
        for (int i = 0; i < ptCount; i++)
            if (ptStat[i] != 0)
                fill(g, ptType[i] == 0 ? 0xe03030 : 0x3050e0, ptX[i] - 3 - cmx, ptY[i] - 8 - cmy, 6, 8);
        for (int i = 0; i < njCount; i++)
        {
            // Enemies with njAct 5 are not drawn.
            if (njAct[i] == 5)
                continue;
            // The lower part is one pixel shorter whenever njLF is odd.
            fill(g, NJ_COLOR[njType[i]], njXL[i] - 5 - cmx, njYL[i] - 8 - cmy, 10, 8 - (njLF[i] & 1));
            fill(g, NJ_COLOR[njType[i]], njXB[i] - 6 - cmx, njYB[i] - 14 - cmy, 12, 14);
            if (njShowHP[i] > 0)
                paintBar(g, njXL[i] - 10 - cmx, njYL[i] - 30 - cmy, 20, njHP[i], NJMAXHP[njType[i]], 0xff0000);
        }
        paintBozz(g);
        // Arrows, balls, throwing stars and dust share SLOTS; each pool is checked on its own.
        for (int i = 0; i < SLOTS; i++)
        {
            if (arState[i])
            {
                int[] look = ARROW_LOOK[arOrigin[i]];
                // Centred on its position; the size and colour come from the arOrigin row.
                fill(g, look[2], arX[i] - look[0] / 2 - cmx, arY[i] - look[1] / 2 - cmy, look[0], look[1]);
            }
            if (blState[i])
                fill(g, 0x303030, blX[i] - 3 - cmx, blY[i] - 3 - cmy, 6, 6);
            if (fiState[i])
                fill(g, fiChar[i] ? 0xe0e0e0 : 0x505050, fiX[i] - 2 - cmx, fiY[i] - 2 - cmy, 5, 5);
            if (dustState[i] != 0)
                fill(g, 0xa09080, dustX[i] - 2 - cmx, dustY[i] - 4 - cmy, 4, 4);
        }
        for (int i = 0; i < 2; i++)
        {
            // The white splash shrinks with its frame: splashF 2 gives height 12, moved down 4.
            if (splashState[i] != -1)
                fill(g, 0xffffff, splashX[i] - 6 - cmx, splashY[i] - 10 + splashF[i] * 2 - cmy, 12, 20 - splashF[i] * 4);
            // The water splash widens with its frame: wsF 1 gives width 12, moved left by 2 more.
            if (wsState[i] != -1)
                fill(g, 0xc0e0ff, wsX[i] - 4 - wsF[i] * 2 - cmx, wsY[i] - 6 - wsF[i] * 2 - cmy, 8 + wsF[i] * 4, 6);
        }
        // Drawn after projectiles and effects and before fly texts and HUD, so those lie over it.
        paintChar(g);
        for (int i = 0; i < SLOTS; i++)
        {
            if (flyState[i] != 0)
            {
                g.setColor(FLY_COLOR[flyColor[i]]);
                g.drawString(flyText[i], flyX[i] - cmx, flyY[i] - cmy, mGraphics.HCENTER | mGraphics.BOTTOM);
            }
        }
        paintHud(g);
        if (showDlg)
        {
            fill(g, 0x000000, 0, gsh - 56, gsw, 56);
            // CS_DATA[currentCS][1] picks the dialogue set, and currentDlgStep the line in it.
            paintLines(g, CText.CSDLG[CS_DATA[currentCS][1]][currentDlgStep], 8, gsh - 52, gsw - 16, 0xffffff);
            g.setColor(0xffff00);
            g.drawString(CText.TIEPTUC, gsw - 6, gsh - 2, mGraphics.RIGHT | mGraphics.BOTTOM);
        }
        if (showNotify)
        {
            fill(g, 0x000000, 0, 40, gsw, 16);
            g.setColor(0xffff80);
            g.drawString(notifyText, gsw / 2, 42, mGraphics.HCENTER | mGraphics.TOP);
        }
        // A caption shows only when the cut-scene's first entry is not negative.
        if (cutScreen && CS_DATA[currentCS][0] >= 0)
        {
            fill(g, 0x000000, 0, gsh / 2 - 14, gsw, 28);
            g.setColor(0xffffff);
            g.drawString(CText.csTexts[CS_DATA[currentCS][0]], gsw / 2, gsh / 2, mGraphics.HCENTER | mGraphics.VCENTER);
        }
    }

    private static void paintBozz(mGraphics g)
    {
        // The pig body is hidden at act 22, but its HP bar depends only on pigBozzShowHPBar.
        if (isPigBozz && pigBozzAct != 22)
            fill(g, 0xd08080, pigBozzX - pigBozzW / 2 - cmx, pigBozzY - pigBozzH - cmy, pigBozzW, pigBozzH);
        if (isPigBozz && pigBozzShowHPBar > 0)
            paintBar(g, gsw / 2 - 60, 30, 120, pigBozzHP, pigBozzMaxHP, 0xff0000);
        if (isSeaBozz && sbact != 5)
        {
            fill(g, 0x305070, sbx - 24 - cmx, sby - 48 - cmy, 48, 48);
            fill(g, 0x4080a0, sbxr1 - 4 - cmx, sbyr1 - 10 - cmy, 8, 20);
            fill(g, 0x4080a0, sbxr2 - 4 - cmx, sbyr2 - 10 - cmy, 8, 20);
            fill(g, 0x4080a0, sbxr3 - 4 - cmx, sbyr3 - 10 - cmy, 8, 20);
        }
        if (isSeaBozz && seaBozzShowHPBar > 0)
            paintBar(g, gsw / 2 - 60, 30, 120, sbHP, sbMaxHP, 0xff0000);
        if (isSumoBozz && smbact != 22)
        {
            // Six square parts, each centred on its point and sized by SM_PART_SIZE; the HP bar
            // shows whenever the body does.
            for (int i = 0; i < 6; i++)
                fill(g, 0xd0a070, smXPart[i] - SM_PART_SIZE[i] / 2 - cmx, smYPart[i] - SM_PART_SIZE[i] / 2 - cmy, SM_PART_SIZE[i], SM_PART_SIZE[i]);
            paintBar(g, gsw / 2 - 60, 30, 120, smbHP, smbMaxHP, 0xff0000);
        }
        if (isTnBozz)
        {
            fill(g, 0x502070, mtX[0] - 6 - cmx, mtY[0] - 24 - cmy, 12, 24);
            // The blade sits on the side mtDir faces, lowered by mtWp pixels.
            if (mtWp[0] >= 0)
                fill(g, 0xe0e0e0, (mtDir[0] > 0 ? mtX[0] + 6 : mtX[0] - 18) - cmx, mtY[0] - 16 + mtWp[0] - cmy, 12, 2);
        }
        if (isTnBozz && showTNHPBar)
            paintBar(g, gsw / 2 - 60, 30, 120, tnHP, tnMaxHP, 0xff0000);
    }

    private static void paintChar(mGraphics g)
    {
        // Action 14 draws only a flat 16 by 4 shape at the feet.
        if (cact == 14)
        {
            fill(g, 0x4a3010, cx - 8 - cmx, cy - 4 - cmy, 16, 4);
            return;
        }
        // Colour priority: tanHinhTime first, then gongTime, then HURT, then the normal colour.
        int color = tanHinhTime > 0 ? 0x9090a0 : gongTime > 0 ? 0xa02020 : cact == HURT ? 0xff6060 : 0x202020;
        fill(g, color, cx - 6 - cmx, cy - ch - cmy, 12, ch);
        fill(g, 0xffffff, cx + (cdir > 0 ? 1 : -5) - cmx, cy - ch + 5 - cmy, 4, 2);
        // The blade shows only for action 5 without isPhiTieu, 16 pixels ahead on the facing side.
        if (cact == 5 && !isPhiTieu)
            fill(g, 0xe0e0e0, (cdir > 0 ? cx + 6 : cx - 22) - cmx, cy - 15 - cmy, 16, 2);
    }

    private static void paintButton(mGraphics g, int x, int y, int size, bool pressed, bool on, int color)
    {
        // Pressed buttons turn yellow; on adds a white outline.
        fill(g, pressed ? 0xffff00 : color, x - size / 2, y - size / 2, size, size);
        if (on)
        {
            g.setColor(0xffffff);
            g.drawRect(x - size / 2, y - size / 2, size, size);
        }
    }

    private static void paintHud(mGraphics g)
    {
        paintBar(g, 6, 6, 70, cHP, cmaxHP, 0xff2020);
        paintBar(g, 6, 13, 70, cMP, cmaxMP, 0x2060ff);
        g.setColor(0xffffff);
        g.drawString(cHP + "/" + cmaxHP + "  " + cMP + "/" + cmaxMP, 80, 3, mGraphics.LEFT | mGraphics.TOP);
        g.drawString(CText.gold + ": " + cgold, 6, 20, mGraphics.LEFT | mGraphics.TOP);
        // The pad outline, then four buttons 26 pixels above, below, left and right of its centre,
        // pressed by indexTouchArrow 0 to 3 in that order.
        g.drawRect(xPad - PAD_R, yPad - PAD_R, PAD_R * 2, PAD_R * 2);
        paintButton(g, xPad, yPad - 26, 16, indexTouchArrow[0] == 1, false, 0x808080);
        paintButton(g, xPad, yPad + 26, 16, indexTouchArrow[1] == 1, false, 0x808080);
        paintButton(g, xPad - 26, yPad, 16, indexTouchArrow[2] == 1, false, 0x808080);
        paintButton(g, xPad + 26, yPad, 16, indexTouchArrow[3] == 1, false, 0x808080);
        paintButton(g, xFire, yFire, 48, indexTouchFire == 1, isPhiTieu, 0xc04040);
        paintButton(g, xGong, yGong, 30, indexGong == 1, gongTime > 0, 0xc08020);
        paintButton(g, xPhiTieu, yPhiTieu, 30, indexPhiTieu == 1, isPhiTieu, 0x8080a0);
        paintButton(g, xTanHinh, yTanHinh, 30, indexTanHinh == 1, tanHinhTime > 0, 0x4040a0);
        paintButton(g, xMenu, yMenu, 30, indexMenu == 1, false, 0x404040);
        g.setColor(0xffffff);
        g.drawString(CText.MENU, xMenu, yMenu, mGraphics.HCENTER | mGraphics.VCENTER);
        // At -1 the gift button shows; otherwise a number counts down: timeGift 59 shows 2, 0
        // shows 1.
        if (timeGift == -1)
            paintButton(g, xGift, yGift, 30, indexGift == 1, false, 0xff80c0);
        else
        {
            g.setColor(0xffffff);
            g.drawString("" + (timeGift / 30 + 1), xGift, yGift, mGraphics.HCENTER | mGraphics.VCENTER);
        }
        g.setColor(0xffffff);
        g.drawString(cmd2, gsw - 4, gsh - 2, mGraphics.RIGHT | mGraphics.BOTTOM);
        // Cleared on every HUD paint.
        paintCmdBar = false;
    }

    public static void paintLoadScr(mGraphics g)
    {
        fill(g, 0x000000, 0, 0, gsw, gsh);
        g.setColor(0xffffff);
        g.drawString(CText.loading, gsw / 2, gsh / 2, mGraphics.HCENTER | mGraphics.VCENTER);
        // Grows 10 pixels a tick and is full at tick 10, capped at 100.
        fill(g, 0xffffff, gsw / 2 - 50, gsh / 2 + 12, scrTick * 10 > 100 ? 100 : scrTick * 10, 3);
    }

    public static void paintSplashScr(mGraphics g)
    {
        fill(g, 0x000000, 0, 0, gsw, gsh);
        if (imgLogo != null)
            g.drawImage(imgLogo, gsw / 2, gsh / 2, mGraphics.HCENTER | mGraphics.VCENTER);
    }

    private static void paintMenuBg(mGraphics g)
    {
        fill(g, 0x102030, 0, 0, gsw, gsh);
        if (imgLogo != null)
            g.drawImage(imgLogo, gsw / 2, 8, mGraphics.HCENTER | mGraphics.TOP);
    }

    /// <summary>The main menu; under another popup (the sound question) its entries show behind it.</summary>
    public static void paintMenuScr(mGraphics g)
    {
        paintMenuBg(g);
        // The menu popup is drawn here only when another popup is current, e.g. under the sound
        // question.
        if (menuPopup != null && GameCanvas.currentPopup != menuPopup)
            menuPopup.paint(g);
    }

    public static void paintMus(mGraphics g)
    {
        paintMenuScr(g);
    }

    public static void paintLanguage(mGraphics g)
    {
        paintMenuBg(g);
    }

    /// <summary>Introduction (11) or About (12).</summary>
    public static void paintHelpScr(mGraphics g)
    {
        fill(g, 0x102030, 0, 0, gsw, gsh);
        g.setColor(0xffff00);
        g.drawString(scr == 11 ? CText.HELP : CText.ABOUT, gsw / 2, 8, mGraphics.HCENTER | mGraphics.TOP);
        // Introduction shows the first entry of two help sections; About joins all its lines.
        string text = scr == 11 ? CText.HELP_CONTENT[0][0] + "\n" + CText.HELP_CONTENT[1][0] : string.Join("\n", CText.ABOUT_TEXT);
        paintLines(g, text, 12, 30, gsw - 24, 0xffffff);
    }

    public static void paintPauseScr(mGraphics g)
    {
        paintGameScr(g);
    }

    public static void paintMsgScr(mGraphics g)
    {
        paintGameScr(g);
        // A 300 by 60 box centred on the game picture, text inset 8 pixels.
        fill(g, 0x000000, gsw / 2 - 150, gsh / 2 - 30, 300, 60);
        g.setColor(0xffffff);
        g.drawRect(gsw / 2 - 150, gsh / 2 - 30, 300, 60);
        paintLines(g, msgText, gsw / 2 - 142, gsh / 2 - 24, 284, 0xffffff);
    }

    private static void paintPanel(mGraphics g, string title)
    {
        paintGameScr(g);
        fill(g, 0x203040, xShopItem, yShopItem, wShopItem, hShopItem);
        g.setColor(0xffffff);
        g.drawRect(xShopItem, yShopItem, wShopItem, hShopItem);
        g.drawString(title, xShopItem + 6, yShopItem + 4, mGraphics.LEFT | mGraphics.TOP);
    }

    private static void paintSlot(mGraphics g, int x, int y, int color, string text, bool selected)
    {
        fill(g, 0x304050, x, y, 26, 26);
        fill(g, color, x + 9, y + 4, 8, 10);
        g.setColor(0xffffff);
        g.drawString(text, x + 13, y + 25, mGraphics.HCENTER | mGraphics.BOTTOM);
        if (selected)
        {
            // While the countdown in update() is at 0 or above, the border takes its colour from
            // isborderColor; after that it is yellow.
            g.setColor(isborderIndex >= 0 ? isborderColor[isborderIndex] : 0xffff00);
            g.drawRect(x, y, 26, 26);
        }
    }

    public static void paintItemScr(mGraphics g)
    {
        paintPanel(g, CText.paintItemScr[2]);
        for (int k = 0; k < 6; k++)
            paintSlot(g, xShopItem + wShopItem / 2 - 78 + 26 * k, yShopItem + 20, k < 3 ? 0xe03030 : 0x3050e0, "" + isitemCount[k], k == isselected);
        g.setColor(0xffffff);
        g.drawString(CText.isitemName[isselected], xShopItem + 8, yShopItem + 54, mGraphics.LEFT | mGraphics.TOP);
        g.drawString(CText.paintItemScr[3] + isitemCount[isselected], xShopItem + 8, yShopItem + 70, mGraphics.LEFT | mGraphics.TOP);
        // OK and close sit either side of the centre with a 10-pixel gap.
        paintTextButton(g, xShopItem + wShopItem / 2 - wButton - 5, CText.paintItemScr[0], indexItemScrOK == 1);
        paintTextButton(g, xShopItem + wShopItem / 2 + 5, CText.paintItemScr[1], indexItemScrClose == 1);
    }

    private static void paintTextButton(mGraphics g, int x, string text, bool pressed)
    {
        fill(g, pressed ? 0xffc040 : 0xc08020, x, yShopItem + hShopItem + 2, wButton, hButton);
        g.setColor(0xffffff);
        g.drawString(text, x + wButton / 2, yShopItem + hShopItem + 2 + hButton / 2, mGraphics.HCENTER | mGraphics.VCENTER);
    }

    public static void paintBuyScr(mGraphics g)
    {
        paintPanel(g, CText.paintBuyScr[0]);
        g.drawString(CText.paintBuyScr[2] + cgold, xShopItem + wShopItem - 6, yShopItem + 4, mGraphics.RIGHT | mGraphics.TOP);
        for (int k = 0; k < 6; k++)
            paintSlot(g, xShopItem + wShopItem / 2 - 78 + 26 * k, yShopItem + 20, k < 3 ? 0xe03030 : 0x3050e0, "" + BS_PRICE[0][k], bsselectedRow == 0 && k == bsselected);
        // Five weapon slots starting 65 left of centre span 130 pixels; the last one is gold.
        for (int k = 0; k < 5; k++)
            paintSlot(g, xShopItem + wShopItem / 2 + 26 * k - 65, yShopItem + 50, k < 4 ? 0xc0c0c0 : 0xffd700, "" + BS_PRICE[1][k], bsselectedRow == 1 && k == bsselected);
        string real = CText.realPrice[bsselectedRow][bsselected];
        // Weapons up to cweapon show as owned; -1 after a new game marks none.
        if (bsselectedRow == 1 && bsselected <= cweapon)
            real += "  " + CText.owner;
        g.setColor(0xffffff);
        g.drawString(CText.bsitemName[bsselectedRow][bsselected] + "  " + CText.price + BS_PRICE[bsselectedRow][bsselected], xShopItem + 6, yShopItem + 79, mGraphics.LEFT | mGraphics.TOP);
        g.drawString(real, xShopItem + 6, yShopItem + 94, mGraphics.LEFT | mGraphics.TOP);
        fill(g, indexRestore == 1 ? 0xffff00 : 0x40a040, xShopItem + wShopItem - 24, yShopItem + hShopItem - 24, 20, 20);
        // Each button's image is chosen by its state index.
        paintImageButton(g, xShopItem + wShopItem / 2 - 67, CText.imgButtonShop[0][indexShopItemOk], CText.paintBuyScr[0]);
        paintImageButton(g, xShopItem + wShopItem / 2 + 5, CText.imgButtonShop[1][indexShopItemClose], CText.realMoney);
    }

    private static void paintImageButton(mGraphics g, int x, Image img, string text)
    {
        g.drawImage(img, x, yShopItem + hShopItem + 2, mGraphics.LEFT | mGraphics.TOP);
        g.setColor(0x000000);
        g.drawString(text, x + 31, yShopItem + hShopItem + 10, mGraphics.HCENTER | mGraphics.VCENTER);
    }
}
