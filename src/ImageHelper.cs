using UnityEngine;

public static class ImageHelper {
    public static Texture2D textureFromSprite(Sprite sprite)
    {
        // A sprite narrower or lower than its texture, as in an atlas, has its rectangle copied.
        // GetPixels needs a readable texture.
        if(sprite.textureRect.width != sprite.texture.width || sprite.textureRect.height != sprite.texture.height){
            int croppedTextWidth = Mathf.RoundToInt(sprite.textureRect.width);
            int croppedTextHeight = Mathf.RoundToInt(sprite.textureRect.height);
            int cropX = Mathf.RoundToInt(sprite.textureRect.x);
            int cropY = Mathf.RoundToInt(sprite.textureRect.y);

            Texture2D newText = new Texture2D(croppedTextWidth,croppedTextHeight);
            Color[] newColors = sprite.texture.GetPixels(cropX,cropY,croppedTextWidth,croppedTextHeight);
            newText.SetPixels(newColors);
            newText.Apply();

            return newText;
        }
        else
            return sprite.texture;
    }
}
