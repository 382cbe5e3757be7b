/*
 * Base asset for anything drawn at a screen position. Subclasses check isEnabled in Draw.
 */
using UnityEngine;

public abstract class Drawer : ScriptableObject {


	public abstract void Draw (Vector2 position);

	public bool isEnabled = true;

}
