/*
 * Plays a one-shot sound for each left or right mouse button press through the AudioSource on the
 * same object. The lookup in Start replaces any source set in the inspector.
 */
using UnityEngine;

public class SoundClickHandler : MonoBehaviour
{
	public AudioSource player;
	public AudioClip leftMouseButtonSound;
	public AudioClip rightMouseButtonSound;

	void Start() {
		player = GetComponent<AudioSource>();
	}
	
	void Update() {
		if(Input.GetMouseButtonDown(0)) {
			player.PlayOneShot(leftMouseButtonSound);
		} else if(Input.GetMouseButtonDown(1)) {
			player.PlayOneShot(rightMouseButtonSound);
		}
	}
}
