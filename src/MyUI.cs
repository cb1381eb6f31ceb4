/*
 * Sets a RectTransform's size by way of sizeDelta, which is relative to its anchors.
 */
using UnityEngine;

public class MyUI
{
    public static void SetSize(RectTransform rect, Vector2 size)
    {
        rect.sizeDelta = size;
    }
}
