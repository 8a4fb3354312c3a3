/*
 * Command byte codes fill 0x00 to 0x1F without gaps, with UNKNOWN at 0xFE and RESERVED_COMMAND at
 * 0xFF, so every byte up to 0x1F casts to a named member. The byte base type lets a received
 * command byte be cast directly. The same byte means a different command in each of the other
 * eDaliCommand enums: 0x11 is QUERY_BATTERY_CHARGE here but QUERY_THERMAL_LOAD in
 * eDaliCommand_203.
 */
namespace JalreRio.DALI.Constants
{
    public enum eDaliCommand_202 : byte
    {
        REST = 0x00,
        INHIBIT = 0x01,
        RE_LIGHT_RESET_INHIBIT = 0x02,
        START_FUNCTION_TEST = 0x03,
        START_DURATION_TEST = 0x04,
        STOP_TEST = 0x05,
        RESET_FUNCTION_TEST_DONE_FLAG = 0x06,
        RESET_DURATION_TEST_DONE_FLAG = 0x07,
        RESET_LAMP_TIME = 0x08,
        STORE_DTR_AS_EMERGENCY_LEVEL = 0x09,
        STORE_TEST_DELAY_TIMING_HIGH_BYTE = 0x0A,
        STORE_TEST_DELAY_TIMING_LOW_BYTE = 0x0B,
        STORE_FUNCTION_TEST_INTERVAL = 0x0C,
        STORE_DURATION_TEST_INTERVAL = 0x0D,
        STORE_TEST_EXECUTION_TIMEOUT = 0x0E,
        STORE_PROLONG_TIME = 0x0F,
        START_IDENTIFICATION = 0x10,
        QUERY_BATTERY_CHARGE = 0x11,
        QUERY_TEST_TIMING = 0x12,
        QUERY_DURATION_TEST_RESULT = 0x13,
        QUERY_LAMP_EMERGENCY_TIME = 0x14,
        QUERY_LAMP_TOTAL_OPERATION_TIME = 0x15,
        QUERY_EMERGENCY_LEVEL = 0x16,
        QUERY_EMERGENCY_MIN_LEVEL = 0x17,
        QUERY_EMERGENCY_MAX_LEVEL = 0x18,
        QUERY_RATED_DURATION = 0x19,
        QUERY_EMERGENCY_MODE = 0x1A,
        QUERY_FEATURES = 0x1B,
        QUERY_FAILURE_STATUS = 0x1C,
        QUERY_EMERGENCY_STATUS = 0x1D,
        PERFORM_DTR_SELECTED_FUNCTION = 0x1E,
        QUERY_EXTENDED_VERSION_NUMBER = 0x1F,
        UNKNOWN = 0xFE,
        RESERVED_COMMAND = 0xFF
    }
}
