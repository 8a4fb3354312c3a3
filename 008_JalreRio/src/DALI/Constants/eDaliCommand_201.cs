/*
 * Byte codes: one query at 0x1F, with UNKNOWN at 0xFE and RESERVED_COMMAND at 0xFF.
 */
namespace JalreRio.DALI.Constants
{
    public enum eDaliCommand_201 : byte
    {
        QUERY_EXTENDED_VERSION_NUMBER = 0x1F,
        UNKNOWN = 0xFE,
        RESERVED_COMMAND = 0xFF
    }
}
