namespace EvvoTix.Enum
{
    /// <summary>
    /// Used by UserInfo.arrhythmiaDisplay; values are 0 and 1.
    /// </summary>
    public enum Enum_arrhythmiaDisplay
    {
        AFib = 0,
        IHB = 1
    }
}
