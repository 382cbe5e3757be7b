/*
 * Scales the room so its sprite fills the camera's width. The aspect ratio is kept unless stretch
 * also fits the height.
 */
using UnityEngine;

public class RoomResizer: MonoBehaviour
{
	public SpriteRenderer roomSpriteRenderer;
	public bool stretch;

    void Start()
    {
        Resize();
    }

	void Resize()
	{
		// Resetting first leaves z at 1; x and y are overwritten below.
		transform.localScale = new Vector3(1,1,1);
        float width = roomSpriteRenderer.sprite.bounds.size.x;
        float height = roomSpriteRenderer.sprite.bounds.size.y;

        float worldScreenHeight = Camera.main.orthographicSize * 2.0f;
        // Example: orthographicSize 5 on a 1920x1080 screen gives height 10 and width about 17.78.
        float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;

        Vector3 theScale = transform.localScale;

        var scaleFactor = worldScreenWidth / width;
        theScale.x = scaleFactor;
        theScale.y = scaleFactor;

        if(stretch){
            theScale.y = worldScreenHeight / height;
        }

        transform.localScale = theScale;
	}
}
