/*
 * Encodes gear data as a 4-byte header, cGearDataType, followed by values whose types
 * cGearDataEnums.GetValueTypes derives from that header. The header holds a 12-bit part selection,
 * a 2-bit category and a 16-bit variable index. cGearData.FromBytes peeks at the header, checks
 * that the list holds the header plus the minimum size of every value, and then reads the header
 * and values in turn from the caller's list or from a copy. CreateFromVariable and
 * CreateFromVariables turn aGearDataValue objects into the same structure. ToBytes, GetChecksum
 * and GetLength all walk the header first and then the values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalreRio.Bravilix.GearsDefines
{
    public class cGearDataType : aBravilixDataType
    {
        public cGearDataEnums.ePartSelection m_part;
        public cGearDataEnums.eGearDataCategory m_category; //2 bits
        public ushort m_variable_index; //16 bits

        public cGearDataType(cGearDataEnums.ePartSelection part, cGearDataEnums.eGearDataCategory category, ushort variable_index)
        {
            this.m_part = part;
            this.m_category = category;
            this.m_variable_index = variable_index;
        }

        public static int GetMinLength()
        {
            return 4;
        }

        public static cGearDataType FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null)
            {
                if (list.Count >= GetMinLength())
                {
                    // The first ushort carries the part and the category, and the second is the
                    // variable index; both are little-endian.
                    ushort first_two_bytes = (ushort)((list[1] << 8)|list[0]);
                    ushort variable_index = (ushort)((list[3] << 8) | list[2]);

                    // cGearDataEnums.GetPart and GetCategory split the part and the category out
                    // of the first ushort.
                    cGearDataEnums.ePartSelection part = cGearDataEnums.GetPart(first_two_bytes);
                    cGearDataEnums.eGearDataCategory category = cGearDataEnums.GetCategory(first_two_bytes);

                    // Removal comes after every read, so a null or short list returns null
                    // unchanged.
                    if (remove_data == true)
                    {
                        list.RemoveRange(0, GetMinLength());
                    }

                    cGearDataType ret = new cGearDataType(part, category, variable_index);

                    return ret;
                }
            }

            return null;
        }

        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                // The part goes in bits 0 to 11, the category in bits 12 and 13, and bits 14 and
                // 15 stay zero. Example: part 5 and category 2 give 0x2005, written as 0x05 0x20.
                ushort first_two_bytes = (ushort)(((ushort)m_part & ((1 << 12) - 1)) | (((ushort)m_category & ((1 << 2)-1)) << 12));

                list.Add(System.Convert.ToByte((first_two_bytes >> 0) & 0xFF));
                list.Add(System.Convert.ToByte((first_two_bytes >> 8) & 0xFF));

                list.Add(System.Convert.ToByte((m_variable_index >> 0) & 0xFF));
                list.Add(System.Convert.ToByte((m_variable_index >> 8) & 0xFF));
            }
        }

        /// <summary>
        /// Sums the four header bytes into a byte that wraps modulo 256, and returns 0 if anything
        /// throws.
        /// </summary>
        public override byte GetChecksum()
        {
            try
            {
                ushort first_two_bytes = (ushort)((ushort)m_part | ((ushort)m_category << 12));

                byte ret = 0;

                ret += (byte)((first_two_bytes >> 0) & 0xFF);
                ret += (byte)((first_two_bytes >> 8) & 0xFF);

                ret += (byte)((m_variable_index >> 0) & 0xFF);
                ret += (byte)((m_variable_index >> 8) & 0xFF);

                return ret;
            }
            catch { }
            return 0;
        }

        public override int GetLength()
        {
            return GetMinLength();
        }

        /// <summary>
        /// Returns true only for an object of exactly cGearDataType, not a subclass, that has the
        /// same part, category and variable index.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj.GetType() == typeof(cGearDataType))
                {
                    cGearDataType temp = (cGearDataType)obj;
                    return (temp.m_part == m_part) && (temp.m_category == m_category) && (temp.m_variable_index == m_variable_index);
                }
            }
            return false;
        }
    }

    public class cGearData : aBravilixDataType
    {
        public cGearDataType m_data_type;
        public List<aBravilixDataType> m_values;

        public cGearData(cGearDataType data_type, List<aBravilixDataType> values)
        {
            this.m_data_type = data_type;
            this.m_values = values;
        }

        public static int GetMinLength()
        {
            return cGearDataType.GetMinLength();
        }

        /// <summary>
        /// Returns null, with nothing consumed, in four cases: the list is null, it is too short
        /// for the header, the header has no value-type list, or it is too short for the header
        /// plus the minimum value sizes.
        /// </summary>
        public static cGearData FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null)
            {
                if (list.Count >= GetMinLength())
                {
                    // Passing false makes this a peek; the bytes are consumed only after the
                    // length check below.
                    cGearDataType data_type = cGearDataType.FromBytes(list, false);

                    List<Type> value_types = cGearDataEnums.GetValueTypes(data_type);

                    if (value_types != null)
                    {
                        // The header length plus the minimum lengths the base class reports for
                        // the expected value types.
                        int min_total_length = data_type.GetLength() + aBravilixDataType.GetMinLength(value_types);

                        if (list.Count >= min_total_length)
                        {
                            // Read again, from a copy when the caller keeps its list, only after the
                            // whole item is known to be present, so a short buffer consumes nothing.
                            List<byte> source = remove_data ? list : new List<byte>(list);
                            data_type = cGearDataType.FromBytes(source, true);

                            List<aBravilixDataType> values = new List<aBravilixDataType>();
                            foreach (Type value_type in value_types)
                            {
                                aBravilixDataType v = aBravilixDataType.FromBytes(source, true, value_type);
                                // Values that fail to parse are dropped, so the result can be
                                // shorter than value_types.
                                if (v != null)
                                {
                                    values.Add(v);
                                }
                            }

                            cGearData ret = new cGearData(data_type, values);

                            return ret;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns null in four cases: the variable is null, its header has no value-type list, its
        /// values are null, or the value count differs from the type count. Values that cannot be
        /// converted are dropped. The result refers to the variable's own header object rather than
        /// a new one.
        /// </summary>
        public static cGearData CreateFromVariable(aGearDataValue variable)
        {
            if (variable != null)
            {
                cGearData ret = new cGearData(variable.m_data_type, null);

                List<Type> value_types = cGearDataEnums.GetValueTypes(ret.m_data_type);

                if (value_types != null)
                {
                    if (variable.m_values != null)
                    {
                        bool valid = true;
                        if (variable.m_values != null)
                        {
                            valid = (value_types.Count == variable.m_values.Count);
                        }
                        else
                        {
                            valid = (value_types.Count == 0);
                        }

                        if (valid == true)
                        {
                            ret.m_values = new List<aBravilixDataType>();
                            for (int i = 0; i < variable.m_values.Count; i++)
                            {
                                aBravilixDataType v = aBravilixDataType.FromObject(variable.m_values[i], value_types[i]);
                                if (v != null)
                                {
                                    ret.m_values.Add(v);
                                }
                            }

                            return ret;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Never returns null. Null or unconvertible variables are skipped, so the list can be
        /// shorter than the arguments, and a null array gives an empty list.
        /// </summary>
        public static List<cGearData> CreateFromVariables(params aGearDataValue[] variables)
        {
            List<cGearData> ret = new List<cGearData>();
            if (variables != null)
            {
                foreach (aGearDataValue variable in variables)
                {
                    cGearData data = CreateFromVariable(variable);
                    if (data != null)
                    {
                        ret.Add(data);
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Writes the header and then each non-null value, in the order FromBytes reads them.
        /// </summary>
        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                if (m_data_type != null)
                {
                    m_data_type.ToBytes(list);
                }

                if (m_values != null)
                {
                    foreach (aBravilixDataType value in m_values)
                    {
                        if (value != null)
                        {
                            value.ToBytes(list);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds the header checksum and each non-null value's checksum into one wrapping byte, and
        /// returns 0 if anything throws.
        /// </summary>
        public override byte GetChecksum()
        {
            try
            {
                byte ret = 0;

                if (m_data_type != null)
                {
                    ret += m_data_type.GetChecksum();
                }

                if (m_values != null)
                {
                    foreach (aBravilixDataType value in m_values)
                    {
                        if (value != null)
                        {
                            ret += value.GetChecksum();
                        }
                    }
                }

                return ret;
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// Always counts the 4 header bytes, even when m_data_type is null, then adds the length of
        /// each non-null value.
        /// </summary>
        public override int GetLength()
        {
            int ret = 0;

            ret += GetMinLength();

            if (m_values != null)
            {
                foreach (aBravilixDataType value in m_values)
                {
                    if (value != null)
                    {
                        ret += value.GetLength();
                    }
                }
            }

            return ret;
        }
    }
}
