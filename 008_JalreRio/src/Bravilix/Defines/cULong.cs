/*
 * Wraps a 32-bit unsigned value with a validity flag and moves it to and from a four-byte
 * little-endian field. Readers assemble the value from the first four list elements and can remove
 * them. Writers append the four bytes low first, or four nulls for an unknown value in the
 * nullable-byte form. FromObject accepts a UInt32, another cULong or null.
 */
using System;
using System.Collections.Generic;

namespace JalreRio.Bravilix.Defines
{
    public class cULong : aBravilixDataType
    {
        public uint m_value;

        public cULong(Nullable<uint> _v)
        {
            valid = _v.HasValue;
            if (valid)
                m_value = _v.Value;
            else
                m_value = 0;
        }

        public static int GetMinLength()
        {
            return (4);
        }
        
        public static cULong FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null  &&  list.Count >= GetMinLength())
            {
                // Byte 0 is the least significant: {0x78, 0x56, 0x34, 0x12} gives 0x12345678.
                uint _v = (uint)((list[3] << 24) | (list[2] << 16) | (list[1] << 8) | (list[0] << 0));

                if (remove_data) list.RemoveRange(0, GetMinLength());
                return (new cULong(_v));
            }
            return (null);
        }

        public static cULong FromValidBytes(List<Nullable<byte>> list, bool remove_data)
        {
            if (list != null  &&  list.Count >= GetMinLength())
            {
                // A single null among the four bytes makes the whole value unknown.
                for (int idx = 0;  idx < GetMinLength();  idx++)
                    if (!list[idx].HasValue)
                    {
                        // All four bytes are removed even then, keeping later fields aligned.
                        if (remove_data) list.RemoveRange(0, GetMinLength());
                        return (new cULong(null));
                    }

                uint _v = (uint)((list[3].Value << 24) | (list[2].Value << 16) | (list[1].Value << 8) | (list[0].Value << 0));

                if (remove_data) list.RemoveRange(0, GetMinLength());
                return (new cULong(_v));
            }
            return (null);
        }
        
        public static cULong FromObject(object o)
        {
            if (o != null)
            {
                // Only an exact UInt32 matches; a boxed int or ulong returns null.
                if (o.GetType() == typeof(UInt32)) return (new cULong((UInt32)o));
                if (o.GetType() == typeof(cULong)) return (new cULong(((cULong)o).m_value));
            }
            else return (new cULong(null));
            return (null);
        }

        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                // Low byte first, the order FromBytes reads back.
                list.Add(Convert.ToByte((m_value >> 0) & 0xFF));
                list.Add(Convert.ToByte((m_value >> 8) & 0xFF));
                list.Add(Convert.ToByte((m_value >> 16) & 0xFF));
                list.Add(Convert.ToByte((m_value >> 24) & 0xFF));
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
                // The four bytes are summed into a byte: 0x01020304 gives 1 + 2 + 3 + 4 = 10.
                sum += (byte)((m_value >> 0) & 0xFF);
                sum += (byte)((m_value >> 8) & 0xFF);
                sum += (byte)((m_value >> 16) & 0xFF);
                sum += (byte)((m_value >> 24) & 0xFF);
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
