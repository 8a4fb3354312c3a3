/*
 * Holds one sniffer result: a status starting as UNKNOWN, three timestamps, and a frame value with
 * its signed size, all zero by default.
 */
namespace JalreRio.MacroInterface
{
    public class cSnifferResult
    {
        public eSnifferResult m_result = eSnifferResult.UNKNOWN;

        public ulong m_timestamp_0 = 0;
        public ulong m_timestamp_1 = 0;
        public ulong m_timestamp_2 = 0;

        public uint m_frame = 0;
        public sbyte m_frame_size = 0;

        /// <summary>
        /// Copies field by field; every field is a value type, so the copy shares nothing with the
        /// original.
        /// </summary>
        public cSnifferResult GetCopy()
        {
            return new cSnifferResult
            {
                m_result = m_result,
                m_timestamp_0 = m_timestamp_0,
                m_timestamp_1 = m_timestamp_1,
                m_timestamp_2 = m_timestamp_2,

                m_frame = m_frame,
                m_frame_size = m_frame_size,
            };
        }
    }
}
