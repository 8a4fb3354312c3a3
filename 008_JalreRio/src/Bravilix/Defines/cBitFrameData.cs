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

        public static cBitFrameData FromValidBytes(List<byte?> list, bool remove_data)
        {
            return ReadValidBytes(list, remove_data, GearsDefines.cBitFrameData.GetMinLength(), bytes => FromBytes(bytes, false));
        }
    }
}
