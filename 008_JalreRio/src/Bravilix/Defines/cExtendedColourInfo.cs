/*
 * Decodes a fixed 26-byte extended colour record from the front of a byte list and appends it back
 * in the same order; the valid-byte forms and equality go through inherited helpers that get that
 * fixed length.
 */
using System.Collections.Generic;
using System.Linq;

namespace JalreRio.Bravilix.Defines
{
    /// <summary>
    /// A colour with every form at once, 16-bit values low byte first: type, x, y, tc, six
    /// primaries, the RGBWAF control byte and six RGBWAF bytes.
    /// </summary>
    public class cExtendedColourInfo : aBravilixDataType
    {
        public cColourEnums.eColourType m_type;
        public ushort m_x;
        public ushort m_y;
        public ushort m_tc;
        public ushort[] m_p = new ushort[6];
        public byte m_control_rgbwaf;
        public byte[] m_rgbwaf = new byte[6];

        public static int GetMinLength()
        {
            return 26;
        }

        public static cExtendedColourInfo FromBytes(List<byte> list, bool remove_data)
        {
            // A null list or one with fewer than 26 bytes gives null and is not touched.
            if (list == null || list.Count < GetMinLength())
                return null;
            // Offsets: type 0, x 1–2, y 3–4, tc 5–6, primaries 7–18, RGBWAF control 19, RGBWAF
            // bytes 20–25.
            cExtendedColourInfo info = new cExtendedColourInfo
            {
                m_type = (cColourEnums.eColourType)list[0],
                m_x = (ushort)((list[2] << 8) | list[1]),
                m_y = (ushort)((list[4] << 8) | list[3]),
                m_tc = (ushort)((list[6] << 8) | list[5]),
                m_control_rgbwaf = list[19],
            };
            for (int i = 0; i < 6; i++)
            {
                // Primary i takes bytes 7+2i (low) and 8+2i (high), so i = 5 reads 17 and 18, just
                // before the control byte; RGBWAF byte i sits at 20+i.
                info.m_p[i] = (ushort)((list[8 + 2 * i] << 8) | list[7 + 2 * i]);
                info.m_rgbwaf[i] = list[20 + i];
            }
            if (remove_data)
                list.RemoveRange(0, GetMinLength());
            return info;
        }

        public static cExtendedColourInfo FromValidBytes(List<byte?> list, bool remove_data)
        {
            return ReadValidBytes(list, remove_data, GetMinLength(), bytes => FromBytes(bytes, false));
        }

        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                list.Add((byte)m_type);
                // Nine 16-bit values (x, y, tc, then the six primaries) fill bytes 1 to 18, which
                // puts the control byte at 19, where FromBytes reads it.
                foreach (ushort v in new[] { m_x, m_y, m_tc }.Concat(m_p))
                {
                    list.Add((byte)v);
                    list.Add((byte)(v >> 8));
                }
                list.Add(m_control_rgbwaf);
                list.AddRange(m_rgbwaf);
            }
        }

        public override void ToValidBytes(List<byte?> list) => WriteValidBytes(list);

        public override int GetLength() => GetMinLength();

        public override bool Equals(object obj) => HasSameBytes(obj);

        public override int GetHashCode() => (int)m_type;
    }
}
