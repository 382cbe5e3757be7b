/*
 * Observable asset that keeps a list of mode observers and calls OnNotify on each with the new
 * mode.
 */
using System.Collections.Generic;
using UnityEngine;

[CreateAssetMenu(menuName = "Modus/Notifier")]
public class ModusNotifier: ScriptableObject, IModusObservable
{
    
    /// <summary>
    /// Duplicates are allowed, so an observer registered twice is notified twice. Remove drops only
    /// one copy.
    /// </summary>
    readonly List<IModusObserver> observers = new List<IModusObserver>();

    public void RegisterObserver(IModusObserver observer)
    {
        observers.Add(observer);
    }
    
    public void UnregisterObserver(IModusObserver observer)
    {
        observers.Remove(observer);
    }

    public void NotifyObservers(ModusType currentModus)
    {
        foreach(IModusObserver observer in observers)
        {
            observer.OnNotify(currentModus);
        }
    }
}
