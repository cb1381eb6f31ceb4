using UnityEngine;

/// <summary>
/// A J2ME-style image: a texture and its size in logical pixels.
/// </summary>
public class Image
{
    public Texture2D texture;
    public int w, h;
}
