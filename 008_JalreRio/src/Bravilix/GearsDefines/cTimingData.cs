/*
 * Stores one timing step as a 15-bit duration and a level flag packed into one little-endian
 * ushort, with the flag in bit 15. The constructor, FromBytes, ToBytes and GetChecksum all use the
 * same split, so a duration wider than 15 bits loses its top bit.
 */
using System;
using System.Collections.Generic;

namespace JalreRio.Bravilix.GearsDefines
{
    public class cTimingData : aBravilixDataType
    {
        public bool m_high; //1 bit
        public ushort m_duration;  //15 bits
     
        public cTimingData(ushort duration, bool high)
        {
            // Example: a duration of 40000 becomes 40000 & 0x7FFF = 7232.
            this.m_duration = (ushort)(duration & ((1 << 15) - 1));
            this.m_high = high;
        }

        public static int GetMinLength()
        {
            return 2;
        }

        public static cTimingData FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null)
            {
                if (list.Count >= GetMinLength())
                {
                    // Bit 15 is the flag, and the low 15 bits are the duration.
                    ushort all_ushort = (ushort)((list[1] << 8) | (list[0]));
                    ushort duration = (ushort)(all_ushort & ((1 << 15) - 1));
                    bool high = ((all_ushort & (1 << 15)) != 0) ? true : false;

                    // Removal follows the reads, so a null or 1-byte list returns null unchanged.
                    if (remove_data == true)
                    {
                        list.RemoveRange(0, GetMinLength());
                    }

                    cTimingData ret = new cTimingData(duration, high);

                    return ret;
                }
            }

            return null;
        }

        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                // Example: duration 1000 with high set gives 0x83E8, written as 0xE8 0x83.
                ushort all_ushort = (ushort)(m_duration & ((1 << 15) - 1));
                if (m_high == true)
                {
                    all_ushort |= (1 << 15);
                }

                list.Add(System.Convert.ToByte((all_ushort >> 0) & 0xFF));
                list.Add(System.Convert.ToByte((all_ushort >> 8) & 0xFF));
            }
        }

        /// <summary>
        /// Uses the same packing as ToBytes; the example above sums to 0xE8 + 0x83 = 0x16B, which
        /// wraps to 0x6B. Returns 0 if anything throws.
        /// </summary>
        public override byte GetChecksum()
        {
            try
            {
                ushort all_ushort = (ushort)(m_duration & ((1 << 15) - 1));
                if (m_high == true)
                {
                    all_ushort |= (1 << 15);
                }

                byte ret = 0;

                ret += (byte)((all_ushort >> 0) & 0xFF);
                ret += (byte)((all_ushort >> 8) & 0xFF);

                return ret;
            }
            catch { }
            return 0;
        }

        public override int GetLength()
        {
            return GetMinLength();
        }
    }
}
