/*
 * Handles clicks while an item is held. A left click on a collider lets the held item react to the
 * clicked object, and this handler's default reaction runs when the item does not react. A right
 * click returns to normal modus. The usable item sets CurrentItem when it is picked up.
 */
using UnityEngine;

public class HoldClickHandler : MonoBehaviour
{
		
	public ADefaultReaction defaultReaction;

	private Camera cam;
	private RaycastHit2D hit;

	private GameObject otherObject;

	public LC_Usable CurrentItem { get; set;}

	void Start() {
		cam = Camera.main;
		if(defaultReaction == null) {
			// Without a configured default, a reaction that does nothing is added.
			defaultReaction = gameObject.AddComponent<DR_Nothing>();
		}
	}
	
	void Update() {

		if(cam == null) {
			cam = Camera.main;
		}

		if(Input.GetMouseButtonDown(0)) {
			hit = ClickHelper.GetRaycast(cam);
			if(hit.collider != null) {
				GetOtherObject();
				React();

			}
		} else if(Input.GetMouseButtonDown(1)) {
			GameSettings.Instance.CurrentModus = GameSettings.Instance.ModusCollection.NormalModus;
		}
	}


	void GetOtherObject() {
		otherObject = hit.collider.gameObject;
	}

	void React ()
	{
		if(!TryToDoConcreteReaction()) {
			DoDefaultReaction();
		}
	}

	bool TryToDoConcreteReaction ()
	{
		if(CurrentItem && otherObject) {
			return CurrentItem.TryToReact(otherObject);
		}

		return false;
	}

	private void DoDefaultReaction() {
		if(defaultReaction != null) {
			defaultReaction.React();
		}
	}
}
