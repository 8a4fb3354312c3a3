/*
 * Holds an unsigned value limited to 48 bits and moves it to and from a six-byte little-endian
 * field. Readers build the value from the first six list elements and can remove them. Writers
 * append six bytes low first, or six nulls for an unknown value in the nullable-byte form.
 * FromObject accepts a UInt64, another cULong48 or null.
 */
using System;
using System.Collections.Generic;

namespace JalreRio.Bravilix.Defines
{
    public class cULong48 : aBravilixDataType
    {
        public ulong m_value;

        public cULong48(Nullable<ulong> _v)
        {
            valid = _v.HasValue;
            if (valid)
                m_value = ((_v.Value & 0x0000FFFFFFFFFFFF));
            else
                m_value = 0;
        }

        public static int GetMinLength()
        {
            return (6);
        }
        
        public static cULong48 FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null  &&  list.Count >= GetMinLength())
            {
                // Each byte is widened to ulong before shifting. An int shift by 32 or 40 would
                // use the count modulo 32, which would put byte 4 on bits 0..7 and byte 5 on bits
                // 8..15.
                ulong _v = (ulong)list[5] << 40 | (ulong)list[4] << 32 | (ulong)list[3] << 24 | (ulong)list[2] << 16 | (ulong)list[1] << 8 | (ulong)list[0] << 0;

                if (remove_data) list.RemoveRange(0, GetMinLength());
                return (new cULong48(_v));
            }
            return (null);
        }

        public static cULong48 FromValidBytes(List<Nullable<byte>> list, bool remove_data)
        {
            if (list != null  &&  list.Count >= GetMinLength())
            {
                for (int idx = 0;  idx < GetMinLength();  idx++)
                    if (!list[idx].HasValue)
                    {
                        if (remove_data) list.RemoveRange(0, GetMinLength());
                        // The six bytes are consumed even when one is null, so the next field
                        // stays at the head of the list.
                        return (new cULong48(null));
                    }

                ulong _v = (ulong)list[5].Value << 40 | (ulong)list[4].Value << 32 | (ulong)list[3].Value << 24 | (ulong)list[2].Value << 16 | (ulong)list[1].Value << 8 | (ulong)list[0].Value << 0;

                if (remove_data) list.RemoveRange(0, GetMinLength());
                return (new cULong48(_v));
            }
            return (null);
        }
        
        public static cULong48 FromObject(object o)
        {
            if (o != null)
            {
                // Values wider than 48 bits are accepted here and masked by the constructor.
                if (o.GetType() == typeof(UInt64)) return (new cULong48((UInt64)o));
                if (o.GetType() == typeof(cULong48)) return (new cULong48(((cULong48)o).m_value));
            }
            else return (new cULong48(null));
            return (null);
        }

        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                list.Add(Convert.ToByte((m_value >> 0) & 0xFF));
                list.Add(Convert.ToByte((m_value >> 8) & 0xFF));
                list.Add(Convert.ToByte((m_value >> 16) & 0xFF));
                list.Add(Convert.ToByte((m_value >> 24) & 0xFF));
                list.Add(Convert.ToByte((m_value >> 32) & 0xFF));
                // Bits 48 and up are not written, which matches the mask in the constructor.
                list.Add(Convert.ToByte((m_value >> 40) & 0xFF));
            }
        }

        public override void ToValidBytes(List<Nullable<byte>> list)
        {
            if (list != null)
            {
                if (valid)
                {
                    list.Add(Convert.ToByte((m_value >> 0) & 0xFF));
                    list.Add(Convert.ToByte((m_value >> 8) & 0xFF));
                    list.Add(Convert.ToByte((m_value >> 16) & 0xFF));
                    list.Add(Convert.ToByte((m_value >> 24) & 0xFF));
                    list.Add(Convert.ToByte((m_value >> 32) & 0xFF));
                    list.Add(Convert.ToByte((m_value >> 40) & 0xFF));
                }
                else
                    for (int i = 0; i < GetMinLength(); i++) list.Add(null);
            }
        }

        public override byte GetChecksum()
        {
            try
            {
                byte sum = 0;
                // The six bytes are summed into a byte: 0x010203040506 gives 1 + 2 + 3 + 4 + 5 + 6
                // = 21.
                sum += (byte)((m_value >> 0) & 0xFF);
                sum += (byte)((m_value >> 8) & 0xFF);
                sum += (byte)((m_value >> 16) & 0xFF);
                sum += (byte)((m_value >> 24) & 0xFF);
                sum += (byte)((m_value >> 32) & 0xFF);
                sum += (byte)((m_value >> 40) & 0xFF);
                return (sum);
            }
            catch
            {
            }
            return (0);
        }

        public override int GetLength()
        {
            return (GetMinLength());
        }
    }
}
