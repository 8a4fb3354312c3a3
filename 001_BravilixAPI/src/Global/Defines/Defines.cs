namespace BravilixAPI.Global.Defines
{
    public enum ePhysicalLayerType
    {
        SERIAL
    }

    public enum eBravilixResult
    {
        OK
    }

    /// <summary>
    /// Connection events handed to the special receive events.
    /// </summary>
    public enum eBravilixAnswerResult
    {
        TIMEOUT_EXCEPTION,
        PORT_NOT_CONNECTED,
        PORT_NOT_OPEN,
        PORT_LOST
    }

    /// <summary>
    /// Named as the products are spelled in cBravilixConnectionInfo.m_device_names, and in the same
    /// order, because GetName indexes that array by the enum value.
    /// </summary>
    public enum eHardwareDeviceType
    {
        Unknown,
        BravilixLab,
        CalviLor,
        BravilixDiagnostic,
        BravilixSniffer,
        BravilixDongle,
        BravilixSite,
        BravilixLab2,
        SystemCom
    }
}
