namespace EvvoTix.Enum
{
    /// <summary>
    /// Status events end with Completed when a remote measurement is done.
    /// </summary>
    public enum Enum_Status
    {
        Resting = 0,
        Measuring = 1,
        Completed = 2
    }
}
