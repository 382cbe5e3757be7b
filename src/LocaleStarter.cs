/*
 * Sets the start language once per run, guarded by the static flag in Locale. It also offers
 * German and English switches that UI buttons can call.
 */
using UnityEngine;

public class LocaleStarter: MonoBehaviour
{
    public SystemLanguage startLanguage;

    void Start()
    {
        // The static flag keeps a scene reload from resetting a language the player already
        // changed.
        if(!Locale.languageHasBeenSet)
        {
            Debug.Log("Language to load: " + startLanguage + "....");
            Locale.SetCurrentLanguage(startLanguage);
            Locale.languageHasBeenSet = true;
        }
    }

    public void ChangeLanguageGerman()
    {
        ChangeLangageTo(SystemLanguage.German);
    }

    public void ChangeLanguageEnglish()
    {
        ChangeLangageTo(SystemLanguage.English);
    }

    private static void ChangeLangageTo(SystemLanguage language )
    {
        // Switching is ignored until a start language has been set.
        if(Locale.languageHasBeenSet)
        {
            Locale.SetCurrentLanguage(language);
        }
    }
}
