using System;
using JalreRio.Tag;
using Defines = JalreRio.Tag.Defines;
using Numbers = SupportLibrary.Numbers.cNumbers;
using EnumHelper = SupportLibrary.Enum.cEnum;

namespace SequencesDLLInterface.Sequences
{
    /// <summary>
    /// Rücgabeklasse einer empfangenen Mitteilung vom DALI-Sniffer
    /// </summary>
    public class cDALISnifferMonitorData
    {
        /// <summary>
        /// Telegrammtyp
        /// </summary>
        public Defines.eDALIFrameTag m_frame_type;
        /// <summary>
        /// Zeitpunkt der Empfangung der ersten Flanke
        /// </summary>
        public UInt64 m_first_edge_timestamp;
        /// <summary>
        /// Zeitpunkt der Empfangung der letzten Flanke
        /// </summary>
        public UInt64 m_last_edge_timestamp;
        /// <summary>
        /// Empfangenes Telegramm
        /// </summary>
        public UInt32 m_frame;

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        /// <param name="frame_type"></param>
        /// <param name="first_edge"></param>
        /// <param name="last_edge"></param>
        /// <param name="frame"></param>
        public cDALISnifferMonitorData(Defines.eDALIFrameTag frame_type, UInt64 first_edge, UInt64 last_edge, UInt32 frame)
        {
            // All four fields are value types, so an instance holds no references shared with its
            // caller.
            m_frame_type = frame_type;
            m_first_edge_timestamp = first_edge;
            m_last_edge_timestamp = last_edge;
            m_frame = frame;
        }

        /// <summary>
        /// Neue Klasseninstanz mit identischer Datenübertragung
        /// </summary>
        /// <returns></returns>
        public cDALISnifferMonitorData GetCopy()
        {
            // Because every field is a value type, the copy is fully independent of this instance.
            return new cDALISnifferMonitorData(m_frame_type, m_first_edge_timestamp, m_last_edge_timestamp, m_frame);
        }
    }
}
