using UnityEngine;

public class LocaleStarter: MonoBehaviour
{
    public SystemLanguage startLanguage;

    /// <summary>
    /// The static flag keeps the start language from overriding a language chosen earlier when this
    /// scene loads again.
    /// </summary>
    void Start()
    {
        if(!Locale.languageHasBeenSet)
        {
            var langToLoad = startLanguage;
            Debug.Log("Language to load: " + langToLoad + "....");
            Locale.SetCurrentLanguage(langToLoad);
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

    /// <summary>
    /// Ignored until Start has set the first language.
    /// </summary>
    private static void ChangeLangageTo(SystemLanguage language )
    {
        if(Locale.languageHasBeenSet)
        {
            Locale.SetCurrentLanguage(language);
        }
    }
}
