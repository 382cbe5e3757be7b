using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ToggleScriptByModus: MonoBehaviour, IModusObserver
{

    [SortableList()]
    [SerializeField]
    public List<ScriptToggler> scriptToggler = new List<ScriptToggler>();
    
    /// <summary>
    /// Registers first, then applies the current mode at once so components match before the first
    /// change.
    /// </summary>
    void Start()
    {  
        GameSettings.Instance.ModusNotifier.RegisterObserver(this);        
        OnNotify(GameSettings.Instance.CurrentModus);
        
    }

    public void OnNotify(ModusType currentModus)
    {
        
        // Cursor behaviour is set before the components are toggled.
        CursorChanger.ShowChanges = currentModus.changeCursor;
        foreach(var script in scriptToggler)
        {
            script.ChangeToModus(currentModus);
        }
        
    }

}
