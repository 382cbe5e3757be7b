/*
 * On left click, hands its text to the shared text handler to be said.
 */
using UnityEngine;


public class LC_Text : MonoBehaviour, ILeftClickable 
{

	public TextToSay text;

	#region IClickable implementation
	public void OnMouseClick ()
	{
		GameSettings.Instance.TextHandler.Say (text);

	}
	#endregion

}
