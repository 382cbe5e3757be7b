/*
 * Draws its texture at a screen position, scaled by size, then adds the fixed offsets. With
 * centerImage the position becomes the image center: a 32×32 texture at size 1 and position
 * (100,100) is drawn from (84,84). Nothing is drawn when the drawer is disabled or has no image.
 */
using UnityEngine;

[CreateAssetMenu(menuName="Drawer/Image Drawer")]
public class ImageDrawer : Drawer {

	public float offsetX;
	public float offsetY;
	private Texture2D image;

	public float size = 1f;

	public bool centerImage;

	public override void Draw (Vector2 position)
	{
		if (isEnabled && image != null) {
			float width = image.width * size;
			float height = image.height * size;
			Vector2 newPos = position;
			if (centerImage) {
				newPos.x = position.x - width / 2;
				newPos.y = position.y - height / 2;

			}
			GUI.DrawTexture (new Rect (newPos.x + offsetX, newPos.y + offsetY, width, height), image);
		}
	}

	public Texture2D Image {
		set{
			image = value;
		}
	}

}
