namespace EvvoTix.Enum
{
    /// <summary>
    /// The StopRemoteMeasurement reply: NotMeasuring when nothing was running.
    /// </summary>
    public enum Enum_StopResult
    {
        MeasurementStopped,
        NotMeasuring
    }
}
