/*
 * Editable asset that maps cursor types to textures. GetCursorImage returns the first entry whose
 * type matches, or null when the type has no entry.
 */
using UnityEngine;
using System.Collections.Generic;

[CreateAssetMenu(menuName="Cursor/CursorCollection")]
public class CursorImageCollection : ScriptableObject {

	[SerializeField]
	[SortableList]
	public List<Cursor> cursors = new List<Cursor>();
	[System.Serializable]
	public struct Cursor {
		public CursorTypes.Type type;
		public Texture2D image;
	}

	public Texture2D GetCursorImage (CursorTypes.Type type)
	{
		foreach(var cursor in cursors) {
			if(cursor.type == type) {
				return cursor.image;
			}
		}
		return null;
	}




}
