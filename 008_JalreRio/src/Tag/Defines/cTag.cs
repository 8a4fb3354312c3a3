/*
 * The tag enums split one byte-wide code space, from 0 to 0xFF, among kinds of event, frame and
 * timing data; eCreator stands apart, its 0 to 2 overlapping eTimingTag. Apart from eCreator, no
 * two enums here share a value, and several ranges interleave: 0x40 to 0x4C mixes sequence, gear
 * data and DALI frame tags.
 */
namespace JalreRio.Tag.Defines
{
    /// <summary>
    /// eTag is the tag byte every time element carries; the tag enums below are cast to and from it.
    /// </summary>
    public static class cTag
    {
        /// <summary>
        /// Declares no members, so each value is produced by a cast and default(eTag) is 0.
        /// </summary>
        public enum eTag
        {
        }
    }

    public enum eDebugEventTag
    {
        DEBUG_DATA_EVENT = 0xFE,
        DRS_RESULT_EVENT = 0xFF,
    }

    public enum eTriggeredEventTag
    {
        API_CALL_OK = 0x13,
        API_CALL_PARAMS_NOT_VALID = 0x14,
        API_CALL_ERROR = 0x15,
        API_RESULT_OK = 0x16,
        API_RESULT_EXECUTION_DENIED = 0x17,
        API_RESULT_TIMEOUT = 0x19,
        API_RESULT_ERROR = 0x1A,
        /// <summary>
        /// Each LATE_ code is its counterpart plus 5, e.g. API_RESULT_OK 0x16 becomes 0x1B, and the
        /// gaps at 0x18 and 0x1D line up the same way.
        /// </summary>
        LATE_API_RESULT_OK = 0x1B,
        LATE_API_RESULT_EXECUTION_DENIED = 0x1C,
        LATE_API_RESULT_TIMEOUT = 0x1E,
        LATE_API_RESULT_ERROR = 0x1F
    }

    public enum eTimeEventTag
    {
        TIME_EVENT = 0x20
    }

    public enum eTimingTag
    {
        FALL = 0x00,
        RISE = 0x01,
        SPIKE = 0x02,
        /// <summary>
        /// Overflow variants are their base edge plus 3: FALL 0 gives OVERFLOW_FALL 3.
        /// </summary>
        OVERFLOW_FALL = 3,
        OVERFLOW_RISE = 4,
        OVERFLOW_SPIKE = 5,
    }

    public enum eCreator
    {
        UNKNOWN = 0,
        COM_HANDLER = 1,
        SEQUENCES = 2,
    }

    public enum eSequenceEventTag
    {
        TEST = 0x40,
        TEST_RESULT = 0x41,
        STEP = 0x42,
        STEP_RESULT = 0x43,
        STEP_EVALUATE = 0x44,
        /// <summary>
        /// TEST_UNIT is 0x4B, past 0x45 to 0x4A, which gear data and DALI frame tags hold.
        /// </summary>
        TEST_UNIT = 0x4B,
    }

    public enum eDALIEventTag
    {
        RECEIVE_SYNC = 96,                      // 0x60
        RECEIVE_BEGIN = RECEIVE_SYNC + 0x01,              // reserved 0x61
        RECEIVE_END = RECEIVE_SYNC + 0x02,             // reserved 0x62
        RECEIVE_END_BF = RECEIVE_SYNC + 0x03,          // reserved 0x63
        RECEIVE_END_FF = RECEIVE_SYNC + 0x04,          // reserved 0x64
        RECEIVE_END_FF24 = RECEIVE_SYNC + 0x05,        // reserved 0x65
        RECEIVE_END_FE = RECEIVE_SYNC + 0x06,          // reserved 0x66
        TIMEOUT_13_5MS_EVENT = RECEIVE_SYNC + 0x07,    // reserved 0x67
        BIT_TIME_VIOLATION_EVENT = RECEIVE_SYNC + 0x08,// reserved 0x68
        BUS_POWER_DOWN_EVENT = RECEIVE_SYNC + 0x09,    // reserved 0x69
        BUS_SHORTAGE_EVENT = RECEIVE_SYNC + 0x0A,      // reserved 0x6A
        RECEIVE_END_SYNC = RECEIVE_SYNC + 0x0B,        // reserved 0x6B
        RECEIVE_END_FF32 = RECEIVE_SYNC + 0x0C,        // 0x6C
        /// <summary>
        /// Line status codes skip to offset 0x10, so they do not follow RECEIVE_END_FF32 directly;
        /// offsets 0x0D to 0x0F are unused here.
        /// </summary>
        LINE_STATUS_IDLE = RECEIVE_SYNC + 0x10,        // 0x70
        LINE_STATUS_SHORTAGE = RECEIVE_SYNC + 0x11    // 0x71
    }

    public enum eMacroTag
    {
        MACRO_COMMAND = 0x80,                   // 128
    }


    public enum eGearDataValueChangeTag
    {
        GEAR_DATA_VALUE_CHANGE = 0x45,
    }

    public enum eDALIFrameTag
    {
        FORWARD_FRAME = 6,
        BACKWARD_FRAME = 7,
        FRAMING_ERROR = 8,
        IDLE = 9,
        SHORTAGE = 10,
        MIN_TIMEOUT = 11,
        MAX_TIMEOUT = 12,
        /// <summary>
        /// Wider and unusual frames use 0x46 onward, with 0x4B left to eSequenceEventTag.TEST_UNIT
        /// before FORWARD_32BIT_FRAME at 0x4C.
        /// </summary>
        FORWARD_24BIT_FRAME = 0x46,
        UNKNOWN_FRAME = 0x47,
        BIT_VIOLATION_START = 0x48,
        BIT_VIOLATION_STOP = 0x49,
        BUS_POWER_DOWN = 0x4A,
        FORWARD_32BIT_FRAME = 0x4C
    }

    public enum eSessionTag
    {
        SYSTEM_SESSION = 0x0D,
        APPLICATION_SESSION = 0x0E
    }

    public enum eSpecialEventTag
    {
        REBOOT = 0x0F,
        PACKET_LOST = 0x10,
        STREAM_LOST = 0x11,
        CONNECTION_LOST = 0x12
    }


}
