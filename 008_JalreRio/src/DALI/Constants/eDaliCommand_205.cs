/*
 * Byte codes at 0x00 to 0x01, 0x0E to 0x1A and 0x1F, with RESERVED_COMMAND at 0xFF.
 * REFERENCE_SYSTEM_POWER shares 0x00 with eDaliCommand_204, and 0x10, 0x11, 0x19 and 0x1A carry
 * the same names there too.
 */
namespace JalreRio.DALI.Constants
{
    public enum eDaliCommand_205 : byte
    {
        REFERENCE_SYSTEM_POWER = 0x00,
        SELECT_DIMMING_CURVE = 0x01,
        QUERY_DIMMING_CURVE = 0x0E,
        QUERY_DIMMER_STATUS = 0x0F,
        QUERY_FEATURES = 0x10,
        QUERY_FAILURE_STATUS = 0x11,
        QUERY_DIMMER_TEMPERATURE = 0x12,
        QUERY_RMS_SUPPLY_VOLTAGE = 0x13,
        QUERY_SUPPLY_FREQUENCY = 0x14,
        QUERY_RMS_LOAD_VOLTAGE = 0x15,
        QUERY_RMS_LOAD_CURRENT = 0x16,
        QUERY_REAL_LOAD_POWER = 0x17,
        QUERY_LOAD_RATING = 0x18,
        QUERY_REFERENCE_RUNNING = 0x19,
        QUERY_REFERENCE_MEASUREMENT_FAILED = 0x1A,
        QUERY_EXTENDED_VERSION_NUMBER = 0x1F,
        RESERVED_COMMAND = 0xFF
    }
}
