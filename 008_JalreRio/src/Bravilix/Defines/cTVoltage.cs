/*
 * Holds a value in the 6.5 to 9.5 span as a 16-bit count of 0..3000 and converts it through the
 * Voltage property. Readers decode the little-endian word to a double, and the constructor
 * re-encodes that double. As a result, after a read m_value is a fresh encoding of the decoded
 * value. Writers put the low byte first, and in the nullable-byte form an invalid instance becomes
 * two null bytes.
 */
using System;
using System.Collections.Generic;
using SupportLibrary.Numbers;

namespace JalreRio.Bravilix.Defines
{
    public class cTVoltage : aBravilixDataType
    {
        public double Voltage
        {
            get { return ConvertVoltage(m_value); }
            set { m_value = ConvertVoltage(value); }
        }

        /// <summary>
        /// One count is 0.001 of Voltage, since the 3.0 span maps onto 3000 counts.
        /// </summary>
        public ushort m_value;

        public cTVoltage(Nullable<double> _v)
        {
            valid = _v.HasValue;
            if (valid)
                m_value = ConvertVoltage(_v.Value);
            else
                m_value = ConvertVoltage(0.0);
        }

        public static int GetMinLength()
        {
            return (2);
        }
        
        public static cTVoltage FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null  &&  list.Count >= GetMinLength())
            {
                // Little-endian: {0xDC, 0x05} gives 0x05DC = 1500, which decodes to 8.0.
                ushort _v = (ushort)((list[1] << 8) | (list[0] << 0));

                if (remove_data) list.RemoveRange(0, GetMinLength());
                return (new cTVoltage(ConvertVoltage(_v)));
            }
            return (null);
        }

        public static cTVoltage FromValidBytes(List<Nullable<byte>> list, bool remove_data)
        {
            if (list != null  &&  list.Count >= GetMinLength())
            {
                for (int idx = 0;  idx < GetMinLength();  idx++)
                    if (!list[idx].HasValue)
                    {
                        // The two bytes are consumed even when one is null, which keeps the next
                        // field at the head of the list.
                        if (remove_data) list.RemoveRange(0, GetMinLength());
                        return (new cTVoltage(null));
                    }

                ushort _v = (ushort)((list[1].Value << 8) | (list[0].Value << 0));

                if (remove_data) list.RemoveRange(0, GetMinLength());
                return (new cTVoltage(ConvertVoltage(_v)));
            }
            return (null);
        }
        
        public static cTVoltage FromObject(object o)
        {
            if (o != null)
            {
                if (o.GetType() == typeof(Double)) return (new cTVoltage((Double)o));
                // Copies via the decoded Voltage, so the copy holds a re-encoding of it.
                if (o.GetType() == typeof(cTVoltage)) return (new cTVoltage(((cTVoltage)o).Voltage));
            }
            else return (new cTVoltage(null));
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
                // Both bytes are summed into a byte: 1500 = 0x05DC gives 0x05 + 0xDC = 0xE1.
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
        
        private static ushort ConvertVoltage(double voltage)
        {
            // The bounds 9.5 and 6.5 are applied before the offset is removed, so in-range input
            // lands in 0..3.0 after the subtraction.
            cNumbers.Clip(ref voltage, 9.5, 6.5, 1);
            voltage -= 6.5; // Remove offset.
            // Multiplies by 3000 / 3.0 = 1000: 8.0 becomes 1.5 after the offset, then 1500 counts.
            voltage = cNumbers.Round((voltage * 3000) / (9.5 - 6.5));
            cNumbers.Clip(ref voltage, 3000, 0, 0);

            try
            {
                return (Convert.ToUInt16(voltage));
            }
            catch
            {
            }
            return (0);
        }

        private static double ConvertVoltage(ushort voltage)
        {
            double v = voltage;
            cNumbers.Clip(ref v, 3000, 0, 0);
            // Inverse of the encoder, with no rounding: 1500 gives 1.5, then 8.0 once the offset
            // is added.
            v = (v * (9.5 - 6.5)) / 3000;
            v += 6.5; // Add offset.
            cNumbers.Clip(ref v, 9.5, 6.5, 1);

            try
            {
                return (v);
            }
            catch
            {
            }
            return (0);
        }
    }
}
