/*
 * Loads three fonts from Resources and measures text width with a throwaway GUIStyle. It uses that
 * measurement to break a string into lines no wider than a given pixel width. The instance
 * splitter measures with a font passed in, through getWidth and getWidthExactOf. The static
 * splitter always measures with fontTahoma through getWidthFont, so loadFont must have run first
 * for that font to be set. Both splitters share the same word-wrapping steps, the string-array
 * overloads only copy their ArrayList results, and getColor turns a packed RGB integer into a
 * Unity Color.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO.Compression;

public class MyFont {
    public static Font fontArial;
    public static Font fontTahoma;
    public static Font fontTahomaBD;

    /// <summary>
    /// Resources.Load returns null when no asset exists at the path, which leaves the matching
    /// field null; code that reads these fields depends on this having run once before.
    /// </summary>
    public static void loadFont() {
        fontArial = (Font)Resources.Load("font/arial");
        fontTahoma = (Font)Resources.Load("font/tahoma");
        fontTahomaBD = (Font)Resources.Load("font/tahomabd");
    }

    // do dai  xau string
    public static int getWidthFont(string s, Font font, int size) {
        // A new GUIStyle is built on each call; CalcSize gives the single-line size of s, and only
        // its x component is kept, truncated to int.
        GUIStyle myStyle = new GUIStyle();
        myStyle.font = font;
        myStyle.fontSize = size;
        Vector2 textSize = myStyle.CalcSize(new GUIContent(s));
        return (int)(textSize.x);
    }

    /// <summary>
    /// Copies the ArrayList from splitStrInLineA into a string array in the same order.
    /// </summary>
    public string[] splitStrInLine(string src, int lineWidth, Font myfont, int size) {
        ArrayList lst = splitStrInLineA(src, lineWidth, myfont, size);
        string[] res = new string[lst.Count];
        for (int i = 0; i < lst.Count; i++) {
            res[i] = (string)lst[i];
        }
        return res;
    }

    /// <summary>
    /// Greedy word wrap: it adds characters until the measured width reaches lineWidth, then backs
    /// up to the last word end so words stay whole, and cuts there. Strings shorter than five
    /// characters come back whole without measuring. If any step throws, the error is logged and
    /// the full src is appended after whatever lines were already produced.
    /// </summary>
    public ArrayList splitStrInLineA(string src, int lineWidth, Font myfont, int size) {
        ArrayList vResult = new ArrayList();
        int start = 0;
        int count = 0;
        int end = src.Length;
        if (end < 5) {
            vResult.Add(src);
            return vResult;
        }
        string s = string.Empty;
        try {
            while (true) {
                // Grows s one character at a time until its measured width reaches lineWidth;
                // count ends just past the last character added, and steps back onto it below when
                // that character reached the width, so the line ends there.
                while (this.getWidth(s, myfont, size) < (lineWidth)) {
                    s += (src[count]);
                    count++;
                    if (src[count] == '\n') {
                        break;
                    }
                    // Clamps count to the last index so the slice below ends on the final character
                    // of src, unless the width was already reached before it.
                    if (count >= end - 1) {
                        count = (end - 1);
                        break;
                    }
                }
                if (this.getWidth(s, myfont, size) >= lineWidth && count > start)
                    count--;
                // When the cut falls inside a word, count walks back to the last non-space
                // character before a space, or stops at a newline. Example: for src "hello world
                // foo" with the width first reached at "hello wor", count sits on the 'r' at index
                // 8; the walk stops at index 4, so the line is "hello".
                if (count != end - 1 && src[count + 1] != ' ') {
                    int index = count;
                    while (true) {
                        if (src[count + 1] == '\n') {
                            break;
                        }

                        if ((src[count + 1] == ' ' && src[count] != ' ')) {
                            break;
                        }

                        if (count == start) {
                            break;
                        }
                        count--;
                    }
                    // With no word break found since start, the word is longer than a line, so the
                    // cut returns to the width-limited index and the word is split part-way.
                    if (count == start) {
                        count = index;
                    }
                }
                // The slice runs from start through count inclusive; a newline left at either end
                // of it is dropped, so no line carries a line break.
                string line = src.Substring(start, count + 1 - start);
                if (line[0] == '\n')
                    line = line.Substring(1, line.Length - 1);
                if (line[line.Length - 1] == '\n')
                    line = line.Substring(0, line.Length - 1);
                vResult.Add(line);

                // Reaching the last index means all of src has been emitted.
                if (count == end - 1)
                    break;
                start = count + 1;

                // Skips the spaces after the break so the next line does not begin with them; it
                // stops at end - 1 so the index stays in range, and a character left there makes
                // the last line.
                for (; start != end - 1 && src[start] == ' '; start++) ;

                if (start == end - 1) {
                    if (!char.IsWhiteSpace(src[start]))
                        vResult.Add(src.Substring(start));
                    break;
                }
                count = start;
                s = string.Empty;
            }
        } catch (Exception e) {
            Debug.LogError("EXCEPTION WHEN REAL SPLIT " + src + "\nend=" + count + "\n" + e.Message + "\n" + e.StackTrace);
            vResult.Add(src);
        }
        return vResult;
    }

    /// <summary>
    /// A pass-through so the splitter measures through one instance method.
    /// </summary>
    public int getWidth(string str, Font myfont, int size) {
        return getWidthExactOf(str, myfont, size);
    }

    /// <summary>
    /// Logs and returns 0 instead of throwing when measurement fails; while the width stays 0 the
    /// splitter keeps growing its line.
    /// </summary>
    public int getWidthExactOf(string s, Font myfont, int size) {
        try {
            GUIStyle myStyle = new GUIStyle();
            myStyle.font = myfont;
            myStyle.fontSize = size;
            Vector2 textSize = myStyle.CalcSize(new GUIContent(s));
            return (int)(textSize.x);
        } catch (Exception e) {
            Debug.LogError("GET WIDTH OF " + s + " FAIL.\n" + e.Message + "\n" + e.StackTrace);
            return 0;
        }
    }

    /// <summary>
    /// Reads rgb as 0xRRGGBB with blue in the low byte; bits above the low 24 are ignored and alpha
    /// is 1. Example: 0xFF8000 gives R 255, G 128, B 0, so r = 255/256 ≈ 0.996, g = 0.5, b = 0.
    /// </summary>
    public static Color getColor(int rgb) {
        float r, g, b;

        int B = (rgb) & 0xFF;
        int G = (rgb >> 8) & 0xFF;
        int R = (rgb >> 16) & 0xFF;

        b = B / 256f;
        g = G / 256f;
        r = R / 256f;

        return new Color(r, g, b);
    }



    /// <summary>
    /// Static overload: the same copy into an array, with the lines measured in fontTahoma.
    /// </summary>
    public static string[] splitStrInLine(string src, int lineWidth, int sizeFont) {
        ArrayList lst = splitStrInLineA(src, lineWidth, sizeFont);
        string[] res = new string[lst.Count];
        for (int i = 0; i < lst.Count; i++) {
            res[i] = (string)lst[i];
        }
        return res;
    }

    // luon tra chuoi.length >=1 
    public static ArrayList splitStrInLineA(string src, int lineWidth, int sizeFont) {
        // Same steps as the instance splitStrInLineA, but measured with getWidthFont in fontTahoma
        // at sizeFont, so the two agree only when the instance version is given fontTahoma and the
        // same size.
        ArrayList vResult = new ArrayList();
        int start = 0;
        int count = 0;
        int end = src.Length;
        if (end < 5) {
            vResult.Add(src);
            return vResult;
        }

        string s = string.Empty;
        try {
            while (true) {
                while (getWidthFont(s, MyFont.fontTahoma, sizeFont) < (lineWidth)) {
                    s += (src[count]);
                    count++;
                    if (src[count] == '\n') {
                        break;
                    }
                    if (count >= end - 1) {
                        count = (end - 1);
                        break;
                    }
                }
                if (getWidthFont(s, MyFont.fontTahoma, sizeFont) >= lineWidth && count > start)
                    count--;
                if (count != end - 1 && src[count + 1] != ' ') {
                    int index = count;
                    while (true) {
                        if (src[count + 1] == '\n') {
                            break;
                        }

                        if ((src[count + 1] == ' ' && src[count] != ' ')) {
                            break;
                        }

                        if (count == start) {
                            break;
                        }
                        count--;
                    }
                    if (count == start) {
                        count = index;
                    }
                }
                string line = src.Substring(start, count + 1 - start);
                if (line[0] == '\n')
                    line = line.Substring(1, line.Length - 1);
                if (line[line.Length - 1] == '\n')
                    line = line.Substring(0, line.Length - 1);
                vResult.Add(line);

                if (count == end - 1)
                    break;
                start = count + 1;

                for (; start != end - 1 && src[start] == ' '; start++) ;

                if (start == end - 1) {
                    if (!char.IsWhiteSpace(src[start]))
                        vResult.Add(src.Substring(start));
                    break;
                }
                count = start;
                s = string.Empty;
            }
        } catch (Exception e) {
            Debug.LogError("EXCEPTION WHEN REAL SPLIT " + src + "\nend=" + count + "\n" + e.Message + "\n" + e.StackTrace);
            vResult.Add(src);
        }
        return vResult;
    }
}
