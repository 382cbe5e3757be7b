/*
 * Default reaction that says its text and exposes it through IHasText.
 */
using UnityEngine;

public class DR_Text : ADefaultReaction, IHasText
{
	public TextToSay text;

	public override void React()
	{
        GameSettings.Instance.TextHandler.Say(text);
	}

    public TextToSay GetTextToSay()
    {
        return text;
    }
}
