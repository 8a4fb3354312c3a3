/*
 * Decodes a fixed 14-byte colour record from the front of a byte list and appends the same layout
 * back; the valid-byte forms, equality and hash go through inherited helpers of aBravilixDataType.
 */
using System.Collections.Generic;

namespace JalreRio.Bravilix.Defines
{
    /// <summary>
    /// A colour as its type, a control byte and six 16-bit values, low byte first; the type tells
    /// which values count (x and y, tc, the primaries or RGBWAF).
    /// </summary>
    public class cColourInfo : aBravilixDataType
    {
        public cColourEnums.eColourType m_type;
        public byte m_control;
        public ushort[] m_v = new ushort[6];

        public static int GetMinLength()
        {
            return 14;
        }

        public static cColourInfo FromBytes(List<byte> list, bool remove_data)
        {
            // A null list or one shorter than 14 bytes gives null and is left unchanged.
            if (list == null || list.Count < GetMinLength())
                return null;
            cColourInfo info = new cColourInfo { m_type = (cColourEnums.eColourType)list[0], m_control = list[1] };
            for (int i = 0; i < info.m_v.Length; i++)
                info.m_v[i] = (ushort)((list[3 + 2 * i] << 8) | list[2 + 2 * i]);
            // The bytes are removed only after every read, because the reads index from 0.
            if (remove_data)
                list.RemoveRange(0, GetMinLength());
            return info;
        }

        public static cColourInfo FromValidBytes(List<byte?> list, bool remove_data)
        {
            return ReadValidBytes(list, remove_data, GetMinLength(), bytes => FromBytes(bytes, false));
        }

        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                list.Add((byte)m_type);
                list.Add(m_control);
                foreach (ushort v in m_v)
                {
                    list.Add((byte)v);
                    list.Add((byte)(v >> 8));
                }
            }
        }

        public override void ToValidBytes(List<byte?> list) => WriteValidBytes(list);

        public override int GetLength() => GetMinLength();

        public override bool Equals(object obj) => HasSameBytes(obj);

        /// <summary>
        /// Only the type feeds the hash, so records of the same type but different values share a
        /// hash code.
        /// </summary>
        public override int GetHashCode() => (int)m_type;
    }
}
