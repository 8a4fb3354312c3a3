/*
 * Received frame types fall into groups: SYNC through BUS_SHORTAGE_EVENT take 0 to 5 implicitly,
 * SYNC_END sits alone at 0x10, the line statuses start at 0x20, and UNKNOWN is 0xFF.
 */
namespace JalreRio.Bravilix.Defines
{
    public static class cFrameReceivedEnums
    {
        public enum eFrameType
        {
            SYNC = 0,
            FRAME,
            FRAMING_ERROR_BEGIN,
            FRAMING_ERROR_END,
            BUS_POWER_DOWN_EVENT,
            BUS_SHORTAGE_EVENT,
            SYNC_END = 0x10,
            LINE_STATUS_IDLE = 0x20,
            LINE_STATUS_SHORTAGE,
            UNKNOWN = 0xFF
        }
    }
}
