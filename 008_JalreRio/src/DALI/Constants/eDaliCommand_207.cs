/*
 * Byte codes at 0x00 to 0x04 and then every value from 0x0D to 0x1F, with RESERVED_COMMAND at
 * 0xFF. Codes 0x00 to 0x02 and 0x10 to 0x1B repeat eDaliCommand_204 name for name. In contrast,
 * 0x1E is QUERY_MIN_FAST_FADE_TIME here but PERFORM_DTR_SELECTED_FUNCTION in eDaliCommand_202, so
 * decoding a byte needs the right enum.
 */
namespace JalreRio.DALI.Constants
{
    public enum eDaliCommand_207 : byte
    {
        REFERENCE_SYSTEM_POWER = 0x00,
        ENABLE_CURRENT_PROTECTOR = 0x01,
        DISABLE_CURRENT_PROTECTOR = 0x02,
        SELECT_DIMMING_CURVE = 0x03,
        STORE_DTR_AS_FAST_FADE_TIME = 0x04,
        QUERY_GEAR_TYPE = 0x0D,
        QUERY_DIMMING_CURVE = 0x0E,
        QUERY_POSSIBLE_OPERATING_MODES = 0x0F,
        QUERY_FEATURES = 0x10,
        QUERY_FAILURE_STATUS = 0x11,
        QUERY_SHORT_CIRCUIT = 0x12,
        QUERY_OPEN_CIRCUIT = 0x13,
        QUERY_LOAD_DECREASE = 0x14,
        QUERY_LOAD_INCREASE = 0x15,
        QUERY_CURRENT_PROTECTOR_ACTIVE = 0x16,
        QUERY_THERMAL_SHUT_DOWN = 0x17,
        QUERY_THERMAL_OVERLOAD = 0x18,
        QUERY_REFERENCE_RUNNING = 0x19,
        QUERY_REFERENCE_MEASUREMENT_FAILED = 0x1A,
        QUERY_CURRENT_PROTECTOR_ENABLED = 0x1B,
        QUERY_OPERATING_MODE = 0x1C,
        QUERY_FAST_FADE_TIME = 0x1D,
        QUERY_MIN_FAST_FADE_TIME = 0x1E,
        QUERY_EXTENDED_VERSION_NUMBER = 0x1F,
        RESERVED_COMMAND = 0xFF
    }
}
