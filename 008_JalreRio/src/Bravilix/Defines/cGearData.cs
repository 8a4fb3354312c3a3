/*
 * Decodes, encodes, checksums, measures, prints and compares one gear data record: a cGearData
 * type header followed by a list of values. The header decides which value types follow, through
 * cGearDataEnumsOld.GetValueTypes, and they are read in that order. Each parser checks the length
 * first without consuming anything, then re-reads from either the caller's list or a copy. The
 * encoders, checksum and length walk the same sequence: header first, then each non-null value in
 * list order. The byte? variants carry per-byte validity, and a record whose header is unreadable
 * is marked invalid rather than rejected.
 */
using System.Collections.Generic;

namespace JalreRio.Bravilix.Defines
{
    /// <summary>
    /// A typed record: m_data_type selects the layout, and m_values holds the decoded values in the
    /// order that layout lists them.
    /// </summary>
    public class cGearData : aBravilixDataType
    {
        #region Data
        public cGearDataType m_data_type;
        /// <summary>
        /// May be null, for an invalid record or a record still being built. Every member below
        /// checks for null before walking it.
        /// </summary>
        public List<aBravilixDataType> m_values;
        #endregion

        #region Constructor
        public cGearData(cGearDataType data_type, List<aBravilixDataType> values)
        {
            m_data_type = data_type;
            m_values = values;
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// The fixed part of the record is only the data type header, so its minimum length is the
        /// header's minimum length.
        /// </summary>
        public static int GetMinLength()
        {
            return cGearDataType.GetMinLength();
        }

        /// <summary>
        /// Returns null when the list is null or shorter than the header, when the header has no
        /// known value layout, or when fewer bytes remain than the header plus the minimum lengths
        /// of its value types. When remove_data is false the caller's list is left as it was.
        /// </summary>
        public static cGearData FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null && list.Count >= GetMinLength())
            {

                //read the data type
                cGearDataType data_type = cGearDataType.FromBytes(list, false);

                //get list of value types for specific gear data type
                List<System.Type> value_types = cGearDataEnumsOld.GetValueTypes(data_type);
                if (value_types != null)
                {
                    //check we have enough data to process all values
                    int length = data_type.GetLength() + GetMinLength(value_types);
                    // The minimum-length check is made before anything is removed, so a short
                    // buffer is left intact for a later attempt with more bytes.
                    if (list.Count >= length)
                    {
                        //data must be valid
                        //read the data type again, but this time remove data, from a copy when the caller keeps its list
                        List<byte> source = remove_data ? list : new List<byte>(list);
                        data_type = cGearDataType.FromBytes(source, true);

                        //now try to read each of the value types
                        List<aBravilixDataType> values = new List<aBravilixDataType>();
                        foreach (var value_type in value_types)
                        {
                            //read next value using list of bytes
                            aBravilixDataType value = aBravilixDataType.FromBytes(source, true, value_type);

                            // A value that fails to parse is skipped rather than failing the
                            // record, so values can hold fewer entries than value_types.
                            if (value != null) { values.Add(value); }
                        }

                        return new cGearData(data_type, values);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Nullable-byte counterpart of FromBytes, where null bytes mark unknown data. It differs
        /// in one way: an invalid header still gives a record, flagged invalid with null values,
        /// instead of null.
        /// </summary>
        public static cGearData FromValidBytes(List<byte?> list, bool remove_data)
        {
            if (list != null && list.Count >= GetMinLength())
            {
                //read the data type
                cGearDataType data_type = cGearDataType.FromValidBytes(list, false);

                //make sure the data type is valid
                if (data_type.valid == false)
                {
                    // The header is read a second time, now with remove_data, so that its bytes
                    // are consumed as the caller asked. The values that follow are not read,
                    // because no layout can be chosen without a valid header.
                    data_type = cGearDataType.FromValidBytes(list, remove_data);
                    return new cGearData(data_type, null) { valid = false };
                }

                //get list of value types for specific gear data type
                List<System.Type> value_types = cGearDataEnumsOld.GetValueTypes(data_type);
                if (value_types != null)
                {
                    //check we have enough data to process all values
                    int length = data_type.GetLength() + GetMinLength(value_types);
                    if (list.Count >= length)
                    {
                        //data must be valid
                        //read the data type again, but this time remove data, from a copy when the caller keeps its list
                        List<byte?> source = remove_data ? list : new List<byte?>(list);
                        data_type = cGearDataType.FromValidBytes(source, true);

                        //now try to read each of the value types
                        List<aBravilixDataType> values = new List<aBravilixDataType>();
                        foreach (var value_type in value_types)
                        {
                            //read next value using list of bytes
                            aBravilixDataType value = aBravilixDataType.FromValidBytes(source, true, value_type);

                            // Values that come back null are dropped. A value with null bytes may
                            // still be returned and kept, flagged by its own valid field.
                            if (value != null) { values.Add(value); }
                        }

                        return new cGearData(data_type, values);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Builds a record from a variable's data type and raw values. Each raw value is converted
        /// with the value type at the same position in the layout. Returns null if the layout is
        /// unknown, the counts differ, or any single conversion fails, so a partial record is never
        /// returned.
        /// </summary>
        public static cGearData CreateFromVariable(aGearDataValue variable)
        {
            if (variable != null)
            {
                //create gear data structure and get value types
                cGearData gear_data = new cGearData(variable.m_data_type, null);
                List<System.Type> value_types = cGearDataEnumsOld.GetValueTypes(gear_data.m_data_type);

                if (value_types != null && variable.m_values != null)
                {
                    //check we have the correct number of values
                    bool test = true;
                    if (variable.m_values != null)
                    {
                        // A count mismatch rejects the record. For example, a layout of two types
                        // given three values returns null.
                        test = (value_types.Count == variable.m_values.Count);
                    }
                    else
                    {
                        test = (value_types.Count == 0);
                    }

                    if (test == true)
                    {
                        //try to create each value
                        gear_data.m_values = new List<aBravilixDataType>();
                        for (int v = 0; v < variable.m_values.Count; v++)
                        {
                            // Positional pairing: value v is converted to value_types[v], so the
                            // order of m_values must match the layout order.
                            aBravilixDataType bravilix_type = aBravilixDataType.FromObject(variable.m_values[v], value_types[v]);
                            if (bravilix_type != null)
                            {
                                gear_data.m_values.Add(bravilix_type);
                            }
                            else
                            {
                                //if one fails, the whole gear data fails
                                return null;
                            }
                        }

                        return gear_data;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Converts each variable independently. Nulls and failed conversions are silently left
        /// out, so the result can be shorter than the input, or empty, but is never null.
        /// </summary>
        public static List<cGearData> CreateFromVariables(params aGearDataValue[] variables)
        {
            //create a list for any valid gear data
            List<cGearData> output = new List<cGearData>();
            if (variables != null)
            {
                //go through each variable and try to create
                foreach (var m in variables)
                {
                    //create the gear data, and add only if it has worked
                    cGearData gear_data = CreateFromVariable(m);
                    if (gear_data != null)
                    {
                        output.Add(gear_data);
                    }
                }
            }

            return output;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Writes the header and then each non-null value in list order, which is the order
        /// FromBytes reads them back. Nothing is written for a null header or null list.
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
                    foreach (var v in m_values)
                    {
                        if (v != null)
                        {
                            v.ToBytes(list);
                        }
                    }
                }
            }
        }

        public override void ToValidBytes(List<byte?> list)
        {
            if (list != null)
            {
                // A valid record is serialised the same way ToBytes does it, but through the
                // nullable encoders, so each value can emit its own nulls.
                if (valid == true)
                {
                    if (m_data_type != null)
                    {
                        m_data_type.ToValidBytes(list);
                    }

                    if (m_values != null)
                    {
                        foreach (var v in m_values)
                        {
                            if (v != null)
                            {
                                v.ToValidBytes(list);
                            }
                        }
                    }
                }
                else 
                {
                    //not valid, just add nulls
                    for (int r = 0; r < GetMinLength(); r++) { list.Add(null); }
                }
            }
        }

        /// <summary>
        /// Adds the header checksum and each non-null value's checksum in byte arithmetic, so the
        /// sum wraps modulo 256. For example, 200 + 100 gives 44. Any exception yields 0.
        /// </summary>
        public override byte GetChecksum()
        {
            try
            {
                byte checksum = 0;

                //get checksum for data_type
                if (m_data_type != null)
                {
                    checksum += m_data_type.GetChecksum();
                }

                //get checksum for all values
                if (m_values != null)
                {
                    foreach (var v in m_values)
                    {
                        if (v != null)
                        {
                            checksum += v.GetChecksum();
                        }
                    }
                }

                return checksum;
            }
            catch { }
            return 0;
        }

        /// <summary>
        /// The header is counted at its minimum length, and each non-null value adds its own
        /// length, so nulls dropped or present in m_values do not change the count.
        /// </summary>
        public override int GetLength()
        {
            int length = 0;

            //data type
            length += GetMinLength();

            //get each length
            if (m_values != null)
            {
                foreach (var v in m_values)
                {
                    if (v != null)
                    {
                        length += v.GetLength();
                    }
                }
            }

            return length;
        }

        /// <summary>
        /// Returns "no data" for a null or empty list. Otherwise each value is rendered by its
        /// exact runtime type and the results are joined with "/". For example, cBool true then
        /// cUChar 5 gives "True/5". Colour types print as bracketed, slash-separated fields.
        /// </summary>
        public override string ToString()
        {
            //check it's valid
            if (m_values == null) { return "no data"; }
            if (m_values.Count == 0) { return "no data"; }

            //go through each value and output string
            string s = "";
            for (int v = 0; v < m_values.Count; v++)
            {
                // Types are matched with GetType() equality, not "is", so a subclass of a listed
                // type falls through to "unknown data".
                aBravilixDataType bravilix_type = m_values[v];
                if (bravilix_type != null)
                {
                    if (bravilix_type.GetType() == typeof(cBool)) { s += ((cBool)bravilix_type).m_value.ToString(); }
                    else if (bravilix_type.GetType() == typeof(cUChar)) { s += ((cUChar)bravilix_type).m_value.ToString(); }
                    else if (bravilix_type.GetType() == typeof(cUShort)) { s += ((cUShort)bravilix_type).m_value.ToString(); }
                    else if (bravilix_type.GetType() == typeof(cULong)) { s += ((cULong)bravilix_type).m_value.ToString(); }
                    else if (bravilix_type.GetType() == typeof(cULongLong)) { s += ((cULongLong)bravilix_type).m_value.ToString(); }
                    else if (bravilix_type.GetType() == typeof(cVoltage)) { s += ((cVoltage)bravilix_type).Voltage.ToString(); }
                    else if (bravilix_type.GetType() == typeof(cTVoltage)) { s += ((cTVoltage)bravilix_type).Voltage.ToString(); }
                    else if (bravilix_type.GetType() == typeof(cCurrent)) { s += ((cCurrent)bravilix_type).Current.ToString(); }
                    else if (bravilix_type.GetType() == typeof(cColourInfo))
                    {
                        s += "[";
                        s += ((cColourInfo)bravilix_type).m_type.ToString();
                        s += "/";
                        s += ((cColourInfo)bravilix_type).m_control.ToString();
                        s += "/";
                        s += ((cColourInfo)bravilix_type).m_v[0].ToString();
                        s += "/";
                        s += ((cColourInfo)bravilix_type).m_v[1].ToString();
                        s += "/";
                        s += ((cColourInfo)bravilix_type).m_v[2].ToString();
                        s += "/";
                        s += ((cColourInfo)bravilix_type).m_v[3].ToString();
                        s += "/";
                        s += ((cColourInfo)bravilix_type).m_v[4].ToString();
                        s += "/";
                        s += ((cColourInfo)bravilix_type).m_v[5].ToString();
                        s += "]";
                    }
                    else if (bravilix_type.GetType() == typeof(cExtendedColourInfo))
                    {
                        s += "[";
                        s += ((cExtendedColourInfo)bravilix_type).m_type.ToString();
                        s += "/";
                        s += ((cExtendedColourInfo)bravilix_type).m_x.ToString();
                        s += "/";
                        s += ((cExtendedColourInfo)bravilix_type).m_y.ToString();
                        s += "/";
                        s += ((cExtendedColourInfo)bravilix_type).m_tc.ToString();
                        s += "/";
                        s += ((cExtendedColourInfo)bravilix_type).m_p[0].ToString();
                        s += "/";
                        s += ((cExtendedColourInfo)bravilix_type).m_p[1].ToString();
                        s += "/";
                        s += ((cExtendedColourInfo)bravilix_type).m_p[2].ToString();
                        s += "/";
                        s += ((cExtendedColourInfo)bravilix_type).m_p[3].ToString();
                        s += "/";
                        s += ((cExtendedColourInfo)bravilix_type).m_p[4].ToString();
                        s += "/";
                        s += ((cExtendedColourInfo)bravilix_type).m_p[5].ToString();
                        s += "/";
                        s += ((cExtendedColourInfo)bravilix_type).m_control_rgbwaf.ToString();
                        s += "/";
                        s += ((cExtendedColourInfo)bravilix_type).m_rgbwaf[0].ToString();
                        s += "/";
                        s += ((cExtendedColourInfo)bravilix_type).m_rgbwaf[1].ToString();
                        s += "/";
                        s += ((cExtendedColourInfo)bravilix_type).m_rgbwaf[2].ToString();
                        s += "/";
                        s += ((cExtendedColourInfo)bravilix_type).m_rgbwaf[3].ToString();
                        s += "/";
                        s += ((cExtendedColourInfo)bravilix_type).m_rgbwaf[4].ToString();
                        s += "/";
                        s += ((cExtendedColourInfo)bravilix_type).m_rgbwaf[5].ToString();
                        s += "]";
                    }
                    else { s += "unknown data"; }
                }
                else { s += "invalid data"; }

                if (v < m_values.Count - 1) { s += "/"; }
            }

            return s;
        }

        /// <summary>
        /// Compares the argument with this record. -3 means not comparable: null, a different data
        /// type, a count or runtime type mismatch, or an unsupported type. -2 means a difference
        /// with no order. For a single value, -1 means the argument is larger, 1 means it is
        /// smaller, and 0 means equal.
        /// </summary>
        public int Compare(cGearData gear_data)
        {
            if (gear_data == null) { return -3; }
            if (gear_data.m_data_type == null) { return -3; }
            if (gear_data.m_data_type.Equals(m_data_type) == false) { return -3; }
            if ((gear_data.m_values == null) || (m_values == null)) { return -3; }
            if (gear_data.m_values.Count != m_values.Count) { return -3; }

            //must have empty gear data
            if (gear_data.m_values.Count == 0) { return 0; }

            //single value
            if (gear_data.m_values.Count == 1)
            {
                var v = m_values[0];
                var g = gear_data.m_values[0];
                // Only this side's value is checked for null. The argument's value is then used
                // for its runtime type.
                if (v != null)
                {
                    if (v.GetType() == g.GetType())
                    {
                        //try to detect type
                        if (v.GetType() == typeof(cBool))
                        {
                            if (((cBool)g).m_value != ((cBool)v).m_value) { return -2; }
                            return 0;
                        }
                        else if (v.GetType() == typeof(cUChar))
                        {
                            if (((cUChar)g).m_value > ((cUChar)v).m_value) { return -1; }
                            if (((cUChar)g).m_value < ((cUChar)v).m_value) { return 1; }
                            return 0;
                        }
                        else if (v.GetType() == typeof(cUShort))
                        {
                            if (((cUShort)g).m_value > ((cUShort)v).m_value) { return -1; }
                            if (((cUShort)g).m_value < ((cUShort)v).m_value) { return 1; }
                            return 0;
                        }
                        else if (v.GetType() == typeof(cULong))
                        {
                            if (((cULong)g).m_value > ((cULong)v).m_value) { return -1; }
                            if (((cULong)g).m_value < ((cULong)v).m_value) { return 1; }
                            return 0;
                        }
                        else if (v.GetType() == typeof(cULongLong))
                        {
                            if (((cULongLong)g).m_value > ((cULongLong)v).m_value) { return -1; }
                            if (((cULongLong)g).m_value < ((cULongLong)v).m_value) { return 1; }
                            return 0;
                        }
                        else if (v.GetType() == typeof(cVoltage))
                        {
                            if (((cVoltage)g).Voltage > ((cVoltage)v).Voltage) { return -1; }
                            if (((cVoltage)g).Voltage < ((cVoltage)v).Voltage) { return 1; }
                            return 0;
                        }
                        else if (v.GetType() == typeof(cTVoltage))
                        {
                            if (((cTVoltage)g).Voltage > ((cTVoltage)v).Voltage) { return -1; }
                            if (((cTVoltage)g).Voltage < ((cTVoltage)v).Voltage) { return 1; }
                            return 0;
                        }
                        else if (v.GetType() == typeof(cCurrent))
                        {
                            if (((cCurrent)g).Current > ((cCurrent)v).Current) { return -1; }
                            if (((cCurrent)g).Current < ((cCurrent)v).Current) { return 1; }
                            return 0;
                        }
                        else if (v.GetType() == typeof(cColourInfo))
                        {
                            if (((cColourInfo)v).Equals(g) == false) { return -2; }
                            return 0;
                        }
                        else if (v.GetType() == typeof(cExtendedColourInfo))
                        {
                            if (((cExtendedColourInfo)v).Equals(g) == false) { return -2; }
                            return 0;
                        }
                        else
                        {
                            return -3;
                        }
                    }
                    else { return -3; }
                }
                else { return -3; }
            }
            else
            {
                // For multiple values, every numeric difference is reported only as -2, with no
                // ordering. The loop keeps going after a -2 so that a later type mismatch can
                // still return -3.
                int result = 0;
                for (int v = 0; v < m_values.Count; v++)
                {
                    var m = m_values[v];
                    var g = gear_data.m_values[v];
                    if (m != null)
                    {
                        if (m.GetType() == g.GetType())
                        {
                            //try to detect type
                            if (m.GetType() == typeof(cBool))
                            {
                                if (((cBool)g).m_value != ((cBool)m).m_value) { result = -2; }
                            }
                            else if (m.GetType() == typeof(cUChar))
                            {
                                if (((cUChar)g).m_value != ((cUChar)m).m_value) { result = -2; }
                            }
                            else if (m.GetType() == typeof(cUShort))
                            {
                                if (((cUShort)g).m_value != ((cUShort)m).m_value) { result = -2; }
                            }
                            else if (m.GetType() == typeof(cULong))
                            {
                                if (((cULong)g).m_value != ((cULong)m).m_value) { result = -2; }
                            }
                            else if (m.GetType() == typeof(cULongLong))
                            {
                                if (((cULongLong)g).m_value != ((cULongLong)m).m_value) { result = -2; }
                            }
                            else if (m.GetType() == typeof(cVoltage))
                            {
                                if (((cVoltage)g).Voltage != ((cVoltage)m).Voltage) { result = -2; }
                            }
                            else if (m.GetType() == typeof(cTVoltage))
                            {
                                if (((cTVoltage)g).Voltage != ((cTVoltage)m).Voltage) { result = -2; }
                            }
                            else if (m.GetType() == typeof(cCurrent))
                            {
                                if (((cCurrent)g).Current != ((cCurrent)m).Current) { result = -2; }
                            }
                            else if (m.GetType() == typeof(cColourInfo))
                            {
                                if (((cColourInfo)m).Equals(g) == false) { result = -2; }
                            }
                            else if (m.GetType() == typeof(cExtendedColourInfo))
                            {
                                if (((cExtendedColourInfo)m).Equals(g) == false) { result = -2; }
                            }
                            else
                            {
                                return -3;
                            }
                        }
                        else { return -3; }
                    }
                    else { return -3; }
                }

                return result;
            }
        }

        /// <summary>
        /// Sets bit v when value v is non-null and its valid flag is set. For example, valid, null,
        /// valid gives 0b101, or 5. Only the first 64 values fit into the ulong, so any later ones
        /// are ignored.
        /// </summary>
        public ulong GetValidityMask()
        {
            ulong mask = 0;
            if (m_values != null)
            {
                for (int v = 0; (v < m_values.Count) && (v < 64); v++)
                {
                    if ((m_values[v] != null) && (m_values[v].valid == true))
                    {
                        mask |= ((ulong)1 << v);
                    }
                }
            }

            return mask;
        }
        #endregion
    }
}
