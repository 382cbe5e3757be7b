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

    /// <summary>
    /// The notifier is an asset that outlives the scene, so a destroyed toggler leaves it.
    /// </summary>
    void OnDestroy()
    {
        GameSettings.Instance.ModusNotifier.UnregisterObserver(this);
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
