/*
 * Lists the outcomes a DALI bus exchange can report; NO_ANSWER shares the value 0 with TIMEOUT.
 */
namespace JalreRio.DALI.Constants
{
    public enum eDaliResult
    {
        UNKNOWN = -1,
        TIMEOUT = 0,
        NO_ANSWER = TIMEOUT,
        ANSWER = 1,
        FRAMING_ERROR = 2,
        BUSY = 3,
        ERROR = 4,
        TIMEOUT_AFTER_FRAMING_ERROR,
        ANSWER_AFTER_FRAMING_ERROR,
        FRAMING_ERROR_AFTER_FRAMING_ERROR
    }
}
