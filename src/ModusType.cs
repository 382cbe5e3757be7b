/*
 * Asset that marks one mode; observers copy changeCursor into CursorChanger.ShowChanges.
 */
using UnityEngine;
[CreateAssetMenu(menuName = "Modus/Type")]
public class ModusType : ScriptableObject
{
    public bool changeCursor = true;
}
