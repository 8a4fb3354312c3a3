/*
 * Negative codes are test-system and unknown outcomes; for 0 to 5, value / 3 gives the first event
 * and value % 3 the second.
 */
namespace JalreRio.DALI.Constants
{
    public enum eDRSResult
    {
        TEST_SYSTEM_ERROR = -2,
        UNKNOWN = -1,
        TIMEOUT_AFTER_FF = 0,
        ANSWER_AFTER_FF = 1,
        FRAMING_ERROR_AFTER_FF = 2,
        TIMEOUT_AFTER_FRAMING_ERROR = 3,
        ANSWER_AFTER_FRAMING_ERROR = 4,
        FRAMING_ERROR_AFTER_FRAMING_ERROR = 5
    }
}
