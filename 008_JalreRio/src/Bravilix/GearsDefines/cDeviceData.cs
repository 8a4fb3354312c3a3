/*
 * Encodes and decodes a four-byte device data header and a record made of that header followed by
 * typed values. The header packs a 2-bit category and a 14-bit id into one little-endian ushort,
 * then a little-endian ushort of parameters. The record's value types are not stored in the bytes:
 * parsing and building both ask cDeviceDataEnums.GetValueTypes for them from the header, so the
 * header must be decoded first. Checksums are byte sums that wrap at 256, and serialising appends
 * the header bytes and then each value's bytes in list order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalreRio.Bravilix.GearsDefines
{
    public class cDeviceDataType : aBravilixDataType
    {
        public cDeviceDataEnums.eDeviceDataCategory m_category;
        public ushort    m_id;                      //14 bits
        public ushort m_parameters;

        public cDeviceDataType(cDeviceDataEnums.eDeviceDataCategory category, ushort id, ushort? parameters)
        {
            this.m_category = category;
            // Keeps only the low 14 bits so the id fits beside the 2-bit category, e.g. 0x4005
            // becomes 0x0005.
            this.m_id = (ushort)(id & ((1<<14)-1));        
            // A null parameters argument is stored as 0.
            this.m_parameters = (parameters == null) ? ((ushort)0) : (ushort)(parameters);
        }

        public static int GetMinLength()
        {
            return 4;
        }

        public static cDeviceDataType FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null)
            {
                if (list.Count >= GetMinLength())
                {
                    //0xFFFC = 14 bits + start
                    ushort first_two_bytes = (ushort)((list[1] << 8) | (list[0]));

                    // The low two bits select the category, with UNKNOWN passed to GetEnum as the
                    // fallback.
                    cDeviceDataEnums.eDeviceDataCategory category = SupportLibrary.Enum.cEnum.GetEnum<cDeviceDataEnums.eDeviceDataCategory>(first_two_bytes & ((1 << 2) - 1), cDeviceDataEnums.eDeviceDataCategory.UNKNOWN);

                    // The upper 14 bits are the id, e.g. bytes 0x15 0x00 give 0x0015, which is
                    // category 1 and id 5.
                    ushort id = (ushort)((first_two_bytes >> 2) & ((1 << 14) - 1));

                    ushort parameters = (ushort)((list[3] << 8) | (list[2]));

                    // Without removal the list is only peeked at, as cDeviceData.FromBytes does to
                    // learn the value types before it commits to reading.
                    if (remove_data == true)
                    {
                        list.RemoveRange(0, GetMinLength());
                    }

                    cDeviceDataType ret = new cDeviceDataType(category, id, parameters);

                    return ret;
                }
            }

            return null;
        }

        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                // Rebuilds the same packing FromBytes reads: id shifted above the category bits,
                // written low byte first.
                ushort first_two_bytes = (ushort)(((m_id & ((1 << 14) - 1)) << 2) | (ushort)m_category);

                list.Add(System.Convert.ToByte((first_two_bytes>>0) & 0xFF));
                list.Add(System.Convert.ToByte((first_two_bytes >> 8) & 0xFF));

                list.Add(System.Convert.ToByte((m_parameters >> 0) & 0xFF));
                list.Add(System.Convert.ToByte((m_parameters >> 8) & 0xFF));
            }
        }

        public override byte GetChecksum()
        {
            try
            {
                // Sums the four bytes ToBytes would write, e.g. category 1, id 5, parameters
                // 0x0102 gives 0x15 + 0x00 + 0x02 + 0x01 = 0x18.
                ushort first_two_bytes = (ushort)(((m_id & ((1 << 14) - 1))<<2) | (ushort) m_category);

                byte ret = 0;

                ret += (byte)((first_two_bytes >> 0) & 0xFF);
                ret += (byte)((first_two_bytes >> 8) & 0xFF);

                ret += (byte)((m_parameters >> 0) & 0xFF);
                ret += (byte)((m_parameters >> 8) & 0xFF);

                return ret;
            }
            catch { }
            // Reached only if the sum throws, in which case the checksum is reported as 0.
            return 0;
        }

        public override int GetLength()
        {
            return GetMinLength();
        }
    }

    /// <summary>
    /// A header followed by the values its category and id call for, with the list of value types
    /// supplied by cDeviceDataEnums.
    /// </summary>
    public class cDeviceData : aBravilixDataType
    {
        public cDeviceDataType m_data_type;
        public List<aBravilixDataType> m_values;

        public cDeviceData(cDeviceDataType data_type, List<aBravilixDataType> values)
        {
            this.m_data_type = data_type;
            this.m_values = values;
        }

        public static int GetMinLength()
        {
            return cDeviceDataType.GetMinLength();
        }

        public static cDeviceData FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null)
            {
                if (list.Count >= GetMinLength())
                {
                    // Peeks at the header without consuming it; the length check above guarantees
                    // a non-null result.
                    cDeviceDataType data_type = cDeviceDataType.FromBytes(list, false);

                    // A null result means the header names no known layout, and the whole parse
                    // returns null.
                    List<Type> value_types = cDeviceDataEnums.GetValueTypes(data_type);

                    if (value_types != null)
                    {
                        // The header's four bytes plus the minimum sizes of all expected values
                        // must be present before anything is consumed.
                        int min_total_length = data_type.GetLength() + aBravilixDataType.GetMinLength(value_types);

                        if (list.Count >= min_total_length)
                        {
                            // Read again, from a copy when the caller keeps its list, once the full
                            // length is known to be present, so a short buffer leaves the list unchanged.
                            List<byte> source = remove_data ? list : new List<byte>(list);
                            data_type = cDeviceDataType.FromBytes(source, true);
                            
                            List<aBravilixDataType> values = new List<aBravilixDataType>();
                            foreach (Type value_type in value_types)
                            {
                                // Each value removes its own bytes, from a copy when the caller
                                // keeps its list, so the values follow each other.
                                aBravilixDataType v = aBravilixDataType.FromBytes(source, true, value_type);
                                // A value that fails to parse is skipped, so m_values can end up
                                // with fewer entries than value_types.
                                if(v != null)
                                {
                                    values.Add(v);
                                }
                            }

                            cDeviceData ret = new cDeviceData(data_type, values);

                            return ret;
                        }
                    }
                }
            }

            return null;
        }

        public static cDeviceData CreateFromList(cDeviceDataEnums.eDeviceDataCategory category, ushort id, ushort? parameter, List<object> values)
        {
            // m_values stays null until the supplied values are checked against the expected
            // types.
            cDeviceData ret = new cDeviceData(new cDeviceDataType(category, id, parameter), null);

            List<Type> value_types = cDeviceDataEnums.GetValueTypes(ret.m_data_type);

            if (value_types != null)
            {
                bool valid = false;
                if (values != null)
                {
                    // The caller must give exactly one object per expected value type, in the same
                    // order.
                    valid = (value_types.Count == values.Count);
                }
                else
                {
                    // A null values list is accepted only for layouts that expect no values.
                    valid = (value_types.Count == 0);
                }

                if(valid == true)
                {
                    ret.m_values = new List<aBravilixDataType>();
                    // When values is null the count here is zero, so values[i] is never read.
                    for (int i = 0; i < value_types.Count; i++)
                    {
                        // Objects that FromObject cannot convert are dropped rather than failing
                        // the whole record.
                        aBravilixDataType v = aBravilixDataType.FromObject(values[i], value_types[i]);
                        if (v != null)
                        {
                            ret.m_values.Add(v);
                        }
                    }

                    return ret;
                }
            }

            return null;
            
        }

        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                if (m_data_type != null)
                {
                    // A null header writes nothing, so the output would then start directly with
                    // the values.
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

        public override byte GetChecksum()
        {
            try
            {
                byte ret = 0;

                if (m_data_type != null)
                {
                    // Header and value checksums are added as bytes, so the total wraps modulo
                    // 256.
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

        public override int GetLength()
        {
            int ret = 0;

            // The header is always counted as four bytes, even when m_data_type is null and
            // ToBytes would write none.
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
