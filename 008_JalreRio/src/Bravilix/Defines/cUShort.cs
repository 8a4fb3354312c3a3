/*
 * Wraps a 16-bit unsigned value with a validity flag and moves it to and from a two-byte
 * little-endian field. Readers take the first two list elements and can remove them, and writers
 * append them low byte first. In the nullable-byte form, an unknown value is written as two nulls.
 */
using System;
using System.Collections.Generic;

namespace JalreRio.Bravilix.Defines
{
    public class cUShort : aBravilixDataType
    {
        public ushort m_value;

        public cUShort(Nullable<ushort> _v)
        {
            valid = _v.HasValue;
            if (valid)
                m_value = _v.Value;
            else
                m_value = 0;
        }

        public static int GetMinLength()
        {
            return (2);
        }
        
        public static cUShort FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null  &&  list.Count >= GetMinLength())
            {
                // Byte 0 is the low byte: {0x34, 0x12} gives 0x1234.
                ushort _v = (ushort)((list[1] << 8) | (list[0] << 0));

                if (remove_data) list.RemoveRange(0, GetMinLength());
                return (new cUShort(_v));
            }
            return (null);
        }

        public static cUShort FromValidBytes(List<Nullable<byte>> list, bool remove_data)
        {
            if (list != null  &&  list.Count >= GetMinLength())
            {
                // Either byte being null marks the value unknown, for example {0x34, null}.
                for (int idx = 0;  idx < GetMinLength();  idx++)
                    if (!list[idx].HasValue)
                    {
                        // Both bytes are removed even for an unknown value, so the next field
                        // stays aligned.
                        if (remove_data) list.RemoveRange(0, GetMinLength());
                        return (new cUShort(null));
                    }

                ushort _v = (ushort)((list[1].Value << 8) | (list[0].Value << 0));

                if (remove_data) list.RemoveRange(0, GetMinLength());
                return (new cUShort(_v));
            }
            return (null);
        }
        
        public static cUShort FromObject(object o)
        {
            if (o != null)
            {
                // Only an exact UInt16 matches; other numeric types fall through to null.
                if (o.GetType() == typeof(UInt16)) return (new cUShort((UInt16)o));
                if (o.GetType() == typeof(cUShort)) return (new cUShort(((cUShort)o).m_value));
            }
            else return (new cUShort(null));
            return (null);
        }

        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                // Low byte first, the order FromBytes reads back.
                list.Add(Convert.ToByte((m_value >> 0) & 0xFF));
                list.Add(Convert.ToByte((m_value >> 8) & 0xFF));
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
                // 0x1234 sums to 0x12 + 0x34 = 0x46.
                sum += (byte)((m_value >> 0) & 0xFF);
                sum += (byte)((m_value >> 8) & 0xFF);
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
