/*
 * Defines byte tag codes 0x20 and 0x21 for time and device-system events.
 */
namespace JalreRio.Tag.Defines
{
    public enum eDeviceEventTag
    {
        TIME_EVENT = (byte)0x20u,
        DEVICE_SYSTEM_EVENT = (byte)0x21u,
    }
}
