using System.Collections.Generic;

namespace JalreRio.Bravilix.Defines
{
    /// <summary>
    /// An event of one source at a time stamp: the 16-bit source, then the 32-bit time stamp, both
    /// low byte first.
    /// </summary>
    public class cTimeEvent : aBravilixDataType
    {
        public cTimeEventEnums.eEventSource m_source = cTimeEventEnums.eEventSource.UNKNOWN;
        public uint m_time_stamp;

        public static int GetMinLength()
        {
            return 6;
        }

        /// <summary>
        /// A source that eEventSource does not name reads as UNKNOWN.
        /// </summary>
        public static cTimeEvent FromBytes(List<byte> list, bool remove_data)
        {
            if (list == null || list.Count < GetMinLength())
                return null;
            cTimeEvent time_event = new cTimeEvent
            {
                m_source = SupportLibrary.Enum.cEnum.GetEnum((list[1] << 8) | list[0], cTimeEventEnums.eEventSource.UNKNOWN),
                m_time_stamp = (uint)((list[5] << 24) | (list[4] << 16) | (list[3] << 8) | list[2]),
            };
            if (remove_data)
                list.RemoveRange(0, GetMinLength());
            return time_event;
        }

        /// <summary>
        /// A missing byte gives an invalid event of source UNKNOWN.
        /// </summary>
        public static cTimeEvent FromValidBytes(List<byte?> list, bool remove_data)
        {
            return ReadValidBytes(list, remove_data, GetMinLength(), bytes => FromBytes(bytes, false));
        }
    }
}
