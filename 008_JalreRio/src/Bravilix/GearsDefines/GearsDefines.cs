/*
 * Defines the fixed-size, little-endian byte formats of a family of field types: an abstract base
 * aBravilixDataType and concrete classes for a voltage, a term voltage, a current, a boolean and
 * 8-, 16- and 32-bit unsigned integers. Each concrete type can read itself from the front of a
 * List<byte>, optionally consuming the bytes. It can also append itself to a list and report its
 * fixed length and an 8-bit additive checksum. The base class's static methods dispatch on a
 * System.Type, so a caller can describe a message as a list of field types, sum their minimum
 * lengths, parse fields one after another from one shared buffer, or build fields from plain CLR
 * values. The analog types keep only a 16-bit code and convert it to and from the physical value
 * on every access, so values read back are quantized.
 */
using System;
using System.Collections.Generic;

using SupportLibrary.Numbers;

using JalreRio.DALI.Timings;

namespace JalreRio.Bravilix.GearsDefines
{
    /// <summary>
    /// main data types
    /// </summary>
    public abstract class aBravilixDataType
    {
        /// <summary>
        /// Base serialization appends nothing, so a subclass that does not override it has an empty
        /// byte form and, through GetChecksum below, a checksum of 0.
        /// </summary>
        public virtual void ToBytes(List<byte> list)
        {
        }

        /// <summary>
        /// Default checksum: serializes the object with ToBytes into a fresh list and adds every
        /// byte into a byte, which wraps modulo 256. The concrete types override this with the same
        /// sum computed straight from their fields. For example, a cUShort holding 0x1234 gives
        /// 0x34 + 0x12 = 0x46.
        /// </summary>
        public virtual byte GetChecksum()
        {
            List<byte> bytes = new List<byte>();

            ToBytes(bytes);

            byte sum = 0;

            foreach (byte b in bytes)
            {
                sum += b;
            }
            return sum;
        }

        /// <summary>
        /// Base length is 0, matching the empty ToBytes above; every concrete type shown returns
        /// its fixed size instead.
        /// </summary>
        public virtual int GetLength()
        {
            return 0;
        }

        // static stuff
        public static int GetMinLength(Type t)
        {
            // Only direct subclasses of aBravilixDataType are recognised. A deeper subclass or an
            // unlisted type contributes 0 bytes.
            if (t.BaseType == typeof(aBravilixDataType))
            {
                // Types are compared exactly, so each branch maps one class to its own static
                // GetMinLength and no instance is needed.
                if (t == typeof(cVoltage))
                {
                    return cVoltage.GetMinLength();
                }
                else if (t == typeof(cTVoltage))
                {
                    return cTVoltage.GetMinLength();
                }
                else if (t == typeof(cCurrent))
                {
                    return cCurrent.GetMinLength();
                }
                else if (t == typeof(cBool))
                {
                    return cBool.GetMinLength();
                }
                else if (t == typeof(cUChar))
                {
                    return cUChar.GetMinLength();
                }
                else if (t == typeof(cUShort))
                {
                    return cUShort.GetMinLength();
                }
                else if (t == typeof(cULong))
                {
                    return cULong.GetMinLength();
                }
                else if (t == typeof(cULongLong))
                {
                    return cULongLong.GetMinLength();
                }
                else if (t == typeof(cSessionControl))
                {
                    return cSessionControl.GetMinLength();
                }
                else if (t == typeof(cInformationData))
                {
                    return cInformationData.GetMinLength();
                }
                else if (t == typeof(cDeviceDataType))
                {
                    return cDeviceDataType.GetMinLength();
                }
                else if (t == typeof(cDeviceData))
                {
                    return cDeviceData.GetMinLength();
                }
                else if (t == typeof(cGearsAddressMask))
                {
                    return cGearsAddressMask.GetMinLength();
                }
                else if (t == typeof(cGearDataType))
                {
                    return cGearDataType.GetMinLength();
                }
                else if (t == typeof(cGearData))
                {
                    return cGearData.GetMinLength();
                }
                else if (t == typeof(cTimingData))
                {
                    return cTimingData.GetMinLength();
                }
            }
            // Reached for List<T> types, CLR primitives and classes not listed above. Returning 0
            // lets the summing overload below count such entries as zero bytes.
            return 0;
        }

        /// <summary>
        /// Adds the minimum lengths of a sequence of field types. For example, [cVoltage, cBool,
        /// cULong] gives 2 + 1 + 4 = 7 bytes. A null list gives 0, and List&lt;T&gt; entries add
        /// nothing, so variable-length parts are not counted.
        /// </summary>
        public static int GetMinLength(List<Type> list)
        {
            if (list != null)
            {
                int len = 0;
                foreach (Type t in list)
                {
                    len += GetMinLength(t);
                }
                return len;
            }
            return 0;
        }

        /// <summary>
        /// Checks whether a value o fits a declared field type t. For a direct subclass, o must be
        /// exactly that class; an instance of a further subclass does not match. For one of the six
        /// supported List&lt;T&gt; types, it reports is_list_type = true and list_type = T, then
        /// tests o against the element type, so a single element fits a list slot. Both ref outputs
        /// are reset first, and they stay false and null when o is null.
        /// </summary>
        public static bool CompareType(aBravilixDataType o, Type t, ref bool is_list_type, ref Type list_type)
        {
            is_list_type = false;
            list_type = null;
            if (o != null)
            {
                if (t.BaseType == typeof(aBravilixDataType))
                {
                    if (t == o.GetType())
                    {
                        return true;
                    }
                }
                else if (t == typeof(List<cDeviceDataType>))
                {
                    // The ref outputs are set before the element test, so the caller learns that
                    // the slot is a list even when o does not match.
                    is_list_type = true;
                    list_type = typeof(cDeviceDataType);
                    if (o.GetType() == list_type)
                    {
                        return true;
                    }
                }
                else if (t == typeof(List<cDeviceData>))
                {
                    is_list_type = true;
                    list_type = typeof(cDeviceData);
                    if (o.GetType() == list_type)
                    {
                        return true;
                    }
                }
                else if (t == typeof(List<cGearDataType>))
                {
                    is_list_type = true;
                    list_type = typeof(cGearDataType);
                    if (o.GetType() == list_type)
                    {
                        return true;
                    }
                }
                else if (t == typeof(List<cGearData>))
                {
                    is_list_type = true;
                    list_type = typeof(cGearData);
                    if (o.GetType() == list_type)
                    {
                        return true;
                    }
                }
                else if (t == typeof(List<cTimingData>))
                {
                    is_list_type = true;
                    list_type = typeof(cTimingData);
                    if (o.GetType() == list_type)
                    {
                        return true;
                    }
                }
                else if (t == typeof(List<cBitFrameData>))
                {
                    is_list_type = true;
                    list_type = typeof(cBitFrameData);
                    if (o.GetType() == list_type)
                    {
                        return true;
                    }
                }
            }
            // Also returned for a null o and for any t that is neither a direct subclass nor one
            // of the listed List<T> types.
            return false;
        }

        /// <summary>
        /// Returns a single field, or for List&lt;T&gt; types a List&lt;aBravilixDataType&gt; of the
        /// parsed elements. is_list_type tells which of the two was returned.
        /// </summary>
        public static object FromBytes(List<byte> list, bool remove_data, Type t, ref bool is_list_type)
        {
            // Scalars are handled first: a direct subclass, or one of the CLR types bool, byte,
            // UInt16, UInt32 and UInt64. These are read through the wrapper of the same width, so
            // the result is a wrapper object such as cUShort, not a boxed primitive. A matched
            // scalar returns here even when its parser gives null.
            is_list_type = false;
            if (t.BaseType == typeof(aBravilixDataType))
            {
                if (t == typeof(cVoltage))
                {
                    return cVoltage.FromBytes(list, remove_data);
                }
                else if (t == typeof(cTVoltage))
                {
                    return cTVoltage.FromBytes(list, remove_data);
                }
                else if (t == typeof(cCurrent))
                {
                    return cCurrent.FromBytes(list, remove_data);
                }
                else if (t == typeof(cBool))
                {
                    return cBool.FromBytes(list, remove_data);
                }
                else if (t == typeof(cUChar))
                {
                    return cUChar.FromBytes(list, remove_data);
                }
                else if (t == typeof(cUShort))
                {
                    return cUShort.FromBytes(list, remove_data);
                }
                else if (t == typeof(cULong))
                {
                    return cULong.FromBytes(list, remove_data);
                }
                else if (t == typeof(cULongLong))
                {
                    return cULongLong.FromBytes(list, remove_data);
                }
                else if (t == typeof(cSessionControl))
                {
                    return cSessionControl.FromBytes(list, remove_data);
                }
                else if (t == typeof(cInformationData))
                {
                    return cInformationData.FromBytes(list, remove_data);
                }
                else if (t == typeof(cDeviceDataType))
                {
                    return cDeviceDataType.FromBytes(list, remove_data);
                }
                else if (t == typeof(cDeviceData))
                {
                    return cDeviceData.FromBytes(list, remove_data);
                }
                else if (t == typeof(cGearsAddressMask))
                {
                    return cGearsAddressMask.FromBytes(list, remove_data);
                }
                else if (t == typeof(cGearDataType))
                {
                    return cGearDataType.FromBytes(list, remove_data);
                }
                else if (t == typeof(cGearData))
                {
                    return cGearData.FromBytes(list, remove_data);
                }
                else if (t == typeof(cTimingData))
                {
                    return cTimingData.FromBytes(list, remove_data);
                }
            }
            else
            {
                // A field declared as a plain CLR type is read with its wrapper's width. For
                // example, UInt16 reads two little-endian bytes into a cUShort.
                if (t == typeof(Boolean))
                {
                    return cBool.FromBytes(list, remove_data);
                }
                else if (t == typeof(byte))
                {
                    return cUChar.FromBytes(list, remove_data);
                }
                else if (t == typeof(UInt16))
                {
                    return cUShort.FromBytes(list, remove_data);
                }
                else if (t == typeof(UInt32))
                {
                    return cULong.FromBytes(list, remove_data);
                }
                else if (t == typeof(UInt64))
                {
                    return cULongLong.FromBytes(list, remove_data);
                }
            }

            // List elements are parsed from a copy when the caller keeps its data, so each
            // element consumes its bytes and the loop ends.
            if ((list != null) && !remove_data)
            {
                list = new List<byte>(list);
                remove_data = true;
            }

            // Each list branch keeps calling the element parser on the front of the buffer, which
            // may be a copy, and collects results until the parser returns null. The returned
            // List<aBravilixDataType> may therefore be empty but is never null here. Elements are
            // typed as the base class, so callers cast them.
            if (t == typeof(List<cDeviceDataType>))
            {
                is_list_type = true;
                List<aBravilixDataType> out_list = new List<aBravilixDataType>();
                cDeviceDataType o = null;
                do
                {
                    o = cDeviceDataType.FromBytes(list, remove_data);
                    if (o != null)
                    {
                        out_list.Add(o);
                    }
                } while (o != null);
                return out_list;
            }
            else if (t == typeof(List<cDeviceData>))
            {
                is_list_type = true;
                List<aBravilixDataType> out_list = new List<aBravilixDataType>();
                cDeviceData o = null;
                do
                {
                    o = cDeviceData.FromBytes(list, remove_data);
                    if (o != null)
                    {
                        out_list.Add(o);
                    }
                } while (o != null);
                return out_list;
            }
            else if (t == typeof(List<cGearDataType>))
            {
                is_list_type = true;
                List<aBravilixDataType> out_list = new List<aBravilixDataType>();
                cGearDataType o = null;
                do
                {
                    o = cGearDataType.FromBytes(list, remove_data);
                    if (o != null)
                    {
                        out_list.Add(o);
                    }
                } while (o != null);
                return out_list;
            }
            else if (t == typeof(List<cGearData>))
            {
                is_list_type = true;
                List<aBravilixDataType> out_list = new List<aBravilixDataType>();
                cGearData o = null;
                do
                {
                    o = cGearData.FromBytes(list, remove_data);
                    if (o != null)
                    {
                        out_list.Add(o);
                    }
                } while (o != null);
                return out_list;
            }
            else if (t == typeof(List<cTimingData>))
            {
                is_list_type = true;
                List<aBravilixDataType> out_list = new List<aBravilixDataType>();
                cTimingData o = null;
                do
                {
                    o = cTimingData.FromBytes(list, remove_data);
                    if (o != null)
                    {
                        out_list.Add(o);
                    }
                } while (o != null);
                return out_list;
            }
            else if (t == typeof(List<cBitFrameData>))
            {
                is_list_type = true;
                List<aBravilixDataType> out_list = new List<aBravilixDataType>();
                cBitFrameData o = null;
                do
                {
                    o = cBitFrameData.FromBytes(list, remove_data);
                    if (o != null)
                    {
                        out_list.Add(o);
                    }
                } while (o != null);
                return out_list;
            }
            // Returned for any t not handled above, such as a List<T> of another element type or a
            // direct subclass missing from the scalar chain.
            return null;
        }

        /// <summary>
        /// Convenience form for scalar fields: it returns the parsed object only when it is not a
        /// list. For a List&lt;T&gt; type it returns null even though the elements were parsed.
        /// When remove_data is true, those elements' bytes have already been removed from list.
        /// </summary>
        public static aBravilixDataType FromBytes(List<byte> list, bool remove_data, Type t)
        {
            bool is_list_type = false;
            object o = aBravilixDataType.FromBytes(list, remove_data, t, ref is_list_type);
            if ((o != null) && (is_list_type == false))
            {
                return (aBravilixDataType)o;
            }
            return null;
        }

        /// <summary>
        /// Builds a field object from a value. Without force_type, the value's own CLR type
        /// decides: bool, byte, UInt16, UInt32 and UInt64 are wrapped in a new object. Anything
        /// else, including a double and null, yields null unless it is already a direct subclass
        /// instance. A double therefore needs force_type to choose between cVoltage, cTVoltage and
        /// cCurrent.
        /// </summary>
        public static aBravilixDataType FromObject(object o, Type force_type)
        {
            if (force_type == null)
            {
                if (o != null)
                {
                    Type t = o.GetType();
                    if (t == typeof(bool))
                    {
                        return new cBool((bool)o);
                    }
                    else if (t == typeof(byte))
                    {
                        return new cUChar((byte)o);
                    }
                    else if (t == typeof(UInt16))
                    {
                        return new cUShort((UInt16)o);
                    }
                    else if (t == typeof(UInt32))
                    {
                        return new cULong((UInt32)o);
                    }
                    else if (t == typeof(UInt64))
                    {
                        return new cULongLong((UInt64)o);
                    }
                    else if (t.BaseType == typeof(aBravilixDataType))
                    {
                        // Existing field objects are passed through without copying, so the caller
                        // and the result share one instance.
                        return (aBravilixDataType)o;
                    }
                }
            }
            else
            {
                // A forced type is handled by that class's own FromObject. cUShort.FromObject, for
                // example, accepts a UInt16 or a cUShort and returns a new instance. It turns null
                // into 0 and returns null for any other type, so a UInt32 given for a cUShort is
                // rejected, not narrowed.
                if (force_type == typeof(cBool))
                {
                    return cBool.FromObject(o);
                }
                else if (force_type == typeof(cUChar))
                {
                    return cUChar.FromObject(o);
                }
                else if (force_type == typeof(cUShort))
                {
                    return cUShort.FromObject(o);
                }
                else if (force_type == typeof(cULong))
                {
                    return cULong.FromObject(o);
                }
                else if (force_type == typeof(cULongLong))
                {
                    return cULongLong.FromObject(o);
                }
                else if (force_type == typeof(cCurrent))
                {
                    return cCurrent.FromObject(o);
                }
                else if (force_type == typeof(cVoltage))
                {
                    return cVoltage.FromObject(o);
                }
                else if (force_type == typeof(cTVoltage))
                {
                    return cTVoltage.FromObject(o);
                }
                else
                {
                    // Other forced types are not converted: o must already be an instance of
                    // exactly force_type, and it is returned as is.
                    if (o != null)
                    {
                        Type t = o.GetType();
                        if ((t.BaseType == typeof(aBravilixDataType)) &&
                            (force_type == t))
                        {
                            return (aBravilixDataType)o;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A null object contributes no bytes.
        /// </summary>
        public static void ToBytes(List<byte> list, aBravilixDataType o)
        {
            if (o != null)
            {
                o.ToBytes(list);
            }
        }

        /// <summary>
        /// Serializes each element in order into list. Only list is null-checked; o_list is
        /// enumerated directly and must be non-null whenever list is. Null elements are skipped by
        /// the overload above.
        /// </summary>
        public static void ToBytes(List<byte> list, List<aBravilixDataType> o_list)
        {
            if (list != null)
            {
                foreach (aBravilixDataType o in o_list)
                {
                    ToBytes(list, o);
                }
            }
        }
    }

    /// <summary>
    /// aBravilixDataType
    /// VOLTAGE
    /// </summary>
    public class cVoltage : aBravilixDataType
    {
        /// <summary>
        /// Raw 16-bit code as sent on the wire. Voltage converts it on every get and set, so a
        /// stored value reads back quantized. For example, setting 0.0 V stores 14689, which reads
        /// back as about 0.00006 V.
        /// </summary>
        public UInt16 m_voltage;
        public double Voltage
        {
            get
            {
                return ConvertVoltage(m_voltage);
            }
            set
            {
                m_voltage = ConvertVoltage(value);
            }
        }

        public cVoltage(double voltage)
        {
            m_voltage = ConvertVoltage(voltage);
        }

        public static int GetMinLength()
        {
            return sizeof(UInt16);
        }

        /// <summary>
        /// Reads the code little-endian from the first two bytes, so [0x00, 0x80] gives 0x8000.
        /// Null or too-short input returns null and leaves the list untouched. With remove_data,
        /// the two bytes are removed so the next field starts at index 0. The code is decoded to
        /// volts and then re-encoded by the constructor.
        /// </summary>
        public static cVoltage FromBytes(List<byte> list, bool remove_data)
        {
            if ((list != null) &&
                (list.Count >= GetMinLength()))
            {
                UInt16 voltage = (UInt16)(list[1] << 8 | list[0]);
                if (remove_data)
                {
                    list.RemoveRange(0, GetMinLength());
                }
                return new cVoltage(cVoltage.ConvertVoltage(voltage));
            }
            return null;
        }

        /// <summary>
        /// A null o gives a 0 V value rather than null. A double is taken as volts, and a cVoltage
        /// is copied through its decoded value. Any other type, even a float or an int, returns
        /// null.
        /// </summary>
        public static cVoltage FromObject(object o)
        {
            if (o != null)
            {
                if (o.GetType() == typeof(double))
                {
                    return new cVoltage((double)o);
                }
                else if (o.GetType() == typeof(cVoltage))
                {
                    return new cVoltage(((cVoltage)o).Voltage);
                }
            }
            else
            {
                return new cVoltage(0.0);
            }
            return null;
        }

        /// <summary>
        /// Appends the low byte, then the high byte. Masking with 0xFF keeps each value in 0..255,
        /// so Convert.ToByte cannot overflow.
        /// </summary>
        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                list.Add(Convert.ToByte(m_voltage & 0xFF));
                list.Add(Convert.ToByte((m_voltage >> 8) & 0xFF));
            }
        }

        /// <summary>
        /// Same sum as the base implementation, computed without building a list: low byte plus
        /// high byte, modulo 256.
        /// </summary>
        public override byte GetChecksum()
        {
            try
            {
                byte checksum = 0;
                checksum += (byte)(m_voltage & 0xFF);
                checksum += (byte)((m_voltage >> 8) & 0xFF);
                return checksum;
            }
            catch
            {
                ;
            }
            return 0;
        }

        public override int GetLength()
        {
            return cVoltage.GetMinLength();
        }

        /// <summary>
        /// Maps volts onto the full 16-bit range. The input is clipped to -6.5..22.5 V, shifted to
        /// 0..29 and scaled by 65535/29. So -6.5 V gives 0, 22.5 V gives 65535, and 0 V gives
        /// round(14688.88) = 14689. The second clip keeps the rounded value inside UInt16 before
        /// conversion; if the conversion still throws, 0 is returned.
        /// </summary>
        static UInt16 ConvertVoltage(double voltage)
        {
            cNumbers.Clip(ref voltage, 22.5, -6.5, 1);

            voltage += 6.5;
            voltage = cNumbers.Round((voltage * (double)(UInt16.MaxValue)) / 29.0);
            cNumbers.Clip(ref voltage, (double)(UInt16.MaxValue), 0, 0);

            try
            {
                return Convert.ToUInt16(voltage);
            }
            catch
            {
                ;
            }
            return 0;
        }

        /// <summary>
        /// Inverse mapping: code × 29 / 65535 − 6.5, then clipped back to the voltage range. For
        /// example, 32768 gives 950272 / 65535 − 6.5, about 8.0002 V.
        /// </summary>
        static double ConvertVoltage(UInt16 voltage)
        {
            double _voltage = (double)(voltage);
            cNumbers.Clip(ref _voltage, (double)(UInt16.MaxValue), 0, 0);
            _voltage = (_voltage * 29.0) / (double)(UInt16.MaxValue);
            _voltage -= 6.5;
            cNumbers.Clip(ref _voltage, 22.5, -6.5, 1);

            try
            {
                return _voltage;
            }
            catch
            {
                ;
            }
            return 0.0;
        }
    }

    /// <summary>
    /// aBravilixDataType
    /// TERM VOLTAGE
    /// </summary>
    public class cTVoltage : aBravilixDataType
    {
        /// <summary>
        /// Same 16-bit code scheme as cVoltage, but over the narrower 6.5..9.5 V span. Each step is
        /// 3/65535 V, about 46 µV, instead of 29/65535 V.
        /// </summary>
        public UInt16 m_voltage;
        public double Voltage
        {
            get
            {
                return ConvertVoltage(m_voltage);
            }
            set
            {
                m_voltage = ConvertVoltage(value);
            }
        }

        public cTVoltage(double voltage)
        {
            m_voltage = ConvertVoltage(voltage);
        }

        public static int GetMinLength()
        {
            return sizeof(UInt16);
        }

        /// <summary>
        /// Same layout as cVoltage.FromBytes: two little-endian bytes, null on short input, and
        /// optional removal of the bytes.
        /// </summary>
        public static cTVoltage FromBytes(List<byte> list, bool remove_data)
        {
            if ((list != null) &&
                (list.Count >= GetMinLength()))
            {
                UInt16 voltage = (UInt16)(list[1] << 8 | list[0]);
                if (remove_data)
                {
                    list.RemoveRange(0, GetMinLength());
                }
                return new cTVoltage(cTVoltage.ConvertVoltage(voltage));
            }
            return null;
        }

        /// <summary>
        /// A null o becomes 0.0, which is below the 6.5 V floor. It is clipped up and stored as
        /// code 0, so it reads back as 6.5 V.
        /// </summary>
        public static cTVoltage FromObject(object o)
        {
            if (o != null)
            {
                if (o.GetType() == typeof(double))
                {
                    return new cTVoltage((double)o);
                }
                else if (o.GetType() == typeof(cTVoltage))
                {
                    return new cTVoltage(((cTVoltage)o).Voltage);
                }
            }
            else
            {
                return new cTVoltage(0.0);
            }
            return null;
        }

        /// <summary>
        /// Same two-byte little-endian layout as cVoltage.ToBytes, so FromBytes reads it back
        /// unchanged.
        /// </summary>
        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                list.Add(Convert.ToByte(m_voltage & 0xFF));
                list.Add(Convert.ToByte((m_voltage >> 8) & 0xFF));
            }
        }

        public override byte GetChecksum()
        {
            try
            {
                byte checksum = 0;
                checksum += (byte)(m_voltage & 0xFF);
                checksum += (byte)((m_voltage >> 8) & 0xFF);
                return checksum;
            }
            catch
            {
                ;
            }
            return 0;
        }

        public override int GetLength()
        {
            return cTVoltage.GetMinLength();
        }

        /// <summary>
        /// Clips to 6.5..9.5 V, subtracts 6.5 and scales by 65535/3. For example, 7.25 V gives
        /// round(0.75 × 21845) = round(16383.75) = 16384. Values outside the span saturate at code
        /// 0 or 65535.
        /// </summary>
        static UInt16 ConvertVoltage(double voltage)
        {
            cNumbers.Clip(ref voltage, 9.5, 6.5, 1);

            voltage -= 6.5;
            voltage = cNumbers.Round((voltage * (double)(UInt16.MaxValue)) / 3.0);
            cNumbers.Clip(ref voltage, (double)(UInt16.MaxValue), 0, 0);

            try
            {
                return Convert.ToUInt16(voltage);
            }
            catch
            {
                ;
            }
            return 0;
        }

        /// <summary>
        /// Inverse: code × 3 / 65535 + 6.5, so 16384 reads back as about 7.25001 V.
        /// </summary>
        static double ConvertVoltage(UInt16 voltage)
        {
            double _voltage = (double)(voltage);
            cNumbers.Clip(ref _voltage, (double)(UInt16.MaxValue), 0, 0);
            _voltage = (_voltage * 3.0) / (double)(UInt16.MaxValue);
            _voltage += 6.5;
            cNumbers.Clip(ref _voltage, 9.5, 6.5, 1);

            try
            {
                return _voltage;
            }
            catch
            {
                ;
            }
            return 0.0;
        }
    }

    /// <summary>
    /// aBravilixDataType
    /// CURRENT
    /// </summary>
    public class cCurrent : aBravilixDataType
    {
        /// <summary>
        /// Value reported for the saturated high code 65535, which stands for any input above 250.
        /// It lies outside the 100..250 span that the other codes cover.
        /// </summary>
        public const double MAX_CURRENT = 440.0;
        /// <summary>
        /// Codes 0 and 65535 are reserved for below-range and above-range input. In-range currents
        /// use codes 1 to 65534.
        /// </summary>
        public UInt16 m_current;
        public double Current
        {
            get
            {
                return ConvertCurrent(m_current);
            }
            set
            {
                m_current = ConvertCurrent(value);
            }
        }

        public cCurrent(double current)
        {
            m_current = ConvertCurrent(current);
        }

        public static int GetMinLength()
        {
            return sizeof(UInt16);
        }

        /// <summary>
        /// Same two-byte layout as the other 16-bit types. The decode and re-encode through the
        /// constructor keep the reserved codes: 0 decodes to 8.0, which re-encodes to 0, and 65535
        /// decodes to 440.0, which re-encodes to 65535.
        /// </summary>
        public static cCurrent FromBytes(List<byte> list, bool remove_data)
        {
            if ((list != null) &&
                (list.Count >= GetMinLength()))
            {
                UInt16 current = (UInt16)(list[1] << 8 | list[0]);
                if (remove_data)
                {
                    list.RemoveRange(0, GetMinLength());
                }
                return new cCurrent(cCurrent.ConvertCurrent(current));
            }
            return null;
        }

        /// <summary>
        /// A null o yields 0.0, which is below 100, so it is stored as code 0 and reads back as
        /// 8.0.
        /// </summary>
        public static cCurrent FromObject(object o)
        {
            if (o != null)
            {
                if (o.GetType() == typeof(double))
                {
                    return new cCurrent((double)o);
                }
                else if (o.GetType() == typeof(cCurrent))
                {
                    return new cCurrent(((cCurrent)o).Current);
                }
            }
            else
            {
                return new cCurrent(0.0);
            }
            return null;
        }

        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                list.Add(Convert.ToByte(m_current & 0xFF));
                list.Add(Convert.ToByte((m_current >> 8) & 0xFF));
            }
        }

        public override byte GetChecksum()
        {
            try
            {
                byte checksum = 0;
                checksum += (byte)(m_current & 0xFF);
                checksum += (byte)((m_current >> 8) & 0xFF);
                return checksum;
            }
            catch
            {
                ;
            }
            return 0;
        }

        public override int GetLength()
        {
            return cCurrent.GetMinLength();
        }

        /// <summary>
        /// Encoding with reserved ends: below 100 gives 0 and above 250 gives 65535. Values in
        /// 100..250 map onto 1..65534 as round((current − 100) × 65533 / 150) + 1. For example, 130
        /// gives 13106.6, rounded to 13107, plus 1 = 13108; 100 gives 1 and 250 gives 65534.
        /// </summary>
        static UInt16 ConvertCurrent(double current)
        {
            if (current < 100.0)
            {
                return UInt16.MinValue;
            }
            else if (current > 250.0)
            {
                return UInt16.MaxValue;
            }
            else
            {
                cNumbers.Clip(ref current, 250.0, 100.0, 0);

                current -= 100.0;
                current = cNumbers.Round((current * (UInt16.MaxValue - 2)) / 150.0);
                current += 1.0;
                cNumbers.Clip(ref current, (double)(UInt16.MaxValue), 0, 0);
            }
            
            try
            {
                return Convert.ToUInt16(current);
            }
            catch
            {
                ;
            }
            return 0;
        }

        /// <summary>
        /// Decoding: 0 gives 8.0 and 65535 gives MAX_CURRENT. Codes 1..65534 give round((code − 1)
        /// × 150 / 65533) + 100, clipped to 100..250. For example, 13108 gives round(30.0009) +
        /// 100, about 130.
        /// </summary>
        static double ConvertCurrent(UInt16 current)
        {
            double _current = (double)(current);

            cNumbers.Clip(ref _current, (double)(UInt16.MaxValue), 0, 0);
            if (_current <= 0.0)
            {
                return 8.0;
            }
            else if (_current >= UInt16.MaxValue)
            {
                return MAX_CURRENT;
            }
            else
            {
                _current -= 1.0;
                _current = cNumbers.Round((_current * 150.0) / (double)(UInt16.MaxValue - 2));
                _current += 100.0;
                cNumbers.Clip(ref _current, 250.0, 100.0, 0);
            }

            try
            {
                return _current;
            }
            catch
            {
                ;
            }
            return 0.0;
        }
    }

    /// <summary>
    /// aBravilixDataType
    /// BOOL
    /// </summary>
    public class cBool : aBravilixDataType
    {
        public bool m_bool;

        public cBool(bool _bool)
        {
            m_bool = _bool;
        }

        public static int GetMinLength()
        {
            return sizeof(byte);
        }

        /// <summary>
        /// Any non-zero byte reads as true; only 0 reads as false. With remove_data, one byte is
        /// consumed.
        /// </summary>
        public static cBool FromBytes(List<byte> list, bool remove_data)
        {
            if ((list != null) &&
                (list.Count >= GetMinLength()))
            {
                byte tmp = list[0];
                if (remove_data)
                {
                    list.RemoveRange(0, GetMinLength());
                }
                return new cBool(tmp != 0);
            }
            return null;
        }

        public static cBool FromObject(object o)
        {
            if (o != null)
            {
                if (o.GetType() == typeof(bool))
                {
                    return new cBool((bool)o);
                }
                else if (o.GetType() == typeof(cBool))
                {
                    return new cBool(((cBool)o).m_bool);
                }
            }
            else
            {
                return new cBool(false);
            }
            return null;
        }

        /// <summary>
        /// Always writes 1 or 0, so a value read from a byte such as 0x05 is written back as 1.
        /// </summary>
        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                if (m_bool)
                {
                    list.Add(Convert.ToByte(1));
                }
                else
                {
                    list.Add(Convert.ToByte(0));
                }
            }
        }

        /// <summary>
        /// Equals the single byte that ToBytes writes: 1 for true, 0 for false.
        /// </summary>
        public override byte GetChecksum()
        {
            try
            {
                byte checksum = 0;
                if (m_bool)
                {
                    checksum += 1;
                }
                return checksum;
            }
            catch
            {
                ;
            }
            return 0;
        }

        public override int GetLength()
        {
            return cBool.GetMinLength();
        }
    }

    /// <summary>
    /// aBravilixDataType
    /// CHAR
    /// </summary>
    public class cUChar : aBravilixDataType
    {
        public byte m_byte;

        public cUChar(byte _byte)
        {
            m_byte = _byte;
        }

        public static int GetMinLength()
        {
            return sizeof(byte);
        }

        /// <summary>
        /// One byte, taken as is; an empty or null list gives null.
        /// </summary>
        public static cUChar FromBytes(List<byte> list, bool remove_data)
        {
            if ((list != null) &&
                (list.Count >= GetMinLength()))
            {
                byte tmp = list[0];
                if (remove_data)
                {
                    list.RemoveRange(0, GetMinLength());
                }
                return new cUChar(tmp);
            }
            return null;
        }

        /// <summary>
        /// Only an exact byte or cUChar is accepted. An int such as 5 returns null rather than
        /// being narrowed.
        /// </summary>
        public static cUChar FromObject(object o)
        {
            if (o != null)
            {
                if (o.GetType() == typeof(byte))
                {
                    return new cUChar((byte)o);
                }
                else if (o.GetType() == typeof(cUChar))
                {
                    return new cUChar(((cUChar)o).m_byte);
                }
            }
            else
            {
                return new cUChar(0);
            }
            return null;
        }

        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                list.Add(Convert.ToByte(m_byte));
            }
        }

        public override byte GetChecksum()
        {
            try
            {
                byte checksum = 0;
                checksum += (byte)(m_byte & 0xFF);
                return checksum;
            }
            catch
            {
                ;
            }
            return 0;
        }

        public override int GetLength()
        {
            return cUChar.GetMinLength();
        }
    }

    /// <summary>
    /// aBravilixDataType
    /// UNSIGNED SHORT
    /// </summary>
    public class cUShort : aBravilixDataType
    {
        public UInt16 m_ushort;

        public cUShort(UInt16 _ushort)
        {
            m_ushort = _ushort;
        }

        public static int GetMinLength()
        {
            return sizeof(UInt16);
        }

        /// <summary>
        /// Two bytes, least significant first, so [0x34, 0x12] gives 0x1234.
        /// </summary>
        public static cUShort FromBytes(List<byte> list, bool remove_data)
        {
            if ((list != null) &&
                (list.Count >= GetMinLength()))
            {
                UInt16 tmp = (UInt16)(list[1] << 8 | list[0]);
                if (remove_data)
                {
                    list.RemoveRange(0, GetMinLength());
                }
                return new cUShort(tmp);
            }
            return null;
        }

        public static cUShort FromObject(object o)
        {
            if (o != null)
            {
                if (o.GetType() == typeof(UInt16))
                {
                    return new cUShort((UInt16)o);
                }
                else if (o.GetType() == typeof(cUShort))
                {
                    return new cUShort(((cUShort)o).m_ushort);
                }
            }
            else
            {
                return new cUShort(0);
            }
            return null;
        }

        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                list.Add(Convert.ToByte(m_ushort & 0xFF));
                list.Add(Convert.ToByte((m_ushort >> 8) & 0xFF));
            }
        }

        /// <summary>
        /// For example, 0x1234 gives 0x34 + 0x12 = 0x46.
        /// </summary>
        public override byte GetChecksum()
        {
            try
            {
                byte checksum = 0;
                checksum += (byte)(m_ushort & 0xFF);
                checksum += (byte)((m_ushort >> 8) & 0xFF);
                return checksum;
            }
            catch
            {
                ;
            }
            return 0;
        }

        public override int GetLength()
        {
            return cUShort.GetMinLength();
        }
    }

    /// <summary>
    /// aBravilixDataType
    /// UNSIGNED LONG
    /// </summary>
    public class cULong : aBravilixDataType
    {
        public UInt32 m_uint;

        public cULong(UInt32 _uint)
        {
            m_uint = _uint;
        }

        public static int GetMinLength()
        {
            return sizeof(UInt32);
        }

        /// <summary>
        /// Four bytes, least significant first, so [0x78, 0x56, 0x34, 0x12] gives 0x12345678. Fewer
        /// than four bytes gives null with nothing removed.
        /// </summary>
        public static cULong FromBytes(List<byte> list, bool remove_data)
        {
            if ((list != null) &&
                (list.Count >= GetMinLength()))
            {
                UInt32 _uint = ((UInt32)(list[3] << 24)) |
                               ((UInt32)(list[2] << 16)) |
                               ((UInt32)(list[1] << 8)) |
                               ((UInt32)(list[0]));

                if (remove_data)
                {
                    list.RemoveRange(0, GetMinLength());
                }
                return new cULong(_uint);
            }
            return null;
        }

        public static cULong FromObject(object o)
        {
            if (o != null)
            {
                if (o.GetType() == typeof(UInt32))
                {
                    return new cULong((UInt32)o);
                }
                else if (o.GetType() == typeof(cULong))
                {
                    return new cULong(((cULong)o).m_uint);
                }
            }
            else
            {
                return new cULong(0);
            }
            return null;
        }

        /// <summary>
        /// Writes the same little-endian order that FromBytes reads, so a value round-trips
        /// unchanged.
        /// </summary>
        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                list.Add(Convert.ToByte(m_uint & 0xFF));
                list.Add(Convert.ToByte((m_uint >> 8) & 0xFF));
                list.Add(Convert.ToByte((m_uint >> 16) & 0xFF));
                list.Add(Convert.ToByte((m_uint >> 24) & 0xFF));
            }
        }

        /// <summary>
        /// The sum of the four bytes wraps at 256. For example, 0xFFFFFFFF gives 4 × 255 = 1020,
        /// kept as 252 (0xFC).
        /// </summary>
        public override byte GetChecksum()
        {
            try
            {
                byte checksum = 0;
                checksum += (byte)(m_uint & 0xFF);
                checksum += (byte)((m_uint >> 8) & 0xFF);
                checksum += (byte)((m_uint >> 16) & 0xFF);
                checksum += (byte)((m_uint >> 24) & 0xFF);
                return checksum;
            }
            catch
            {
                ;
            }
            return 0;
        }

        public override int GetLength()
        {
            return cULong.GetMinLength();
        }
    }
}
