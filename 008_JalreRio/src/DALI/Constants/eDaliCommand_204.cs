/*
 * Byte codes come in three blocks, 0x00 to 0x02, 0x10 to 0x1B and 0x1F, with RESERVED_COMMAND at
 * 0xFF. Enum.IsDefined reports false for a byte in the gaps, such as 0x05 or 0x1C.
 */
namespace JalreRio.DALI.Constants
{
    public enum eDaliCommand_204 : byte
    {
        REFERENCE_SYSTEM_POWER = 0x00,
        ENABLE_CURRENT_PROTECTOR = 0x01,
        DISABLE_CURRENT_PROTECTOR = 0x02,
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
        QUERY_EXTENDED_VERSION_NUMBER = 0x1F,
        RESERVED_COMMAND = 0xFF
    }
}
