/*
 * Sparse byte codes at 0x00, 0x10 to 0x13 and 0x1A to 0x1F, with RESERVED_COMMAND at 0xFF; casting
 * any other byte gives an unnamed value.
 */
namespace JalreRio.DALI.Constants
{
    public enum eDaliCommand_203 : byte
    {
        RESET_STORED_HID_FAILURE = 0x00,
        START_IDENTIFICATION = 0x10,
        QUERY_THERMAL_LOAD = 0x11,
        QUERY_THERMAL_OVERLOAD_TIME_HB = 0x12,
        QUERY_THERMAL_OVERLOAD_TIME_LB = 0x13,
        QUERY_HID_FEATURES = 0x1A,
        QUERY_ACTUAL_HID_FAILURE = 0x1B,
        QUERY_STORED_HID_FAILURE = 0x1C,
        QUERY_HID_STATUS = 0x1D,
        PERFORM_DTR_SELECTED_FUNCTION = 0x1E,
        QUERY_EXTENDED_VERSION_NUMBER = 0x1F,
        RESERVED_COMMAND = 0xFF
    }
}
