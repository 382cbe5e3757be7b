/*
 * Copies a localized name into the sibling UI Text, turning literal backslash-n pairs into real
 * line breaks.
 */
using UnityEngine;
using UnityEngine.UI;

public class SetUITextTo: MonoBehaviour, ILocatable
{
    public NameToShow text;

    void Start()
    {
        UpdateLocale();
    }

    /// <summary>
    /// It re-reads the text every call, so calling it again after a language change shows the new
    /// name.
    /// </summary>
    public void UpdateLocale()
    {
        var uiText = GetComponent<Text>();
        uiText.text = text.text.Replace("\\n", "\n");        
    }
}
