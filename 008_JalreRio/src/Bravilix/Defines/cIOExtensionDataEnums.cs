/*
 * Settings for an 8N1 serial link: a mode that is off or 8N1, an indexed baud-rate choice and a
 * receive timeout limit; both enums end with UNKNOWN at 0xFF.
 */
namespace JalreRio.Bravilix.Defines
{
    public static class cIOExtensionDataEnums
    {
        public enum eMode
        {
            MODE_OFF = 0,
            MODE_8N1,
            UNKNOWN = 0xFF
        }

        /// <summary>
        /// Values are list positions, not rates: BAUDRATE_1200 is 0 and BAUDRATE_921600 is 10.
        /// </summary>
        public enum eBaudrate
        {
            BAUDRATE_1200 = 0,
            BAUDRATE_2400,
            BAUDRATE_4800,
            BAUDRATE_9600,
            BAUDRATE_19200,
            BAUDRATE_38400,
            BAUDRATE_57600,
            BAUDRATE_115200,
            BAUDRATE_230400,
            BAUDRATE_460800,
            BAUDRATE_921600,
            UNKNOWN = 0xFF
        }

        public const ushort MAX_RECEIVE_TIMEOUT = 5000;     //5s
    }
}
