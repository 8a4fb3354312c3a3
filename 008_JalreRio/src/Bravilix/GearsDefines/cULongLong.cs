/*
 * Wraps a 64-bit unsigned value as an 8-byte little-endian record. FromBytes reads byte 0 as the
 * least significant and can consume the 8 bytes. ToBytes writes them back in the same order,
 * GetChecksum sums them modulo 256, and FromObject converts an object into an instance.
 */
using System;
using System.Collections.Generic;

namespace JalreRio.Bravilix.GearsDefines
{
    public class cULongLong : aBravilixDataType
    {
        public ulong m_ulong;

        public cULongLong(ulong _ulong)
        {
            this.m_ulong = _ulong;
        }

        public static int GetMinLength()
        {
            return 8;
        }

        /// <summary>
        /// A null list or one with fewer than 8 bytes returns null, and nothing is removed.
        /// </summary>
        public static cULongLong FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null)
            {
                if (list.Count >= GetMinLength())
                {
                    // Example: bytes 01 00 00 00 00 00 00 80 give 0x8000000000000001.
                    ulong _ulong = (((ulong)list[7]) << 56) | (((ulong)list[6]) << 48) | (((ulong)list[5]) << 40) | (((ulong)list[4]) << 32) | (((ulong)list[3]) << 24) | (((ulong)list[2]) << 16) | (((ulong)list[1]) << 8) | ((ulong)(list[0]));

                    if (remove_data == true)
                    {
                        list.RemoveRange(0, GetMinLength());
                    }

                    cULongLong ret = new cULongLong(_ulong);

                    return ret;
                }
            }

            return null;
        }

        /// <summary>
        /// A null object gives the value 0, and a boxed ulong or a cULongLong is copied into a new
        /// instance. Any other type returns null, including smaller boxed integers such as int,
        /// because the exact runtime type is compared.
        /// </summary>
        public static cULongLong FromObject(object o)
        {
            if (o != null)
            {
                if (o.GetType() == typeof(ulong))
                {
                    return new cULongLong((ulong)o);
                }
                else if (o.GetType() == typeof(cULongLong))
                {
                    return new cULongLong(((cULongLong)o).m_ulong);
                }
            }
            else
            {
                return new cULongLong(0);
            }

            return null;
        }

        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                list.Add(System.Convert.ToByte((m_ulong >> 0) & 0xFF));
                list.Add(System.Convert.ToByte((m_ulong >> 8) & 0xFF));
                list.Add(System.Convert.ToByte((m_ulong >> 16) & 0xFF));
                list.Add(System.Convert.ToByte((m_ulong >> 24) & 0xFF));
                list.Add(System.Convert.ToByte((m_ulong >> 32) & 0xFF));
                list.Add(System.Convert.ToByte((m_ulong >> 40) & 0xFF));
                list.Add(System.Convert.ToByte((m_ulong >> 48) & 0xFF));
                list.Add(System.Convert.ToByte((m_ulong >> 56) & 0xFF));
            }
        }

        /// <summary>
        /// Example: the value 0x0102 sums to 0x02 + 0x01 = 3. Returns 0 if anything throws.
        /// </summary>
        public override byte GetChecksum()
        {
            try
            {
                byte ret = 0;
                ret += (byte)((m_ulong >> 0) & 0xFF);
                ret += (byte)((m_ulong >> 8) & 0xFF);
                ret += (byte)((m_ulong >> 16) & 0xFF);
                ret += (byte)((m_ulong >> 24) & 0xFF);
                ret += (byte)((m_ulong >> 32) & 0xFF);
                ret += (byte)((m_ulong >> 40) & 0xFF);
                ret += (byte)((m_ulong >> 48) & 0xFF);
                ret += (byte)((m_ulong >> 56) & 0xFF);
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
