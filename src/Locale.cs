using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using UnityEngine;

/// <summary>
/// Names and text lines of the current language, read from Resources/Locale/&lt;language&gt;.xml.
/// </summary>
public static class Locale
{
    public static bool languageHasBeenSet;

    private static readonly Dictionary<string, string> names = new Dictionary<string, string>();
    private static readonly Dictionary<string, Textline> textlines = new Dictionary<string, Textline>();

    /// <summary>
    /// One line as the locale file holds it; audioClip is the clip's name under Resources/Sounds.
    /// </summary>
    public class Textline
    {
        public string text;
        public float textDelayBefore;
        public float textDelayAfter;
        public bool showTextUntilClick;
        public float showTextForSeconds;
        public float audioDelayBefore;
        public float audioDelayAfter;
        public string audioClip;
    }

    /// <summary>
    /// Loads the language's names and lines, then updates every live ILocatable: the assets first,
    /// so that scene components such as SetUITextTo read the new names.
    /// </summary>
    public static void SetCurrentLanguage(SystemLanguage language)
    {
        var file = new XmlDocument();
        file.LoadXml(Resources.Load<TextAsset>("Locale/" + language).text);
        names.Clear();
        textlines.Clear();
        foreach (XmlElement name in file.GetElementsByTagName("name"))
        {
            names[name.GetAttribute("keyword")] = name.InnerText;
        }
        foreach (XmlElement line in file.GetElementsByTagName("line"))
        {
            textlines[line.GetAttribute("keyword")] = new Textline
            {
                text = line.InnerText,
                textDelayBefore = Number(line, "textDelayBefore", 0),
                textDelayAfter = Number(line, "textDelayAfter", 0),
                showTextUntilClick = line.GetAttribute("showTextUntilClick") == "true",
                showTextForSeconds = Number(line, "showTextForSeconds", 3),
                audioDelayBefore = Number(line, "audioDelayBefore", 0),
                audioDelayAfter = Number(line, "audioDelayAfter", 0),
                audioClip = line.GetAttribute("audioClip")
            };
        }
        foreach (var obj in Resources.FindObjectsOfTypeAll<Object>().OrderBy(obj => obj is Component))
        {
            var locatable = obj as ILocatable;
            if (locatable != null)
            {
                locatable.UpdateLocale();
            }
        }
    }

    /// <summary>
    /// The name's text, or string.Empty when the keyword is unknown.
    /// </summary>
    public static string GetLocalizedName(string keyword)
    {
        string text;
        return names.TryGetValue(keyword, out text) ? text : string.Empty;
    }

    /// <summary>
    /// The line, or null when the keyword is unknown.
    /// </summary>
    public static Textline GetLocalizedTextline(string keyword)
    {
        Textline line;
        return textlines.TryGetValue(keyword, out line) ? line : null;
    }

    private static float Number(XmlElement line, string attribute, float fallback)
    {
        var value = line.GetAttribute(attribute);
        return value == string.Empty ? fallback : float.Parse(value, CultureInfo.InvariantCulture);
    }
}
