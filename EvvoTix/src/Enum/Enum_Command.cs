namespace EvvoTix.Enum
{
    /// <summary>
    /// Values are the command byte at offset 4 of a packet; NACK 0x91 comes back as a reply.
    /// </summary>
    public enum Enum_Command
    {
        dataReadALL = 0x00,
        dataRead = 0x01,
        dataClear = 0x03,
        userInfoRead = 0x05,
        userIDWrite = 0x06,
        settingRead_BPM = 0x07,
        settingWrite_BPM = 0x08,
        deviceIDRead = 0x0B,
        timeRead = 0x0C,
        timeWrite = 0x0D,
        deviceSNRead = 0x0F,
        settingRead_BPM_Function = 0x10,
        bluetoothnameRead = 0x12,
        StartRemoteMeasurement = 0x25,
        StopRemoteMeasurement = 0x26,
        RemoteStatus = 0x27,
        MeasurementResults = 0x28,
        NACK = 0x91
    }
}
