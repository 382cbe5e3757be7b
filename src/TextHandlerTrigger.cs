/*
 * Scene component that hosts TextHandler's coroutines through its static instance. It initializes
 * the handler with the text anchor and draws the handler on every OnGUI call.
 */
using UnityEngine;

public class TextHandlerTrigger: MonoBehaviour
{

	public Transform textPositon;
	public static TextHandlerTrigger instance;

    void Start()
    {
        instance = this;
        GameSettings.Instance.TextHandler.Init(textPositon);
    }
    void OnGUI()
    {
        GameSettings.Instance.TextHandler.Draw();
    }

}
