/*
 * Event sources are grouped in blocks of 0x10: digital inputs 0 to 7, mains power monitors at 0x10
 * and 0x11, terminal and switching sources from 0x20 to 0x24, digital switches 0x30 to 0x35 and
 * digital outputs 0x40 to 0x43.
 */
namespace JalreRio.Bravilix.Defines
{
    public static class cTimeEventEnums
    {
        public enum eEventSource
        {
            DIGITAL_IN_0 = 0,
            DIGITAL_IN_1,
            DIGITAL_IN_2,
            DIGITAL_IN_3,
            DIGITAL_IN_4,
            DIGITAL_IN_5,
            DIGITAL_IN_6,
            DIGITAL_IN_7,
            MAINS_IN_POWER_MONITOR = 0x10,
            DUT_MAINS_IN_POWER_MONITOR,
            EXTERNAL_TRIGGER_PORT = 0x20,
            DALI_TERMINAL_DUT_CONNECT,
            DALI_TERMINAL_POLARITY_INVERT,
            MAINS_SWITCH,
            MAINS_AC_DC_SWITCH,
            DIGITAL_SWITCH_0 = 0x30,
            DIGITAL_SWITCH_1,
            DIGITAL_SWITCH_2,
            DIGITAL_SWITCH_3,
            DIGITAL_SWITCH_4,
            DIGITAL_SWITCH_5,
            DIGITAL_OUT_0 = 0x40,
            DIGITAL_OUT_1,
            DIGITAL_OUT_2,
            DIGITAL_OUT_3,
            /// <summary>
            /// 0xFFFF needs two bytes, while every other source fits in one.
            /// </summary>
            UNKNOWN = 0xFFFF,
        }
    }
}
