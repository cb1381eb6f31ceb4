/*
 * Holds a sprite with its position, size and short ID; it has no behaviour.
 */
using UnityEngine;

public class MySprite {
	public Sprite sprite;
	public float  x;
	public float  y;
	public float  w;
	public float  h;
	public short  ID;
}
