/*
 * An item that can be picked up and used. A left click puts its texture on the cursor, switches to
 * holding modus and registers it with the hold-click handler. When it is used on an object, the
 * first concrete reaction that accepts that object runs. Otherwise its own default reaction runs,
 * if it has one.
 */
using UnityEngine;

public class LC_Usable : MonoBehaviour, ILeftClickable {

	/// <summary>
	/// Shared by all items and looked up by the first item that starts.
	/// </summary>
	private static HoldClickHandler holdClickHandler;

	public Sprite sprite;
	private Texture2D texture;

	private ADefaultReaction defaultReaction;
	private IConcreteReaction[] concreteReations;

	void Start() {

		if(holdClickHandler == null) {
			holdClickHandler = FindObjectOfType<HoldClickHandler>();
		}

		defaultReaction = GetComponent<ADefaultReaction> ();
		concreteReations = GetComponents<IConcreteReaction> ();
		// Converted once at start, because the cursor manager's item drawer takes a Texture2D.
		texture = ImageHelper.textureFromSprite(sprite);
	}

	public bool TryToReact(GameObject otherObject) {
		foreach(var reaction in concreteReations) {
			if(reaction.CanReactWith(otherObject)) {
				reaction.React();
				// Only the first matching reaction runs, in the order GetComponents returns them.
				return true;
			}
		}
		if(defaultReaction != null) {
			defaultReaction.React();
			return true;
		}
		// False makes the hold-click handler run its own default reaction.
		return false;

	}

	#region IClickable implementation
	public void OnMouseClick ()
	{
		GameSettings.Instance.CursorManager.ItemImage = texture;
		GameSettings.Instance.CurrentModus = GameSettings.Instance.ModusCollection.HoldingModus;
		holdClickHandler.CurrentItem = this;
	}
	#endregion
}
