using UnityEngine;
using UnityEngine.UI;

public class SetUITextTo: MonoBehaviour, ILocatable
{
    public NameToShow text;

    void Start()
    {
        UpdateLocale();
    }

    public void UpdateLocale()
    {
        var tEXT = GetComponent<Text>();
        // Turns a literal backslash-n from the asset text into a line break.
        tEXT.text = text.text.Replace("\\n", "\n");        
    }
}
