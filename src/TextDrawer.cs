/*
 * Draws outlined hover text at an offset from a screen position and skips empty text. The GUI
 * style is created when the asset is enabled. Draw applies the font size again on each call, so a
 * changed fontsize takes effect on the next draw. The cursor manager sets Text and Offset.
 */
using UnityEngine;

[CreateAssetMenu(menuName="Drawer/Text Drawer")]
public class TextDrawer : Drawer {

	GUIStyle style ;

	[Header("Style")]
	public Color textcolorFore = Color.white;
	public Color textcolorBack = Color.black;
	public int fontsize = 20;
	public float borderSize = 2f;

	private string currentText = string.Empty;

	private Vector2 offset = new Vector2 (0f, 0f);

	private void OnEnable() {
		style = new GUIStyle ();
		style.alignment = TextAnchor.UpperCenter;
		style.wordWrap = true;
		UpdateStyle ();
	}

	public override void Draw (Vector2 position)
	{
		if (isEnabled && currentText != string.Empty) {
			UpdateStyle ();
			DrawHoveringText (position);
		}
	}

	private void UpdateStyle() {
		style.fontSize = fontsize;

	}

	void DrawHoveringText (Vector2 position)
	{
		Rect rect = CalculateRect (position);
		ShadowAndOutline.DrawOutline(rect, currentText, style, 
			textcolorBack, textcolorFore, borderSize);
	}

	Rect CalculateRect (Vector2 position)
	{
		// A zero-size rect at the offset point: mouse (200,100) with offset (40,60) gives
		// (240,160).
		return new Rect (position.x + offset.x, 
			position.y + offset.y, 
			0, 
			0);
	}

	public string Text {
		set{
			currentText = value;
		}
	}
	public Vector2 Offset {
		set{
			offset = value;
		}
	}

}
