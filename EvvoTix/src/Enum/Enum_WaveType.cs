namespace EvvoTix.Enum
{
    /// <summary>
    /// An ABI wave fills both traces; SingleCBP leaves the second empty.
    /// </summary>
    public enum Enum_WaveType
    {
        SingleCBP = 0,
        ABI = 1
    }
}
