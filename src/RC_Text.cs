/*
 * On right click, hands its text to the shared text handler to be said.
 */
using UnityEngine;

public class RC_Text : MonoBehaviour, IRightClickable {

	public TextToSay text;

	#region IRightClickable implementation

	public void OnMouseClick ()
	{
		GameSettings.Instance.TextHandler.Say(text);
	}

	#endregion

}
