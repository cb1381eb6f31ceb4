/*
 * Makes a UI element act as a button. A press turns off GameCanvas touch, tints the image or swaps
 * its sprite, dims the text, runs actionDown and plays an optional sound. A release undoes those
 * steps and runs actionUp. A full click runs action. While the pointer is held, Update tracks its
 * distance from the press point, and isHighlight makes the image flash.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class ImageClick : MonoBehaviour, IPointerDownHandler, IPointerClickHandler, IPointerUpHandler
{
    public int ID;
    public Vector2 pos;
    public IAction action;
    public IAction actionDown;
    public IAction actionUp;
    public string subName;
    public UnityEngine.UI.Image image;
    public RectTransform rect;
    public Sprite spr;
    public Sprite sprClick;
    public bool isClick;
    public bool isUp;
    public bool isHighlight;
    public Color colorClick;
	public Color colorMain;
    static Color clDF;
	public PointerEventData eventData;

	public float x, y, disX, disY, xLast, yLast;
	public sbyte indexSound = -1;
    public Text text;

    public void OnPointerDown(PointerEventData eventData)
    {
		// Global touch stays off from press until OnPointerUp turns it back on; both handlers
		// clear pending keys.
		GameCanvas.enableTouch = false;
		GameCanvas.clearKey ();
      
		// The press position becomes the origin for the drag deltas that Update computes.
		pos = eventData.position;
		this.eventData = eventData;
		xLast = eventData.position.x;
		yLast = eventData.position.y;
        isClick = true;
        isUp = false;
		
        
        if (image != null && sprClick == null)
        {
			// The untinted color is saved only while colorMain still equals clDF or the current
			// color, so the tint itself is not stored as the normal color.
			if(colorMain == clDF || colorMain == image.color)
			{				
				colorMain = image.color;
				// A zero-alpha colorClick counts as unset, so light grey is used.
				if(colorClick.a == 0)
					image.color = new Color(0.8f, 0.8f, 0.8f);
				else
					image.color = colorClick;
			}
        }
		
        if (sprClick != null) {
            image.sprite = sprClick;
        }
        if (actionDown != null) {
            actionDown.perform();
        }
        if (text != null) {
            text.color = new Color(text.color.r, text.color.g, text.color.b, 0.5f);
        }
		// The value -1 means no sound.
		if(indexSound!=-1)
			MySound.playSound (indexSound, 1f);
    }


    public void OnPointerClick(PointerEventData eventData)
    {
        if (action != null)
        {
            action.perform();
        }
    }


    public void OnPointerUp(PointerEventData eventData)
    {
		GameCanvas.enableTouch = true;
		GameCanvas.clearKey ();
		isClick = false;
        isUp = true;
		// Without eventData, Update stops changing disX and disY, so they keep their last values.
		this.eventData = null;
        if (image != null)
        {
			if(colorClick.a == 0)
				image.color = (colorMain == clDF) ? new Color(1f, 1f, 1f) : colorMain;
			else
				image.color = colorMain;
        }
        if (sprClick != null) {
            image.sprite = spr;
        }
        if (actionUp != null) {
            actionUp.perform();
        }
        if (text != null) {
            text.color = new Color(text.color.r, text.color.g, text.color.b, 1);
        }
    }

    // Update is called once per frame
    void Update()
    {
		if (eventData != null) {			
			x = eventData.position.x;
			y = eventData.position.y;
			// For example, a press at (100,200) with the pointer now at (130,180) gives disX 30
			// and disY -20.
			disX = x - xLast;
			disY = y - yLast;
		}
        if (isHighlight) {
            // Alternates five ticks yellow and five ticks white, overriding any press tint.
            if (GameCanvas.gameTick % 10 < 5) {
                image.color = new Color(255 / 255f, 237 / 255f, 0 / 255f);
            } else {
                image.color = new Color(255 / 255f, 255 / 255f, 255 / 255f);
            }
        }
    }
}
