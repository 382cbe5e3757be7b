/*
 * Text asset made of ordered lines. UpdateLocale fills each line that has a keyword with the text,
 * timings and audio clip from Locale's entry, and keeps the current values when no entry is found.
 */
using System.Collections.Generic;
using UnityEngine;
[CreateAssetMenu(menuName = "Text/Text to say")]

public class TextToSay : ScriptableObject, ILocatable
{
    [SerializeField]
    [SortableList]
    public List<TextlineToSay> textlines = new List<TextlineToSay>();

    /// <summary>
    /// Both null and a list with no lines count as empty.
    /// </summary>
    public static bool TextIsEmpty(TextToSay textToSay)
    {
        if(textToSay == null)
        {
            return true;
        }
        if(textToSay.textlines.Count == 0)
        {
            return true;
        }

        return false;
    }

    public void UpdateLocale()
    {
        if(!TextIsEmpty(this))
        {
            for(int i = 0; i < textlines.Count; i++)
            {
                UpdateTextline(textlines[i]);
            }
        }
    }

    private void UpdateTextline(TextlineToSay textlineToSay)
    {
        // Lines with an empty keyword keep their inspector values.
        if(textlineToSay.keyword != string.Empty)
        {
            var line = Locale.GetLocalizedTextline(textlineToSay.keyword);
            if(line != null)
            {
                // Lines are changed in place on the asset, so every user of this TextToSay sees
                // the new language.
                textlineToSay.text = line.text;
                textlineToSay.textDelayBefore = line.textDelayBefore;
                textlineToSay.textDelayAfter = line.textDelayAfter;
                textlineToSay.showTextUntilClick = line.showTextUntilClick;
                textlineToSay.showTextForSeconds = line.showTextForSeconds;

                textlineToSay.audioDelayBefore = line.audioDelayBefore;
                textlineToSay.audioDelayAfter = line.audioDelayAfter;
                // The clip is loaded by name from a Sounds folder under Resources; if it doesn't
                // load, the previous clip stays.
                var audioClip = Resources.Load<AudioClip>("Sounds/" + line.audioClip);
                if(audioClip != null)
                {
                    textlineToSay.audioClip = audioClip;
                }
            }
        }
    }
}
