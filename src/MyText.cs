/*
 * Wraps a UI Text and its RectTransform, placing it in game units scaled by mGraphics.zoomLevel
 * and sizing the rect to the text it holds. An optional listBorder of four more MyText objects is
 * kept one unit left, above, right and below the main text, and position, visibility and closing
 * are passed on to each. strText keeps the last string set, so repeated setText calls with the
 * same string do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyText {
    public Text text;
    public float x, y, w, h;
    public float width, height;
    private string strText = string.Empty;
    public RectTransform trans;

    public MyText() {

    }

    /// <summary>
    /// Destroys the main object and each border object; text is cleared, so getText then returns
    /// strText.
    /// </summary>
    public void close() {
        GameObject.Destroy(trans.gameObject);
        if (listBorder != null) {
            for (int r = 0; r < listBorder.Length; r++) {
                listBorder[r].close();
            }
        }
        text = null;
    }
    public void setRect(float w, float h) {
        MyUI.SetSize(trans, new Vector2((w), h));
    }
    public void setPosition(float x, float y) {
        this.x = x;
        this.y = y;
        // Game y grows downward, so it is negated for anchoredPosition; both axes are scaled by
        // zoomLevel.
        trans.anchoredPosition = new Vector2(x * mGraphics.zoomLevel, -y * mGraphics.zoomLevel);
        if (listBorder != null) {
            listBorder[0].trans.anchoredPosition = new Vector2((x - 1) * mGraphics.zoomLevel, -y * mGraphics.zoomLevel);
            listBorder[1].trans.anchoredPosition = new Vector2((x) * mGraphics.zoomLevel, -(y - 1) * mGraphics.zoomLevel);
            listBorder[2].trans.anchoredPosition = new Vector2((x + 1) * mGraphics.zoomLevel, -y * mGraphics.zoomLevel);
            listBorder[3].trans.anchoredPosition = new Vector2((x) * mGraphics.zoomLevel, -(y + 1) * mGraphics.zoomLevel);
        }
    }
    public string getText() {
        if (text != null) {
            return text.text;
        }
        return strText;
    }

    /// <summary>
    /// tu dong xet so voi can chuan chi so, va size text
    /// </summary>
    public void setText(string tex) {
        if (text == null || strText == tex) return;
        strText = tex;
        // The width of tex is the preferred width of tex plus "a" minus that of "a" alone, and the
        // rect is resized to it; w and h stay in canvas units, while width and height are those
        // divided by zoomLevel.
        text.text = "a";

        float widthFirst = text.preferredWidth;
        text.text = tex + "a";

        w = text.preferredWidth - widthFirst;
        h = text.preferredHeight;

        width = w / mGraphics.zoomLevel;
        height = h / mGraphics.zoomLevel;

        trans.sizeDelta = new Vector2(w, h);

        text.text = tex;

    }
    /// <summary>
    /// Sets the string without measuring, so w, h and the rect size keep their earlier values.
    /// </summary>
    public void setTextFix(string tex) {
        if (text == null || strText == tex) return;
        strText = tex;
        text.text = tex;
    }
    /// <summary>
    /// Unlike the other setters, this stores strText even when text is null and uses the given size
    /// without measuring or resizing the rect; width and height are divided by GameCanvas.perZoom
    /// rather than zoomLevel.
    /// </summary>
    public void setText(string tex, float w0, float h0) {
        strText = tex;
        if (text == null) return;
        w = w0;
        h = h0;
        width = w / GameCanvas.perZoom;
        height = h / GameCanvas.perZoom;
        text.text = tex;
    }

    public void setColor(Color color) {
        text.color = color;
    }

    public void setActive(bool isActive) {
        trans.gameObject.SetActive(isActive);
        if (listBorder != null) {
            for (int r = 0; r < listBorder.Length; r++) {
                listBorder[r].trans.gameObject.SetActive(isActive);
            }
        }
    }
    public MyText[] listBorder;
   
}
