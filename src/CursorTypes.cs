/*
 * Lists every cursor kind and tells which ones are doorway arrows. The doorway list is built on
 * the first isDoorwayType call and then reused. It holds all eight Doorway_ values, so
 * Doorway_Up_Left is a doorway type while Holding and Standard are not.
 */
using System.Collections.Generic;

public static class CursorTypes {

	public enum Type {
		Detail_Look,
		Speak_Look,
		Use_Look,
		Non_Look,
		Detail_Non,
		Look_Non,
		Speak_Non,
		Use_Non,
		Doorway_Down,
		Doorway_Down_Left,
		Doorway_Down_Right,
		Doorway_Left,
		Doorway_Right,
		Doorway_Up,
		Doorway_Up_Left,
		Doorway_Up_Right,
		Holding,
		Standard
	};

	private static List<Type> doorwaytypes;

	public static bool isDoorwayType (Type type)
	{
		InitDoorwayTypes();
		foreach(var doorType in doorwaytypes) {
			if(doorType == type) {
				return true;
			}
		}
		return false;
	}
	public static void InitDoorwayTypes() {
		// Only builds the list while it is still null, so later calls do nothing.
		if(doorwaytypes == null) {
			doorwaytypes = new List<Type>();
			doorwaytypes.Add(Type.Doorway_Down);
			doorwaytypes.Add(Type.Doorway_Up);
			doorwaytypes.Add(Type.Doorway_Left);
			doorwaytypes.Add(Type.Doorway_Right);
			doorwaytypes.Add(Type.Doorway_Down_Left);
			doorwaytypes.Add(Type.Doorway_Down_Right);
			doorwaytypes.Add(Type.Doorway_Up_Left);
			doorwaytypes.Add(Type.Doorway_Up_Right);
		}
	}
}
