namespace ScenseBase
{
    /// <summary>
    /// No members are declared, so any class can implement it.
    /// </summary>
    public interface IScene
    {
    }
}
