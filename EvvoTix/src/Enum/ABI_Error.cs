namespace EvvoTix.Enum
{
    /// <summary>
    /// Values are the error numbers themselves, not a sequence.
    /// </summary>
    public enum ABI_Error
    {
        E21 = 21,
        E23 = 23
    }
}
