/*
 * Encodes a two-byte timing entry: a 15-bit duration plus a high/low flag held in the top bit of a
 * little-endian 16-bit word. The constructor and every read and write path mask bit 15 out of the
 * duration, so the duration can never disturb the flag. The nullable-byte path turns any null byte
 * into an invalid zero entry.
 */
using System;
using System.Collections.Generic;

namespace JalreRio.Bravilix.Defines
{
    public class cTimingData : aBravilixDataType
    {
        #region Data
        public bool m_high;
        /// <summary>
        /// The constructor masks bit 15 away, so durations range from 0 to 0x7FFF.
        /// </summary>
        public ushort m_duration; //15 bits
        #endregion

        #region Constructor
        public cTimingData(ushort duration, bool high)
        {
            m_duration = (ushort)(duration & ~0x8000);
            m_high = high;
        }
        #endregion

        #region Static Methods
        public static int GetMinLength()
        {
            return 2;
        }

        public static cTimingData FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null && list.Count >= GetMinLength())
            {
                //read the data
                UInt16 word = (UInt16)((((UInt16)list[1]) << 8) | ((UInt16)list[0]));

                ushort duration = (ushort)(word & ~0x8000);
                bool high = ((word & 0x8000) != 0);

                if (remove_data == true)
                {
                    list.RemoveRange(0, GetMinLength());
                }

                return new cTimingData(duration, high);
            }

            return null;
        }

        public static cTimingData FromValidBytes(List<byte?> list, bool remove_data)
        {
            if (list != null && list.Count >= GetMinLength())
            {
                //first check the data is valid
                for (int b = 0; b < GetMinLength(); b++)
                {
                    // A single null byte marks the whole entry unknown.
                    if (list[b] == null)
                    {
                        if (remove_data == true)
                        {
                            // Both bytes are still consumed, so any following fields in the stream
                            // stay aligned.
                            list.RemoveRange(0, GetMinLength());
                        }

                        // The invalid placeholder carries duration 0 and low. Only its valid flag
                        // tells it apart from real data.
                        return new cTimingData(0, false) { valid = false };
                    }
                }

                //read the data
                UInt16 word = (UInt16)((((UInt16)list[1]) << 8) | ((UInt16)list[0]));

                ushort duration = (ushort)(word & ~0x8000);
                bool high = ((word & 0x8000) != 0);

                if (remove_data == true)
                {
                    list.RemoveRange(0, GetMinLength());
                }

                return new cTimingData(duration, high);
            }

            return null;
        }

        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                //convert the data to a short
                ushort duration = (ushort)(m_duration & ~0x8000);

                if (m_high == true)
                {
                    // The flag is put back into bit 15, so this is the exact inverse of FromBytes.
                    duration |= 0x8000;
                }

                //add to the byte list
                list.Add((Byte)((duration & 0xFF)));
                list.Add((Byte)((duration >> 8) & 0xFF));
            }
        }

        public override void ToValidBytes(List<byte?> list)
        {
            if (list != null)
            {
                if (valid == true)
                {
                    //convert the data to a short
                    ushort duration = (ushort)(m_duration & ~0x8000);

                    if (m_high == true)
                    {
                        duration |= 0x8000;
                    }

                    //add to the byte list
                    list.Add((Byte)((duration & 0xFF)));
                    list.Add((Byte)((duration >> 8) & 0xFF));
                }
                else
                {
                    // An invalid entry still takes up its two positions, as nulls, so the stream
                    // layout stays fixed.
                    for (int b = 0; b < GetMinLength(); b++) 
                    {
                        list.Add(null);
                    }
                }
            }
        }

        public override byte GetChecksum()
        {
            try
            {
                //convert the data to a short
                ushort duration = (ushort)(m_duration & ~0x8000);

                if (m_high == true)
                {
                    duration |= 0x8000;
                }

                //calculate checksum
                byte checksum = 0;
                // The byte sum wraps modulo 256. For example, 0x34 plus 0x92 gives 0xC6.
                checksum += (Byte)((duration & 0xFF));
                checksum += (Byte)((duration >> 8) & 0xFF);

                return checksum;
            }
            catch { }
            return 0;
        }

        public override int GetLength()
        {
            return GetMinLength();
        }
        #endregion
    }
}
