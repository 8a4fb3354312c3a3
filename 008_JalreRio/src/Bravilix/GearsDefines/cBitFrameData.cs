/*
 * Packs a bit-frame setting into a fixed 22-byte little-endian record and reads it back. FromBytes
 * reads every field at a fixed offset from the front of a byte list, can consume those bytes, and
 * builds an instance through the constructor. ToBytes appends the same layout in the same order,
 * and GetChecksum sums exactly those bytes modulo 256. The three methods only stay in step while
 * they share one field order. Each of the two flags travels as one byte.
 */
using System;
using System.Collections.Generic;

namespace JalreRio.Bravilix.GearsDefines
{
    /// <summary>
    /// All fields are private and set only by the constructor, and ToBytes and GetChecksum build
    /// the wire form from them.
    /// </summary>
    public class cBitFrameData : aBravilixDataType
    {
        private ushort m_te_high_size;
        private ushort m_te_low_size;
        private byte m_rise_time;
        private byte m_fall_time;
        private bool m_use_manchester;
        private byte m_num_bits;
        /// <summary>
        /// The frame always takes 8 bytes on the wire, whatever m_num_bits says, and no bits above
        /// m_num_bits are masked off here.
        /// </summary>
        private ulong m_frame;
        private byte m_num_stopcondition_bits;
        private bool m_stopcondition_is_low;
        private uint m_minimum_timeout;

        public cBitFrameData(ushort te_high_size, ushort te_low_size, byte rise_time, byte fall_time, bool use_manchester, byte num_bits, ulong frame, byte num_stopcondition_bits, bool stopcondition_is_low, uint minimum_timeout)
        {
            this.m_te_high_size = te_high_size;
            this.m_te_low_size = te_low_size;
            this.m_rise_time = rise_time;
            this.m_fall_time = fall_time;
            this.m_use_manchester = use_manchester;
            this.m_num_bits = num_bits;
            this.m_frame = frame;
            this.m_num_stopcondition_bits = num_stopcondition_bits;
            this.m_stopcondition_is_low = stopcondition_is_low;
            this.m_minimum_timeout = minimum_timeout;
        }

        /// <summary>
        /// The field sizes add up as 2+2+1+1+1+1+8+1+1+4 = 22, so this must change whenever a field
        /// is added to or removed from the layout.
        /// </summary>
        public static int GetMinLength()
        {
            return 22;
        }

        /// <summary>
        /// Returns null for a null list or one shorter than 22 bytes, and leaves that list
        /// untouched. With remove_data set, the 22 bytes are removed only after every field has
        /// been read.
        /// </summary>
        public static cBitFrameData FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null)
            {
                if (list.Count >= GetMinLength())
                {
                    // The low byte comes first: bytes 0x10 0x27 give 0x2710 = 10000.
                    ushort te_high_size = (ushort)((list[1] <<8) | list[0]);
                    ushort te_low_size = (ushort)((list[3] << 8) | list[2]);
                    byte rise_time = (byte)(list[4]);
                    byte fall_time = (byte)(list[5]);
                    // Any nonzero byte decodes as true, and ToBytes writes it back as 1, so a
                    // round trip can change this byte.
                    bool use_manchester = ((list[6] == 0) ? false : true);
                    byte num_bits = (byte)(list[7]);
                    // Offsets 8 to 15, with byte 8 as the least significant.
                    ulong frame = (((ulong)list[15]) << 56) | (((ulong)list[14]) << 48) | (((ulong)list[13]) << 40) | (((ulong)list[12]) << 32) | (((ulong)list[11]) << 24) | (((ulong)list[10]) << 16) | (((ulong)list[9]) << 8) | (((ulong)list[8]));
                    byte num_stopcondition_bits = (byte)(list[16]);
                    bool stopcondition_is_low = ((list[17] == 0) ? false : true);
                    // Offsets 18 to 21, little-endian like the other multi-byte fields.
                    uint minimum_timeout = (((uint)list[21]) << 24) | (((uint)list[20]) << 16) | (((uint)list[19]) << 8) | (((uint)list[18]));

                    if (remove_data == true)
                    {
                        list.RemoveRange(0, GetMinLength());
                    }

                    cBitFrameData ret = new cBitFrameData(te_high_size, te_low_size, rise_time, fall_time, use_manchester, num_bits, frame, num_stopcondition_bits, stopcondition_is_low, minimum_timeout);

                    return ret;
                }
            }

            return null;
        }

        /// <summary>
        /// Appends exactly 22 bytes in the offset order FromBytes expects, and does nothing for a
        /// null list. Each masked value fits in a byte, so Convert.ToByte gets values from 0 to 255
        /// only.
        /// </summary>
        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                list.Add(System.Convert.ToByte((m_te_high_size >> 0) & 0xFF));
                list.Add(System.Convert.ToByte((m_te_high_size >> 8) & 0xFF));
                list.Add(System.Convert.ToByte((m_te_low_size >> 0) & 0xFF));
                list.Add(System.Convert.ToByte((m_te_low_size >> 8) & 0xFF));
                list.Add(m_rise_time);
                list.Add(m_fall_time);
                if (m_use_manchester == true)
                {
                    list.Add(System.Convert.ToByte(1));
                }
                else
                {
                    list.Add(System.Convert.ToByte(0));
                }
                list.Add(m_num_bits);
                list.Add(System.Convert.ToByte((m_frame >> 0) & 0xFF));
                list.Add(System.Convert.ToByte((m_frame >> 8) & 0xFF));
                list.Add(System.Convert.ToByte((m_frame >> 16) & 0xFF));
                list.Add(System.Convert.ToByte((m_frame >> 24) & 0xFF));
                list.Add(System.Convert.ToByte((m_frame >> 32) & 0xFF));
                list.Add(System.Convert.ToByte((m_frame >> 40) & 0xFF));
                list.Add(System.Convert.ToByte((m_frame >> 48) & 0xFF));
                list.Add(System.Convert.ToByte((m_frame >> 56) & 0xFF));
                list.Add(m_num_stopcondition_bits);
                if (m_stopcondition_is_low == true)
                {
                    list.Add(System.Convert.ToByte(1));
                }
                else
                {
                    list.Add(System.Convert.ToByte(0));
                }
                list.Add(System.Convert.ToByte((m_minimum_timeout >> 0) & 0xFF));
                list.Add(System.Convert.ToByte((m_minimum_timeout >> 8) & 0xFF));
                list.Add(System.Convert.ToByte((m_minimum_timeout >> 16) & 0xFF));
                list.Add(System.Convert.ToByte((m_minimum_timeout >> 24) & 0xFF));
            }
        }

        /// <summary>
        /// Adds each serialized byte into a byte that wraps modulo 256. A true flag adds 1 and a
        /// false flag adds 0, which matches the 1 or 0 that ToBytes writes. Example: te_high_size
        /// 0x01FF adds 0xFF + 0x01 = 0x100, which wraps to 0x00. Returns 0 if anything throws.
        /// </summary>
        public override byte GetChecksum()
        {
            try
            {
                byte ret = 0;

                ret += (byte)((m_te_high_size >> 0) & 0xFF);
                ret += (byte)((m_te_high_size >> 8) & 0xFF);
                ret += (byte)((m_te_low_size >> 0) & 0xFF);
                ret += (byte)((m_te_low_size >> 8) & 0xFF);
                ret += (byte)m_rise_time;
                ret += (byte)m_fall_time;
                if (m_use_manchester == true)
                {
                    ret += 1;
                }
                ret += (byte)m_num_bits;
                ret += (byte)((m_frame >> 0) & 0xFF);
                ret += (byte)((m_frame >> 8) & 0xFF);
                ret += (byte)((m_frame >> 16) & 0xFF);
                ret += (byte)((m_frame >> 24) & 0xFF);
                ret += (byte)((m_frame >> 32) & 0xFF);
                ret += (byte)((m_frame >> 40) & 0xFF);
                ret += (byte)((m_frame >> 48) & 0xFF);
                ret += (byte)((m_frame >> 56) & 0xFF);
                ret += (byte)m_num_stopcondition_bits;
                if (m_stopcondition_is_low == true)
                {
                    ret += 1;
                }
                ret += (byte)((m_minimum_timeout >> 0) & 0xFF);
                ret += (byte)((m_minimum_timeout >> 8) & 0xFF);
                ret += (byte)((m_minimum_timeout >> 16) & 0xFF);
                ret += (byte)((m_minimum_timeout >> 24) & 0xFF);

                return ret;
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// The record has a fixed size, so its length never depends on its content.
        /// </summary>
        public override int GetLength()
        {
            return GetMinLength();
        }
    }
}
