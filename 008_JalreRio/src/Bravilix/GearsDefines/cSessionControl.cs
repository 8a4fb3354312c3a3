/*
 * Packs three ushort settings, the session id, loop count and minimum idle time, into a fixed
 * 6-byte little-endian record. FromBytes reads them at offsets 0, 2 and 4 and can consume the
 * bytes. ToBytes appends them in that order, and GetChecksum sums the same six bytes modulo 256.
 */
using System;
using System.Collections.Generic;

namespace JalreRio.Bravilix.GearsDefines
{
    public class cSessionControl : aBravilixDataType
    {
        public ushort m_session_id;
        public ushort m_session_loops;  //16bits
        public ushort m_minimum_idle_time;

        public cSessionControl(ushort session_id, ushort session_loops, ushort minimum_idle_time)
        {
            this.m_session_id = session_id;
            this.m_session_loops = session_loops;
            this.m_minimum_idle_time = minimum_idle_time;
        }

        public static int GetMinLength()
        {
            return 6;
        }

        /// <summary>
        /// A null list or one with fewer than 6 bytes returns null and is left untouched; removal
        /// comes after all the reads.
        /// </summary>
        public static cSessionControl FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null)
            {
                if (list.Count >= GetMinLength())
                {
                    // Example: bytes 0x34 0x12 give session id 0x1234.
                    ushort session_id = (ushort)((list[1] << 8) | (list[0]));
                    ushort session_loops = (ushort)((list[3] << 8) | (list[2]));
                    ushort minimum_idle_time = (ushort)((list[5] << 8) | (list[4]));

                    if (remove_data == true)
                    {
                        list.RemoveRange(0, GetMinLength());
                    }

                    cSessionControl ret = new cSessionControl(session_id, session_loops, minimum_idle_time);

                    return ret;
                }
            }

            return null;
        }

        /// <summary>
        /// Uses the same field order and byte order that FromBytes reads; a null list is ignored.
        /// </summary>
        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                list.Add(System.Convert.ToByte((m_session_id>>0)&0xFF));
                list.Add(System.Convert.ToByte((m_session_id >> 8) & 0xFF));

                list.Add(System.Convert.ToByte((m_session_loops >> 0) & 0xFF));
                list.Add(System.Convert.ToByte((m_session_loops >> 8) & 0xFF));

                list.Add(System.Convert.ToByte((m_minimum_idle_time >> 0) & 0xFF));
                list.Add(System.Convert.ToByte((m_minimum_idle_time >> 8) & 0xFF));
            }
        }

        /// <summary>
        /// Example: session id 0x1234 alone adds 0x34 + 0x12 = 0x46. Returns 0 if anything throws.
        /// </summary>
        public override byte GetChecksum()
        {
            try
            {
                byte ret = 0;

                ret += (byte)((m_session_id >> 0) & 0xFF);
                ret += (byte)((m_session_id >> 8) & 0xFF);

                ret += (byte)((m_session_loops >> 0) & 0xFF);
                ret += (byte)((m_session_loops >> 8) & 0xFF);

                ret += (byte)((m_minimum_idle_time >> 0) & 0xFF);
                ret += (byte)((m_minimum_idle_time >> 8) & 0xFF);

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
