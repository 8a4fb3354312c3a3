/*
 * Byte codes at 0x00 to 0x05, 0x10 to 0x17, 0x19 to 0x1A and 0x1F, with RESERVED_COMMAND at 0xFF.
 * 0x18 has no member, so casting it yields a value that ToString prints as a plain number.
 */
namespace JalreRio.DALI.Constants
{
    public enum eDaliCommand_208 : byte
    {
        REFERENCE_SYSTEM_POWER = 0x00,
        STORE_DTR_AS_UP_SWITCH_ON_THRESHOLD = 0x01,
        STORE_DTR_AS_UP_SWITCH_OFF_THRESHOLD = 0x02,
        STORE_DTR_AS_DOWN_SWITCH_ON_THRESHOLD = 0x03,
        STORE_DTR_AS_DOWN_SWITCH_OFF_THRESHOLD = 0x04,
        STORE_DTR_AS_ERROR_HOLD_OFF_TIME = 0x05,
        QUERY_FEATURES = 0x10,
        QUERY_SWITCH_STATUS = 0x11,
        QUERY_UP_SWITCH_ON_THRESHOLD = 0x12,
        QUERY_UP_SWITCH_OFF_THRESHOLD = 0x13,
        QUERY_DOWN_SWITCH_ON_THRESHOLD = 0x14,
        QUERY_DOWN_SWITCH_OFF_THRESHOLD = 0x15,
        QUERY_ERROR_HOLD_OFF_TIME = 0x16,
        QUERY_GEAR_TYPE = 0x17,
        QUERY_REFERENCE_RUNNING = 0x19,
        QUERY_REFERENCE_MEASUREMENT_FAILED = 0x1A,
        QUERY_EXTENDED_VERSION_NUMBER = 0x1F,
        RESERVED_COMMAND = 0xFF
    }
}
