/// <summary>
/// Minimal contract for anything that can perform a reaction.
/// </summary>
public interface IReaction
{
    void React();
}
