/*
 * Holds a quantity as a 16-bit count and converts it to and from a double through the Current
 * property. The byte readers take a little-endian word from the front of a list and decode it to a
 * double. They pass that double to the constructor, which encodes it again, so after a read
 * m_value is the re-encoding of the decoded value rather than the raw word. The writers emit the
 * low byte first, and the nullable-byte forms use two nulls for an unknown value.
 */
using System;
using System.Collections.Generic;
using SupportLibrary.Numbers;

namespace JalreRio.Bravilix.Defines
{
    public class cCurrent : aBravilixDataType
    {
        public double Current
        {
            get { return ConvertCurrent(m_value); }
            set { m_value = ConvertCurrent(value); }
        }

        /// <summary>
        /// Raw count, scaled by ConvertCurrent at 100 counts per unit of Current within 0..50000.
        /// </summary>
        public ushort m_value;

        /// <summary>
        /// Values above this encode to the 0xFFFF marker, and 0xFFFF decodes back to this value.
        /// </summary>
        public const double MAX_CURRENT = 501;

        public cCurrent(Nullable<double> _v)
        {
            valid = _v.HasValue;
            if (valid)
                m_value = ConvertCurrent(_v.Value);
            else
                m_value = ConvertCurrent(0.0);
        }

        public static int GetMinLength()
        {
            return (2);
        }
        
        public static cCurrent FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null  &&  list.Count >= GetMinLength())
            {
                // Byte 0 is the low byte: {0x34, 0x12} gives 0x1234 = 4660.
                ushort _v = (ushort)((list[1] << 8) | (list[0] << 0));

                if (remove_data) list.RemoveRange(0, GetMinLength());
                return (new cCurrent(ConvertCurrent(_v)));
            }
            return (null);
        }

        public static cCurrent FromValidBytes(List<Nullable<byte>> list, bool remove_data)
        {
            if (list != null  &&  list.Count >= GetMinLength())
            {
                for (int idx = 0;  idx < GetMinLength();  idx++)
                    if (!list[idx].HasValue)
                    {
                        // Both bytes are removed even when one is null, so the following field
                        // starts at the head of the list.
                        if (remove_data) list.RemoveRange(0, GetMinLength());
                        return (new cCurrent(null));
                    }

                ushort _v = (ushort)((list[1].Value << 8) | (list[0].Value << 0));

                if (remove_data) list.RemoveRange(0, GetMinLength());
                return (new cCurrent(ConvertCurrent(_v)));
            }
            return (null);
        }
        
        public static cCurrent FromObject(object o)
        {
            if (o != null)
            {
                if (o.GetType() == typeof(Double)) return (new cCurrent((Double)o));
                // Copies through the decoded Current value, so the copy is re-encoded from the
                // double.
                if (o.GetType() == typeof(cCurrent)) return (new cCurrent(((cCurrent)o).Current));
            }
            else return (new cCurrent(null));
            return (null);
        }

        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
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
                // Both bytes are added into a byte: 0x1234 gives 0x12 + 0x34 = 0x46.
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
        
        private static ushort ConvertCurrent(double current)
        {
            // Only values strictly above 501 map to 0xFFFF. The value 501 itself, and anything
            // between 500 and 501, go through Clip with the upper bound 500.
            if (current > MAX_CURRENT) return (0xFFFF);

            cNumbers.Clip(ref current, 500, 0, 0);
            // The range 0..500 spans 50000 counts, which is 100 counts per unit: 12.34 gives 12.34
            // * 50000 / 500 = 1234 before rounding.
            current = cNumbers.Round((current * 50000) / (500.0 - 0.0));
            cNumbers.Clip(ref current, 50000, 0, 0);

            try
            {
                return (Convert.ToUInt16(current));
            }
            catch
            {
            }
            return (0);
        }

        private static double ConvertCurrent(ushort current)
        {
            double c = current;
            cNumbers.Clip(ref c, 0xFFFF, 0, 0);
            // The 0xFFFF marker decodes to MAX_CURRENT instead of being scaled.
            if (c >= 0xFFFF) return (MAX_CURRENT);

            cNumbers.Clip(ref c, 50000, 0, 0);
            // Inverse scaling divides the count by 100: 1234 gives 12.34 before cNumbers.Round is
            // applied.
            c = cNumbers.Round((c * (500.0 - 0.0)) / 50000);
            cNumbers.Clip(ref c, 500, 0, 0);

            try
            {
                return (c);
            }
            catch
            {
            }
            return (0);
        }
    }
}
