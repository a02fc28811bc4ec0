namespace ScenseBase
{
    /// <summary>
    /// Has no members; implementing it adds no obligations.
    /// </summary>
    public interface IObjectInterface
    {
    }
}
