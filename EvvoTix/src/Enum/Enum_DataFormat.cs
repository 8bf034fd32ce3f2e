namespace EvvoTix.Enum
{
    /// <summary>
    /// Sent as one byte in dataRead and StartRemoteMeasurement.
    /// </summary>
    public enum Enum_DataFormat
    {
        NoOutput = 0,
        Hz16 = 1,
        Hz256 = 2,
        Hz1024 = 3
    }
}
