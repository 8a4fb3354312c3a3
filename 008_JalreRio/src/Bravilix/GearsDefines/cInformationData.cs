/*
 * Encodes an information record as one type byte followed by values whose types
 * cInformationDataEnums.GetValueTypes gives for that type. FromBytes reads the type from list[0].
 * It rejects unknown types and lists shorter than the type byte plus the minimum value sizes, then
 * reads the values in sequence. ToBytes, GetChecksum and GetLength follow the same order: type
 * first, then values.
 */
using System;
using System.Collections.Generic;

namespace JalreRio.Bravilix.GearsDefines
{
    public class cInformationData : aBravilixDataType
    {
        public cInformationDataEnums.eInformationType m_info_type;
        public List<aBravilixDataType> m_info_values;

        public cInformationData(cInformationDataEnums.eInformationType info_type, List<aBravilixDataType> info_values)
        {
            this.m_info_type = info_type;
            this.m_info_values = info_values;
        }

        public static int GetMinLength()
        {
            return cUChar.GetMinLength();
        }

        public static cInformationData FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null)
            {
                if (list.Count >= GetMinLength())
                {
                    // A peek only; the type byte is not removed yet.
                    cInformationDataEnums.eInformationType info_type = cInformationDataEnums.GetInformationType(list[0]);

                    List<Type> value_types = cInformationDataEnums.GetValueTypes(info_type);

                    // An unknown type gives no value-type list, so the method returns null without
                    // consuming anything.
                    if (value_types != null)
                    {
                        int min_total_length = GetMinLength() + aBravilixDataType.GetMinLength(value_types);

                        if (list.Count >= min_total_length)
                        {
                            // Removal happens only after the full length is known to be present.
                            if (remove_data == true)
                            {
                                list.RemoveRange(0, GetMinLength());
                            }

                            List<aBravilixDataType> info_values = new List<aBravilixDataType>();   //New list, we can't insert the get value creation directly in the constructor
                            // With remove_data set, the type byte is already gone and the values
                            // are read straight from the caller's list. Otherwise GetRange copies
                            // everything after the type byte.
                            List<byte> value_bytes = (remove_data == true) ? list : list.GetRange(GetMinLength(), list.Count - GetMinLength());
                            foreach (Type value_type in value_types)
                            {
                                // When remove_data is false the values are read in turn from a copy,
                                // so the caller's list is left as it was.
                                aBravilixDataType v = aBravilixDataType.FromBytes(value_bytes, true, value_type);
                                // Values that fail to parse are dropped, so info_values can be
                                // shorter than value_types, and cInformationDataEnums.IsValid
                                // reports that case as false.
                                if (v != null)
                                {
                                    info_values.Add(v);
                                }
                            }

                            cInformationData ret = new cInformationData(info_type, info_values);

                            return ret;
                        }
                    }
                }
            }

            return null;
        }

        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                // The enum is cast to a single byte, the same byte FromBytes reads from list[0].
                list.Add((byte)m_info_type);

                if (m_info_values != null)
                {
                    foreach (aBravilixDataType value in m_info_values)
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
        /// Adds the type byte and each non-null value's checksum into one wrapping byte, and
        /// returns 0 if anything throws.
        /// </summary>
        public override byte GetChecksum()
        {
            try
            {
                byte ret = 0;

                ret += (byte)m_info_type;

                if (m_info_values != null)
                {
                    foreach (aBravilixDataType value in m_info_values)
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
        /// The header size from GetMinLength plus the length of each non-null value.
        /// </summary>
        public override int GetLength()
        {
            int ret = 0;

            ret += GetMinLength();

            if (m_info_values != null)
            {
                foreach (aBravilixDataType value in m_info_values)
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
