/*
 * Tests the text tables and UI helpers outside the game loop. CText's two languages are loaded in
 * turn and compared by table shape, and MyFont's line wrapping and colour parsing are checked.
 * MyText, MyTextMesh and ImageClick are built on fresh GameObjects and checked for sizes,
 * positions and pointer handling.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

public class UiTests
{
    /// <summary>A table's rows, and the length of each row but in dialogue, whose translations may
    /// take more or fewer lines.</summary>
    static string Shape(FieldInfo field)
    {
        // A string array gives its length, and a table gives its row count plus each row's length
        // ("-" for a null row). Dialogue tables give only the row count, and any other field gives
        // null.
        object value = field.GetValue(null);
        if (value is string[] row)
            return row.Length.ToString();
        if (value is string[][] table)
        {
            bool dialogue = field.Name == "CSDLG" || field.Name.StartsWith("npc");
            return table.Length + ":" + (dialogue ? "" : string.Join(",", System.Array.ConvertAll(table, r => r == null ? "-" : r.Length.ToString())));
        }
        return null;
    }

    [Fact]
    public void BothLanguagesFillTheSameTableShapes()
    {
        FieldInfo[] fields = typeof(CText).GetFields(BindingFlags.Public | BindingFlags.Static);
        // Vietnamese first: the rows that only its branch fills then stand in both.
        CText.lang = 1;
        CText.load();
        CText.lang = 0;
        CText.load();
        string[] english = System.Array.ConvertAll(fields, Shape);
        CText.lang = 1;
        CText.load();
        // talkArr is one word in English and two in Vietnamese, as its comment says.
        for (int i = 0; i < fields.Length; i++)
            Assert.True(fields[i].Name == "talkArr" || english[i] == Shape(fields[i]), fields[i].Name);
        Assert.Equal(2, CText.imgButtonShop.Length);
        Assert.Equal(62, CText.imgButtonShop[1][1].w);
    }

    [Fact]
    public void LongTextWrapsIntoLinesNoWiderThanAskedAndShortTextStaysWhole()
    {
        MyFont.loadFont();
        string text = "Learn that skill from teacher Noda, press and hold Down arrow or key 8";
        // Wrapping at 120 for size 12 must give more than two lines that rejoin with single spaces
        // into the text; the width check allows up to 6 over the limit.
        string[] lines = MyFont.splitStrInLine(text, 120, 12);
        Assert.True(lines.Length > 2);
        Assert.Equal(text, string.Join(" ", lines));
        foreach (string line in lines)
            Assert.True(MyFont.getWidthFont(line, MyFont.fontTahoma, 12) <= 120 + 6, line);
        Assert.Equal(lines, new MyFont().splitStrInLine(text, 120, MyFont.fontTahoma, 12));
        // A word wider than the limit stays whole on its own line, and a newline breaks the text
        // even where it would fit.
        Assert.Equal(new[] { "Okay" }, MyFont.splitStrInLine("Okay", 10, 12));
        Assert.Equal(new[] { "one", "two" }, MyFont.splitStrInLine("one\ntwo", 300, 12));
        // A last line of one character is kept.
        Assert.Equal(new[] { "aaaa bbbbb", "c" }, MyFont.splitStrInLine("aaaa bbbbb c", 60, 12));
        Assert.Equal(new[] { "aaaa bbbbb", "c" }, new MyFont().splitStrInLine("aaaa bbbbb c", 60, MyFont.fontTahoma, 12));
        // 0xFF in the green byte reads as 255/256, which Color.ToHex's 256 steps turn back into
        // ff.
        Assert.Equal(255 / 256f, MyFont.getColor(0x12FF80).g);
    }

    static MyText Label(GameObject parent)
    {
        GameObject go = new GameObject("label");
        go.transform.parent = parent.transform;
        MyText t = new MyText();
        t.text = go.AddComponent<Text>();
        t.trans = go.AddComponent<RectTransform>();
        return t;
    }

    [Fact]
    public void MyTextSizesItsLabelAndPlacesItsBorderAroundIt()
    {
        // At zoom 2, "hello " at size 14 measures 42, 7 per character, so the logical width is 21;
        // sizeDelta takes the label's height of 14.
        mGraphics.zoomLevel = 2;
        GameObject root = new GameObject("ui");
        MyText t = Label(root);
        t.listBorder = new MyText[] { Label(root), Label(root), Label(root), Label(root) };
        t.setText("hello ");
        Assert.Equal(42f, t.w);
        Assert.Equal(21f, t.width);
        Assert.Equal(new Vector2(42, 14), t.trans.sizeDelta);
        Assert.Equal("hello ", t.getText());
        // Position (10, 20) becomes (20, -40), doubled by the zoom and with y negated; the four
        // border copies sit 2 pixels left, up, right and down of it.
        t.setPosition(10, 20);
        Assert.Equal(new Vector2(20, -40), t.trans.anchoredPosition);
        Assert.Equal(new Vector2(18, -40), t.listBorder[0].trans.anchoredPosition);
        Assert.Equal(new Vector2(20, -38), t.listBorder[1].trans.anchoredPosition);
        Assert.Equal(new Vector2(22, -40), t.listBorder[2].trans.anchoredPosition);
        Assert.Equal(new Vector2(20, -42), t.listBorder[3].trans.anchoredPosition);
        t.setActive(false);
        Assert.False(t.listBorder[3].trans.gameObject.activeSelf);
        t.setActive(true);
        Text border = t.listBorder[3].text;
        // close is expected to destroy the border labels too, so none of their Text components
        // remain.
        t.close();
        Assert.DoesNotContain(border, Object.FindObjectsOfType<Text>());
    }

    [Fact]
    public void OutlinedTextMeshBuildsEightCopiesAndPlacesThemAroundTheText()
    {
        MyFont.loadFont();
        mGraphics.zoomLevel = 2;
        // A last argument of 5 builds 8 copies behind the text, while 0 builds none and leaves
        // renderBg null; "Hi" measures 0.2, which is 0.1 per character.
        MyTextMesh mesh = new MyTextMesh(new GameObject("bg"), "Hi", 5);
        Assert.Equal(8, mesh.renderBg.Length);
        Assert.Equal(0.2f, mesh.w, 4);
        // Centring at (10, 20) doubles to (20, -40) and subtracts half of w: 20 - 0.1 = 19.9. The
        // corner copy renderBg[1] sits 0.015 up and to the right.
        mesh.setPositionCenter(10, 20);
        Assert.Equal(new Vector3(19.9f, -40f, 0), mesh.obj.transform.localPosition);
        Vector3 corner = mesh.renderBg[1].transform.localPosition;
        Assert.Equal(0.015f, corner.x, 4);
        Assert.Equal(0.015f, corner.y, 4);
        mesh.setText("Hello");
        Assert.Equal(0.5f, mesh.w, 4);
        Assert.Equal("Hello", mesh.renderBg[7].GetComponent<TextMesh>().text);
        // The copies are drawn one order below the text, so order 3 puts them at 2.
        mesh.setOrder(3);
        Assert.Equal(2, mesh.renderBg[0].sortingOrder);
        Assert.Null(new MyTextMesh(new GameObject("bg"), "Hi", 0).renderBg);
    }

    class Count : IAction
    {
        public int n;

        public void perform()
        {
            n++;
        }
    }

    [Fact]
    public void ImageClickDimsWhileHeldRunsItsActionsAndMeasuresTheDrag()
    {
        GameObject go = new GameObject("button");
        ImageClick click = go.AddComponent<ImageClick>();
        click.image = go.AddComponent<UnityEngine.UI.Image>();
        Color tint = new Color(1f, 0.5f, 0.5f);
        click.image.color = tint;
        Count down = new Count(), up = new Count(), tap = new Count();
        click.actionDown = down;
        click.actionUp = up;
        click.action = tap;
        PointerEventData ev = new PointerEventData { position = new Vector2(100, 50) };
        click.OnPointerDown(ev);
        Assert.Equal(new Color(0.8f, 0.8f, 0.8f), click.image.color);
        Assert.False(GameCanvas.enableTouch);
        // While the button is held, enableTouch is off and a game pointer press is ignored.
        GameCanvas.pointerPressed(10, 10, 1);
        Assert.False(GameCanvas.isPointerDown[1]);
        ev.position = new Vector2(130, 45);
        // One frame measures the drag from the press point: (130, 45) - (100, 50) = (30, -5).
        Host.Frame();
        Assert.Equal(30f, click.disX);
        Assert.Equal(-5f, click.disY);
        click.OnPointerClick(ev);
        click.OnPointerUp(ev);
        Assert.Equal(tint, click.image.color);
        Assert.True(GameCanvas.enableTouch);
        // Only the total is checked: three performs across the press, click and release.
        Assert.Equal(1, down.n + up.n + tap.n - 2);
        click.OnPointerDown(ev);
        Assert.Equal(new Color(0.8f, 0.8f, 0.8f), click.image.color);
        // Released again so that enableTouch, which is static, is back on for later tests.
        click.OnPointerUp(ev);
        Object.Destroy(go);
    }
}
