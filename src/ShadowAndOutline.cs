/*
 * Draws IMGUI text with an outline. It draws the label four times in outColor, shifted by half the
 * border size left, right, up and down, then once in inColor at the original position.
 */
using UnityEngine;

public static class ShadowAndOutline {

    public static void DrawOutline( Rect rect, string text, GUIStyle style, Color outColor, Color inColor, float bodersize)
    {   
        float half = bodersize*0.5f;
        GUIStyle backupStyle = new GUIStyle(style);
        Color backupColor = GUI.color;
        style.normal.textColor = outColor;
        GUI.color = outColor;
       
        rect.x -= half;
        GUI.Label(rect, text, style);

        rect.x += bodersize;
        GUI.Label(rect, text, style);

        // Brings x back to its start before the two vertical passes.
        rect.x -= half;

        rect.y -= half;
        GUI.Label(rect, text, style);

        rect.y += bodersize;
        GUI.Label(rect, text, style);

        rect.y -= half;
        style.normal.textColor = inColor;
        GUI.color = backupColor;

        GUI.Label(rect, text, style);
        // The caller's style was changed in place, so its text colour is restored here.
        style.normal.textColor = backupStyle.normal.textColor;
    }
}
