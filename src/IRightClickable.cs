/// <summary>
/// Implemented by objects that respond to a right click; NormalClickHandler calls them.
/// </summary>
public interface IRightClickable : IClickable
{
}
