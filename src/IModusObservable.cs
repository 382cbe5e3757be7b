/// <summary>
/// Subject side of an observer pattern that broadcasts the current ModusType to registered
/// observers.
/// </summary>
public interface IModusObservable
{
    void RegisterObserver(IModusObserver observer);
    void UnregisterObserver(IModusObserver observer);
    void NotifyObservers(ModusType currentModus);
}
