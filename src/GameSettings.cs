/*
 * Settings asset that holds the current modus, the notifier that tells observers about modus
 * changes, the modus collection, the cursor manager, the inventory and the text handler. Instance
 * returns the first settings asset that was enabled. Setting CurrentModus notifies the observers
 * on every set, even when the value does not change.
 */
using UnityEngine;

[CreateAssetMenu(menuName="Game/Settings")]
public class GameSettings : ScriptableObject {


	[Header("Modus")]
	[SerializeField]
	private ModusType currentModus;
	[SerializeField]
	private ModusNotifier modusNotifier;

	[SerializeField]
	private ModusCollection modusCollection;

	[Header("Cursor")]
	[SerializeField]
	private CursorManager cursorManager;

	[Header("Inventory")]
	[SerializeField]
	private Inventory inventory;

	[Header("For description")]
	[SerializeField]
	private TextHandler textHandler;


	private static GameSettings _instance;

	public static GameSettings Instance {
		get{
			if(!_instance) {
				// If no asset has been enabled yet, an empty instance is created, and its
				// references are unset.
				_instance = CreateInstance<GameSettings>();
			}
			return _instance;
		}
	}

	void OnEnable () {
		if(!_instance) {
			// The first enabled asset becomes the shared instance and resets the modus to the
			// collection's start modus. Later assets only log a warning.
			_instance = this;
			currentModus = modusCollection.StartModus;
		} else {
			Debug.LogWarning("There are too many GameSettings");
		}
		if(!currentModus) {
			Debug.LogError("No start Modus are found!");
		}
		// Runs for every enabled asset, including extra ones.
		modusNotifier.NotifyObservers(currentModus);
	}

	public ModusType CurrentModus {
		get{
			return currentModus;
		}
		set{
			currentModus = value;
			modusNotifier.NotifyObservers(currentModus);
		}
	}

	public CursorManager CursorManager {
		get{
			return cursorManager;
		}
	}

	public ModusNotifier ModusNotifier {
		get{
			return modusNotifier;
		}
	}
	public ModusCollection ModusCollection {
		get{
			return modusCollection;
		}
	}

	public Inventory Inventory {
		get{
			return inventory;
		}
	}

	public TextHandler TextHandler {
		get{
			return textHandler;
		}
	}
}
