/*
 * Turns one component on or off for each mode. The first entry in modi whose modusType is the
 * current mode decides the state, and defaultStatus applies when no entry matches.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ScriptToggler
{
    [SerializeField]
    public Behaviour component;

    [SerializeField]
    [SortableList()]
    public List<Modus> modi = new List<Modus>();

     [SerializeField]
    public bool defaultStatus = true;

    public void ChangeToModus(ModusType currentModus )
    {
        var newStatus = GetNewStatus(currentModus);
        StatusOfComponents = newStatus;
    }

    private bool GetNewStatus(ModusType currentModus)
    { 
        foreach( Modus modus in modi)
        {
            // First match wins, so later entries for the same mode are ignored.
            if(modus.modusType == currentModus)
            {
                return modus.enabled;
            }
        }
        
        return defaultStatus;
    }

    /// <summary>
    /// Write-only setter; with no component assigned it logs and changes nothing.
    /// </summary>
    bool StatusOfComponents
    {
        set{
            if(component == null)
            {
                Debug.Log("Component is null");
                return;
            }
            component.enabled = value;
        }
    }

    [System.Serializable]
    public class Modus
    {
        public ModusType modusType;
        public bool enabled;

        public Modus(ModusType type, bool enabled)
        {
            modusType = type;
            this.enabled = enabled;
        }
    }
  
}
