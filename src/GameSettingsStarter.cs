/*
 * Only holds a serialized reference to a settings asset and has no behavior of its own.
 */
using UnityEngine;

public class GameSettingsStarter : MonoBehaviour {

	public GameSettings settings;
}
