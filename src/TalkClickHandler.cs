/*
 * Each left mouse button press asks the shared text handler to skip the current text.
 */
using UnityEngine;

public class TalkClickHandler : MonoBehaviour
{
	
	void Update() {
		if(Input.GetMouseButtonDown(0)) {
			GameSettings.Instance.TextHandler.SkipText();
		} 
	}
}
