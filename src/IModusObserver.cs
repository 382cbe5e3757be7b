/// <summary>
/// Observer side that receives the current ModusType from an IModusObservable.
/// </summary>
public interface IModusObserver
{
    void OnNotify(ModusType currentModus);
}
