namespace EvvoTix.Enum
{
    /// <summary>
    /// Sent as one byte in StartRemoteMeasurement, so values are the wire codes.
    /// </summary>
    public enum Enum_HistoryMode
    {
        RightArm = 0,
        LeftArm = 1,
        RightArmAndLeftArm = 2,
        RightArmAndLeftLeg = 3,
        RightArmAndRightLeg = 4,
        LeftArmAndRightLeg = 5,
        LeftArmAndLeftLeg = 6
    }
}
