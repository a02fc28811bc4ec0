namespace ScenseBase
{
    /// <summary>
    /// Empty interface; implementers gain no required members.
    /// </summary>
    public interface IObjColors
    {
    }
}
