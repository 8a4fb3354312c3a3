/*
 * Parses and serializes a variable-length information record: one type byte, then the values whose
 * types cInformationDataEnums.GetValueTypes maps to that byte, laid out back to back. Parsing
 * looks up the value types and checks the list is long enough before anything is consumed, so a
 * null return leaves the list unchanged. Unlike the fixed-size records beside it, its length
 * depends on the values it holds, and GetLength adds them up.
 */
namespace JalreRio.Bravilix.Defines {
    public class cInformationData : aBravilixDataType {
        public cInformationDataEnums.eInformationType m_info_type;
        /// <summary>
        /// Values in the order GetValueTypes lists their types. The list can be shorter than that
        /// when a value returns null, and it is null on an invalid record.
        /// </summary>
        public System.Collections.Generic.List<JalreRio.Bravilix.Defines.aBravilixDataType> m_info_values;

        public cInformationData(cInformationDataEnums.eInformationType info_type, System.Collections.Generic.List<aBravilixDataType> info_values) {
            m_info_type = info_type;
            m_info_values = info_values;
        }

        public static int GetMinLength() {
            // Counts only the type byte; values are not included, so this is the smallest possible
            // record rather than its usual size.
            return cUChar.GetMinLength();
        }

        public static cInformationData FromBytes(System.Collections.Generic.List<byte> list, bool remove_data) {
            if (list == null || list.Count < GetMinLength()) {
                return null;
            }
            // A type byte cEnum cannot map falls back to the UNKNOWN passed in, and a null from
            // GetValueTypes then rejects the record.
            cInformationDataEnums.eInformationType info_type = SupportLibrary.Enum.cEnum.GetEnum<cInformationDataEnums.eInformationType>((int)list[0], cInformationDataEnums.eInformationType.UNKNOWN);
            System.Collections.Generic.List<System.Type> value_types = cInformationDataEnums.GetValueTypes(info_type);
            if (value_types == null) {
                return null;
            }
            // Rejects a list too short for the type byte plus the minimum the value types need,
            // before anything is consumed.
            if (list.Count < GetMinLength() + aBravilixDataType.GetMinLength(value_types)) {
                return null;
            }
            if (remove_data) {
                // Consumes only the type byte here; the values below then consume their own bytes
                // straight from the caller's list.
                list.RemoveRange(0, GetMinLength());
            }
            System.Collections.Generic.List<aBravilixDataType> info_values = new System.Collections.Generic.List<aBravilixDataType>();
            // Each value reads at the head of the list and removes its bytes, so later values start
            // after earlier ones; with remove_data false they are read from a copy after the type byte.
            System.Collections.Generic.List<byte> value_bytes = remove_data ? list : list.GetRange(GetMinLength(), list.Count - GetMinLength());
            foreach (System.Type value_type in value_types) {
                // A value that returns null is skipped rather than rejecting the whole record.
                aBravilixDataType value = aBravilixDataType.FromBytes(value_bytes, true, value_type);
                if (value != null) {
                    info_values.Add(value);
                }
            }
            return new cInformationData(info_type, info_values);
        }

        public static cInformationData FromValidBytes(System.Collections.Generic.List<byte?> list, bool remove_data) {
            if (list == null || list.Count < GetMinLength()) {
                return null;
            }
            // A missing type byte makes the record invalid with no values. Only that one byte is
            // consumed when asked, since the value types cannot be known.
            for (int index = 0; index < GetMinLength(); index++) {
                if (!list[index].HasValue) {
                    if (remove_data) {
                        list.RemoveRange(0, GetMinLength());
                    }
                    return new cInformationData(cInformationDataEnums.eInformationType.UNKNOWN, null) { valid = false };
                }
            }
            cInformationDataEnums.eInformationType info_type = SupportLibrary.Enum.cEnum.GetEnum<cInformationDataEnums.eInformationType>((int)list[0].Value, cInformationDataEnums.eInformationType.UNKNOWN);
            System.Collections.Generic.List<System.Type> value_types = cInformationDataEnums.GetValueTypes(info_type);
            if (value_types == null) {
                return null;
            }
            if (list.Count < GetMinLength() + aBravilixDataType.GetMinLength(value_types)) {
                return null;
            }
            if (remove_data) {
                list.RemoveRange(0, GetMinLength());
            }
            System.Collections.Generic.List<aBravilixDataType> info_values = new System.Collections.Generic.List<aBravilixDataType>();
            // Same choice as the plain parser: the caller's list itself when consuming, otherwise
            // a copy starting after the type byte.
            System.Collections.Generic.List<byte?> value_bytes = remove_data ? list : list.GetRange(GetMinLength(), list.Count - GetMinLength());
            foreach (System.Type value_type in value_types) {
                aBravilixDataType value = aBravilixDataType.FromValidBytes(value_bytes, true, value_type);
                if (value != null) {
                    info_values.Add(value);
                }
            }
            return new cInformationData(info_type, info_values);
        }

        public override void ToBytes(System.Collections.Generic.List<byte> list) {
            if (list == null) {
                return;
            }
            // Type byte first, then each value in order with no separators, mirroring the parse.
            list.Add((byte)m_info_type);
            if (m_info_values != null) {
                foreach (aBravilixDataType value in m_info_values) {
                    if (value != null) {
                        value.ToBytes(list);
                    }
                }
            }
        }

        public override void ToValidBytes(System.Collections.Generic.List<byte?> list) {
            if (list == null) {
                return;
            }
            if (valid) {
                list.Add((byte)m_info_type);
                if (m_info_values != null) {
                    foreach (aBravilixDataType value in m_info_values) {
                        if (value != null) {
                            value.ToValidBytes(list);
                        }
                    }
                }
            } else {
                // An invalid record writes one null: with no known type, only the type byte can be
                // accounted for.
                for (int index = 0; index < GetMinLength(); index++) {
                    list.Add(null);
                }
            }
        }

        /// <summary>
        /// Adds the type byte and each value's checksum, wrapping at 256; any exception yields 0.
        /// </summary>
        public override byte GetChecksum() {
            try {
                byte checksum = 0;
                checksum += (byte)m_info_type;
                if (m_info_values != null) {
                    foreach (aBravilixDataType value in m_info_values) {
                        if (value != null) {
                            checksum += value.GetChecksum();
                        }
                    }
                }
                return checksum;
            } catch {
            }
            return 0;
        }

        /// <summary>
        /// Example: a type byte with values of 2 and 4 bytes gives 7; null entries add nothing.
        /// </summary>
        public override int GetLength() {
            int length = GetMinLength();
            if (m_info_values != null) {
                foreach (aBravilixDataType value in m_info_values) {
                    if (value != null) {
                        length += value.GetLength();
                    }
                }
            }
            return length;
        }
    }
}
