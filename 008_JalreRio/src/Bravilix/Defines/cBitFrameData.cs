using System.Collections.Generic;

namespace JalreRio.Bravilix.Defines
{
    /// <summary>
    /// The bit frame of GearsDefines.cBitFrameData, in the same 22-byte layout, as a data type of
    /// these defines.
    /// </summary>
    public class cBitFrameData : aBravilixDataType
    {
        public GearsDefines.cBitFrameData m_frame;

        public static cBitFrameData FromBytes(List<byte> list, bool remove_data)
        {
            GearsDefines.cBitFrameData frame = GearsDefines.cBitFrameData.FromBytes(list, remove_data);
            return (frame != null) ? new cBitFrameData { m_frame = frame } : null;
        }

        /// <summary>
        /// A missing byte gives an invalid frame; its bytes are consumed all the same.
        /// </summary>
        public static cBitFrameData FromValidBytes(List<byte?> list, bool remove_data)
        {
            int length = GearsDefines.cBitFrameData.GetMinLength();
            if (list == null || list.Count < length)
                return null;
            List<byte?> bytes = list.GetRange(0, length);
            if (remove_data)
                list.RemoveRange(0, length);
            if (bytes.Contains(null))
                return new cBitFrameData { valid = false };
            return FromBytes(bytes.ConvertAll(b => b.Value), false);
        }
    }
}
