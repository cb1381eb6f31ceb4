/*
 * Builds world-space TextMesh labels as children of a given GameObject and keeps their rendered
 * bounds in w and h. The type-5 constructor also adds eight child copies of the text.
 * setPositionCenter pushes each copy one step in a compass direction to draw an outline behind the
 * main text, and setText and setOrder keep those copies in step. x and y hold the last position
 * set in game units, which setPosition and setPositionCenter scale by the screen ratios and zoom
 * level.
 */
using UnityEngine;

public class MyTextMesh {
	public GameObject obj;
	public TextMesh textMesh;
    public Vector3 size;
	public float w, h, x, y;

	/// <summary>
	/// Above this screen width or height, outline offsets are doubled, but only while
	/// resolutionDependant is true.
	/// </summary>
	public static int doubleResolution = 1024;
	public static bool resolutionDependant = false;

	
	/// <summary>
	/// Shared by all instances; the type-5 constructor overwrites its alpha each time it runs.
	/// </summary>
	public static Color outlineColor = Color.black;
	public Renderer render;

	public  Renderer[] renderBg;
	private GameObject[] transBg;
	private MeshRenderer[] otherMeshRenderer;
	private TextMesh[] otherTextMesh;
	private float pixelSize = 1f;
	
	public MyTextMesh(GameObject objBG, string text, sbyte type) {
        
		obj = new GameObject();
		obj.transform.parent = objBG.transform;
		textMesh = obj.AddComponent<TextMesh>();
        
		textMesh.text = text;
		textMesh.characterSize = 0.1f;
		// Only zoom levels 2, 3 and 4 set a font size and outline step; any other level keeps the
		// TextMesh default size and a pixelSize of 1.
		if (type == 5) {
			switch (mGraphics.zoomLevel) {
			case 2:
				textMesh.fontSize = 20;
				pixelSize = 0.015f;
				break;
			case 3:
				textMesh.fontSize = 25;
				pixelSize = 0.02f;
				break;
			case 4:
				textMesh.fontSize = 30;
				pixelSize = 0.03f;
				break;
			}
			textMesh.color = MyFont.getColor(0xffffff);
			textMesh.font = MyFont.fontTahomaBD;
			otherMeshRenderer = new MeshRenderer[8];
			otherTextMesh = new TextMesh[8];
			transBg = new GameObject[8];
			renderBg = new Renderer[8];
			
			// Alpha becomes the square of the main text alpha; the colour from getColor has alpha
			// 1, so here it is 1.
			outlineColor.a = (textMesh.color.a * textMesh.color.a);
			for(int i = 0; i < 8; i++) 
			{
				// Each copy is a child of obj, so it moves with the main text and is destroyed
				// with it in close.
				transBg[i] = new GameObject("outline", typeof(TextMesh));
				
				transBg[i].transform.parent = obj.transform;
				transBg[i].transform.localScale = new Vector3(1,1,1);
				
				otherMeshRenderer[i] = transBg[i].GetComponent<MeshRenderer>();
				otherMeshRenderer[i].material = textMesh.font.material;
				otherMeshRenderer[i].castShadows = false;
				otherMeshRenderer[i].receiveShadows = false;
				
				otherTextMesh[i] = transBg[i].GetComponent<TextMesh>();
				otherTextMesh[i].color = outlineColor;
				otherTextMesh[i].font = textMesh.font;
				otherTextMesh[i].fontSize = textMesh.fontSize;
				otherTextMesh[i].characterSize = 0.1f;
				
				renderBg[i] = otherTextMesh[i].GetComponent<Renderer>();
				renderBg[i].material = textMesh.font.material;
				
				otherTextMesh[i].text = text;
			}
			
		}
        

		render = textMesh.GetComponent<Renderer>();
		if (textMesh.font != null)
			render.material = textMesh.font.material;
        
		// Bounds are in world units, not game units, and are read after the text and font are set
		// so they cover the whole string.
		w = render.bounds.size.x ;
		h = render.bounds.size.y ;
       

    }

	/// <summary>
	/// Assigns no font, so the TextMesh keeps its default font and material.
	/// </summary>
	public MyTextMesh(GameObject objBG, string text, int size, int color, sbyte layer) {
        
		obj = new GameObject();

		obj.transform.parent = objBG.transform;
		textMesh = obj.AddComponent<TextMesh>();

		textMesh.text = text;
		textMesh.characterSize = 0.1f;
		textMesh.fontSize = size;
		textMesh.color = MyFont.getColor(color);
		render = textMesh.GetComponent<Renderer>();
		w = render.bounds.size.x ;
		h = render.bounds.size.y ;
		render.sortingOrder = layer;
	}
	
	public MyTextMesh(GameObject objBG, string text, int size, int color, sbyte layer,Font font) {
		
		obj = new GameObject();
		
		obj.transform.parent = objBG.transform;
		textMesh = obj.AddComponent<TextMesh>();
		
		textMesh.GetComponent<Renderer>().material = font.material;
		textMesh.font = font;
		textMesh.text = text;
		textMesh.characterSize = 0.1f;
		textMesh.fontSize = size;
		textMesh.color = MyFont.getColor(color);
		render = textMesh.GetComponent<Renderer>();
		w = render.bounds.size.x ;
		h = render.bounds.size.y ;
		render.sortingOrder = layer;
	}

	/// <summary>
	/// Outline copies sit one sort step below the text so they draw behind it.
	/// </summary>
	public void setOrder(int order) {
		render.sortingOrder = order;
		if(otherMeshRenderer != null)
		{
			for(int i = 0; i < otherMeshRenderer.Length;i++)
			{
				renderBg[i].sortingOrder = order - 1;	
			}			
		}
	}

	public void setPosition(float x, float y) {
		// Skips when unchanged; setPositionCenter uses the same x and y, so calling one after the
		// other with the same coordinates keeps the earlier placement.
		if (x == this.x && y == this.y) {
			return;
		}
		this.x = x;
		this.y = y;
		obj.transform.localPosition = new Vector3(x * GameCanvas.perWScreen *  mGraphics.zoomLevel, -y * GameCanvas.perHScreen * mGraphics.zoomLevel);
	}
	public void setPositionCenter(float x, float y) {
		if (x == this.x && y == this.y) {
			return;
		}
		this.x = x;
		this.y = y;
		// Shifts left by half the world width so x marks the centre; outline copies get their
		// offsets only here, so after setPosition alone they keep whatever local position they
		// had.
		obj.transform.localPosition = new Vector3(x * GameCanvas.perWScreen * mGraphics.zoomLevel - w/2, -y * GameCanvas.perHScreen * mGraphics.zoomLevel);


		if (otherMeshRenderer != null) {
			bool highResolution = resolutionDependant && (Screen.width > doubleResolution || Screen.height > doubleResolution);
			for (int i = 0; i < otherMeshRenderer.Length; i++) {
				// Example: at zoom level 3 pixelSize is 0.02, so offset (1, -1, 0) becomes (0.02,
				// -0.02, 0), or (0.04, -0.04, 0) when highResolution holds.
				Vector3 outlineOffset = offSet[i] * ((!highResolution) ? pixelSize : (2f * pixelSize));
				transBg[i].transform.localPosition = outlineOffset;

			}
		}
	}

	public void setText(string text) {
		textMesh.text = text;
		// Bounds are read again after the text changes, so setPositionCenter centres on the new
		// width.
		w = render.bounds.size.x ;
		h = render.bounds.size.y ;

		if(otherMeshRenderer != null)
		{
			for(int i = 0; i < otherMeshRenderer.Length;i++)
			{
				otherTextMesh[i].text = text;
            }
		}

	}
    /// <summary>
    /// Sets world position directly and leaves x and y untouched, so a later setPosition with the
    /// old values is skipped.
    /// </summary>
    public void setPosition(Vector3 pos)
    {
        obj.transform.position = pos;
    }
	public void close() {
		GameObject.DestroyObject(obj);
	}

    /// <summary>
    /// Unit offsets for the eight outline copies, clockwise from straight up, matched to transBg by
    /// index.
    /// </summary>
    static Vector3[] offSet = new Vector3[]{
	new Vector3(0f, 1f, 0f), 
		new Vector3(1f, 1f, 0f), 
		new Vector3(1f, 0f, 0f), 
		new Vector3(1f, -1f, 0f), 
		new Vector3(0f, -1f, 0f), 
		new Vector3(-1f, -1f, 0f), 
		new Vector3(-1f, 0f, 0f), 
		new Vector3(-1f, 1f, 0f)
    };

}
