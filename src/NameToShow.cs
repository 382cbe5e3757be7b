/*
 * Localizable name asset whose text is replaced by the Locale entry for its keyword.
 */
using UnityEngine;
[CreateAssetMenu(menuName = "Text/Name to show")]
[System.Serializable]

public class NameToShow: ScriptableObject, ILocatable
{
        public string keyword;
        public string text;

    public NameToShow(string name)
    {
        this.text = name;
    }

    public void UpdateLocale()
    {
        if(keyword != string.Empty)
        {
            var newText = Locale.GetLocalizedName(keyword);

            // An empty lookup result keeps the current text.
            if(newText != string.Empty)
            {
                text = newText;
            }
        }
    }
}
