/*
 * One serializable line of spoken text with its lookup keyword, its timings in seconds (limited to
 * 0 to 10 in the inspector) and an optional audio clip.
 */
using UnityEngine;
[System.Serializable]
public class TextlineToSay
{
    public string keyword;

    [Range(0, 10)]
    public float textDelayBefore;

    [Range(0, 10)]
    public float textDelayAfter;

    [TextArea]
    public string text;

    public bool showTextUntilClick;

    [Range(0, 10)]
    public float audioDelayBefore;

    [Range(0, 10)]
    public float audioDelayAfter;

    public AudioClip audioClip;

    /// <summary>
    /// TextHandler waits this long while the line is on screen.
    /// </summary>
    [Range(0, 10)]
    public float showTextForSeconds = 3;
    

    [HideInInspector]
    public bool showInInspector = true;
}
