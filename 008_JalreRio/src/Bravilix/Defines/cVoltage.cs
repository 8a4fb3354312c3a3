/*
 * Holds a voltage as a 16-bit count from 0 to 29000 that maps linearly onto -6.5 through 22.5,
 * 0.001 per count, and moves it as two bytes, low byte first. The property, constructor and
 * parsers all pass through the two ConvertVoltage overloads, so every value is clipped and rounded
 * to that grid. An unknown voltage travels as two null bytes and sets valid false.
 */
using System;
using System.Collections.Generic;
using SupportLibrary.Numbers;

namespace JalreRio.Bravilix.Defines
{
    public class cVoltage : aBravilixDataType
    {
        /// <summary>
        /// Raw count; 6500 is 0.0, the count an invalid instance keeps.
        /// </summary>
        public ushort m_value;

        public double Voltage
        {
            get => ConvertVoltage(m_value);
            // Setting Voltage leaves valid as it was.
            set => m_value = ConvertVoltage(value);
        }

        public cVoltage(double? _v)
        {
            valid = _v.HasValue;
            if (valid)
                m_value = ConvertVoltage(_v.Value);
            else
                m_value = ConvertVoltage(0d);
        }

        public static int GetMinLength() => 2;

        public static cVoltage FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null && list.Count >= GetMinLength())
            {
                // Little-endian: bytes 0x48, 0x26 give 0x2648 = 9800, which decodes to 3.3 and is
                // encoded again by the constructor.
                ushort value = (ushort)((list[1] << 8) | list[0]);
                if (remove_data)
                    list.RemoveRange(0, GetMinLength());
                return new cVoltage(ConvertVoltage(value));
            }
            return null;
        }

        public static cVoltage FromValidBytes(List<byte?> list, bool remove_data)
        {
            if (list != null && list.Count >= GetMinLength())
            {
                // One null among the two entries still consumes both when remove_data is true and
                // yields an invalid value.
                for (int i = 0; i < GetMinLength(); i++)
                {
                    if (!list[i].HasValue)
                    {
                        if (remove_data)
                            list.RemoveRange(0, GetMinLength());
                        return new cVoltage(null);
                    }
                }
                ushort value = (ushort)((list[1].Value << 8) | list[0].Value);
                if (remove_data)
                    list.RemoveRange(0, GetMinLength());
                return new cVoltage(ConvertVoltage(value));
            }
            return null;
        }

        /// <summary>
        /// A double or another cVoltage gives a valid copy, an invalid source copying as 0.0; null
        /// gives an invalid instance, and any other type, such as an int, gives null.
        /// </summary>
        public static cVoltage FromObject(object o)
        {
            if (o != null)
            {
                if (o.GetType() == typeof(double))
                    return new cVoltage(new double?((double)o));
                else if (o.GetType() == typeof(cVoltage))
                    return new cVoltage(((cVoltage)o).Voltage);
            }
            else
                return new cVoltage(null);
            return null;
        }

        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                // Writes the count even when invalid, so an invalid value gives 0x64, 0x19.
                list.Add(Convert.ToByte(m_value & 0xff));
                list.Add(Convert.ToByte((m_value >> 8) & 0xff));
            }
        }

        public override void ToValidBytes(List<byte?> list)
        {
            if (list != null)
            {
                if (valid)
                {
                    list.Add(Convert.ToByte(m_value & 0xff));
                    list.Add(Convert.ToByte((m_value >> 8) & 0xff));
                }
                else
                {
                    for (int i = 0; i < GetMinLength(); i++)
                        list.Add(null);
                }
            }
        }

        public override byte GetChecksum()
        {
            try
            {
                // A count of 9800 gives 0x48 + 0x26 = 0x6E.
                return (byte)((byte)(0 + Convert.ToByte(m_value & 0xff)) + Convert.ToByte((m_value >> 8) & 0xff));
            }
            catch
            {

            }
            return 0;
        }

        public override int GetLength() => GetMinLength();

        private static ushort ConvertVoltage(double voltage)
        {
            // 3.3 becomes 9.8 after the offset and 9800 after scaling by 1000; 30 is clipped to
            // 22.5 and gives 29000.
            cNumbers.Clip(ref voltage, 22.5, -6.5, 1);
            voltage += 6.5;
            voltage = cNumbers.Round(voltage * (double)29000 / 29);
            cNumbers.Clip(ref voltage, 29000, 0, 0);
            try
            {
                return Convert.ToUInt16(voltage);
            }
            catch { }
            return 0;
        }

        private static double ConvertVoltage(ushort voltage)
        {
            double dvoltage = voltage;
            // Counts above 29000 read as 22.5, e.g. 0xFFFF.
            cNumbers.Clip(ref dvoltage, 29000, 0, 0);
            dvoltage = (dvoltage * 29) / 29000;
            dvoltage -= 6.5;
            cNumbers.Clip(ref dvoltage, 22.5, -6.5, 1);
            try
            {
                return dvoltage;
            }
            catch { }
            return 0;
        }

    }
}
