/// <summary>
/// Implemented by objects that respond to a left click; NormalClickHandler calls them.
/// </summary>
public interface ILeftClickable : IClickable
{
}
