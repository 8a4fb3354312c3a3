/*
 * Two enums: text formats for values, and kinds of exception.
 */
namespace JalreRio.DALI.Helper2
{
    public enum eStrFormat
    {
        /// <summary>
        /// DEFAULT has value zero, the default of an unset eStrFormat.
        /// </summary>
        DEFAULT,
        DECIMAL,
        HEX_1BYTE,
        HEX_2BYTES,
        HEX_3BYTES,
        HEX_4BYTES,
        BINARY,
        BOOL,
        RANDOM_ADDRESS,
        VERSION_NUMBER
    }

    public enum eExceptionType
    {
        UNKNOWN,
        TEST_SYSTEM,
        VIOLATION,
        NO_ANSWER,
        VALUE,
        COMPLETED_WITH_ERRORS
    }
}
