/*
 * Marks an object whose active state must equal thisHastoBeActive for the game to be won.
 */
using UnityEngine;

public class WinningCondition : MonoBehaviour {
	public bool thisHastoBeActive;
}
