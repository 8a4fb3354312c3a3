/*
 * Holds a temperature as a 16-bit count, with three reserved codes at the top of the range, and
 * converts it through the Temperature property. The readers decode the little-endian word to a
 * double, and the constructor re-encodes it. The reserved codes survive this round trip because
 * the decoder returns them as the doubles TMP_ERROR_ABOVE, TMP_ERROR_BELOW and TMP_ERROR, and the
 * encoder maps each of these back. Writers emit the low byte first, with two nulls for an unknown
 * value.
 */
using System;
using System.Collections.Generic;
using SupportLibrary.Numbers;

namespace JalreRio.Bravilix.Defines
{
    public class cTemperature : aBravilixDataType
    {
        public double Temperature
        {
            get { return ConvertTemperature(m_value); }
            set { m_value = ConvertTemperature(value); }
        }

        public ushort m_value;

        /// <summary>
        /// The codes are stored as doubles so that Temperature can carry them alongside ordinary
        /// readings, which lie between -100 and 100.
        /// </summary>
        public const double TMP_ERROR_BELOW  = 0xFFFD;
        public const double TMP_ERROR_ABOVE  = 0xFFFE;
        public const double TMP_ERROR        = 0xFFFF;

        public cTemperature(Nullable<double> _v)
        {
            valid = _v.HasValue;
            if (valid)
                m_value = ConvertTemperature(_v.Value);
            else
                m_value = ConvertTemperature(0.0);
        }

        public static int GetMinLength()
        {
            return (2);
        }
        
        public static cTemperature FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null  &&  list.Count >= GetMinLength())
            {
                // {0xD4, 0x30} gives 0x30D4 = 12500, which decodes to 25.0.
                ushort _v = (ushort)((list[1] << 8) | (list[0] << 0));

                if (remove_data) list.RemoveRange(0, GetMinLength());
                return (new cTemperature(ConvertTemperature(_v)));
            }
            return (null);
        }

        public static cTemperature FromValidBytes(List<Nullable<byte>> list, bool remove_data)
        {
            if (list != null  &&  list.Count >= GetMinLength())
            {
                for (int idx = 0;  idx < GetMinLength();  idx++)
                    if (!list[idx].HasValue)
                    {
                        // The two bytes are removed even when unknown, so later fields stay
                        // aligned.
                        if (remove_data) list.RemoveRange(0, GetMinLength());
                        return (new cTemperature(null));
                    }

                ushort _v = (ushort)((list[1].Value << 8) | (list[0].Value << 0));

                if (remove_data) list.RemoveRange(0, GetMinLength());
                return (new cTemperature(ConvertTemperature(_v)));
            }
            return (null);
        }
        
        public static cTemperature FromObject(object o)
        {
            if (o != null)
            {
                if (o.GetType() == typeof(Double)) return (new cTemperature((Double)o));
                // Copies through the decoded Temperature, so a reserved code is carried across as
                // its double.
                if (o.GetType() == typeof(cTemperature)) return (new cTemperature(((cTemperature)o).Temperature));
            }
            else return (new cTemperature(null));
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

        private static ushort ConvertTemperature(double temperature)
        {
            // The reserved doubles are checked before the range tests. TMP_ERROR_ABOVE has no test
            // of its own and reaches 0xFFFE through the check for values above 100.
            if (temperature == TMP_ERROR) return (0xFFFF);
            if (temperature == TMP_ERROR_BELOW) return (0xFFFD);
            if (temperature > 100) return (0xFFFE);
            if (temperature < -100) return (0xFFFD);

            cNumbers.Clip(ref temperature, +100, -100);
            temperature += 100;
            // Shifts -100..100 to 0..200 and multiplies by 100: 25.0 becomes 125, then 12500
            // counts.
            temperature = cNumbers.Round((temperature * 20000) / (200.0));
            cNumbers.Clip(ref temperature, 20000, 0, 0);

            try
            {
                return (Convert.ToUInt16(temperature));
            }
            catch
            {
            }
            return (0);
        }

        private static double ConvertTemperature(ushort temperature)
        {
            double t = temperature;
            cNumbers.Clip(ref t, 0xFFFF, 0, 0);
            // 0xFFFF and the two codes just below it are returned as their double codes before any
            // scaling.
            if (t >= 0xFFFF) return (TMP_ERROR);
            if (t == TMP_ERROR_ABOVE) return (TMP_ERROR_ABOVE);
            if (t == TMP_ERROR_BELOW) return (TMP_ERROR_BELOW);

            // Inverse scaling: 12500 gives 125, then 25.0 after the offset of 100 is removed.
            // Counts from 20001 up to 0xFFFC scale above 100 and are then passed to Clip with the
            // bound +100.
            t = (t * 200) / 20000;
            t -= 100;
            cNumbers.Clip(ref t, +100, -100);

            try
            {
                return (t);
            }
            catch
            {
            }
            return (TMP_ERROR);
        }
    }
}
