/*
 * Byte codes at 0x00 to 0x06, 0x0E to 0x12 and 0x1F, with RESERVED_COMMAND at 0xFF.
 * SELECT_DIMMING_CURVE is 0x05 here but 0x01 in eDaliCommand_205.
 */
namespace JalreRio.DALI.Constants
{
    public enum eDaliCommand_206 : byte
    {
        SET_OUTPUT_RANGE_TO_1_10V = 0x00,
        SET_OUTPUT_RANGE_TO_0_10V = 0x01,
        SWITCH_ON_INTERNAL_PULL_UP = 0x02,
        SWITCH_OFF_INTERNAL_PULL_UP = 0x03,
        STORE_DTR_AS_PHYSICAL_MINIMUM = 0x04,
        SELECT_DIMMING_CURVE = 0x05,
        RESET_CONVERTER_SETTINGS = 0x06,
        QUERY_DIMMING_CURVE = 0x0E,
        QUERY_OUTPUT_LEVEL = 0x0F,
        QUERY_CONVERTER_FEATURES = 0x10,
        QUERY_FAILURE_STATUS = 0x11,
        QUERY_CONVERTER_STATUS = 0x12,
        QUERY_EXTENDED_VERSION_NUMBER = 0x1F,
        RESERVED_COMMAND = 0xFF
    }
}
