/*
 * Parses, builds and serializes a fixed 8-byte device data record. The record is a 4-byte selector
 * read and written by cDeviceDataType, followed by a 4-byte value area laid out by the value types
 * that cDeviceDataEnums.GetValueTypes maps to that selector. The parsers first read the selector
 * without consuming it, so an unknown selector returns null and leaves the input list as it was;
 * only then is the selector consumed and the value area cut out. CreateFromList builds the same
 * record from plain objects, and both serializers trim or zero-pad to exactly 8 bytes so each
 * record keeps its width.
 */
namespace JalreRio.Bravilix.Defines {
    public class cDeviceData : aBravilixDataType {
        /// <summary>
        /// Width of the value area after the selector; with the selector's 4 bytes it makes the
        /// 8-byte record.
        /// </summary>
        public const int DEVICE_DATA_VALUE_SIZE = 4;
        public JalreRio.Bravilix.Defines.cDeviceDataType m_data_type;
        /// <summary>
        /// Parsed values in the order GetValueTypes lists their types; null on a record that
        /// FromValidBytes marks invalid.
        /// </summary>
        public System.Collections.Generic.List<JalreRio.Bravilix.Defines.aBravilixDataType> m_values;

        public cDeviceData(cDeviceDataType data_type, System.Collections.Generic.List<aBravilixDataType> values) {
            m_data_type = data_type;
            m_values = values;
        }

        /// <summary>
        /// Always 4 + 4 = 8, and GetLength returns the same, so the record never varies in size.
        /// </summary>
        public static int GetMinLength() {
            return cDeviceDataType.GetMinLength() + DEVICE_DATA_VALUE_SIZE;
        }

        public static cDeviceData FromBytes(System.Collections.Generic.List<byte> list, bool remove_data) {
            if (list == null || list.Count < GetMinLength()) {
                return null;
            }
            // Peek only: with remove_data false the list is untouched, so a null return below
            // consumes nothing.
            cDeviceDataType data_type = cDeviceDataType.FromBytes(list, false);
            System.Collections.Generic.List<System.Type> value_types = cDeviceDataEnums.GetValueTypes(data_type);
            if (value_types == null) {
                return null;
            }
            // This second read consumes the selector when asked, moving the value area to index 0;
            // otherwise the area stays at index 4.
            data_type = cDeviceDataType.FromBytes(list, remove_data);
            // GetRange gives a separate list, so the values below consume from this copy and never
            // read past the 4-byte area.
            System.Collections.Generic.List<byte> value_bytes = list.GetRange(remove_data ? 0 : cDeviceDataType.GetMinLength(), DEVICE_DATA_VALUE_SIZE);
            if (remove_data) {
                // Consumes the value area from the caller's list, leaving the list positioned at
                // the next record.
                list.RemoveRange(0, DEVICE_DATA_VALUE_SIZE);
            }
            System.Collections.Generic.List<aBravilixDataType> values = new System.Collections.Generic.List<aBravilixDataType>();
            foreach (System.Type value_type in value_types) {
                // Each value removes its own bytes from the copy, so the next type reads where the
                // last one stopped. A value that returns null is skipped, which leaves fewer
                // entries than types.
                aBravilixDataType value = aBravilixDataType.FromBytes(value_bytes, true, value_type);
                if (value != null) {
                    values.Add(value);
                }
            }
            return new cDeviceData(data_type, values);
        }

        public static cDeviceData FromValidBytes(System.Collections.Generic.List<byte?> list, bool remove_data) {
            if (list == null || list.Count < GetMinLength()) {
                return null;
            }
            cDeviceDataType data_type = cDeviceDataType.FromValidBytes(list, false);
            // A selector with any missing byte yields an invalid record. With remove_data set, the
            // selector and the value area, 8 bytes in all, are consumed so a stream of records
            // stays aligned.
            if (!data_type.valid) {
                data_type = cDeviceDataType.FromValidBytes(list, remove_data);
                if (remove_data) {
                    list.RemoveRange(0, DEVICE_DATA_VALUE_SIZE);
                }
                return new cDeviceData(data_type, null) { valid = false };
            }
            System.Collections.Generic.List<System.Type> value_types = cDeviceDataEnums.GetValueTypes(data_type);
            if (value_types == null) {
                return null;
            }
            data_type = cDeviceDataType.FromValidBytes(list, remove_data);
            // If remove_data is false the selector is still at the head, so the value area starts
            // after it.
            System.Collections.Generic.List<byte?> value_bytes = list.GetRange(remove_data ? 0 : cDeviceDataType.GetMinLength(), DEVICE_DATA_VALUE_SIZE);
            if (remove_data) {
                list.RemoveRange(0, DEVICE_DATA_VALUE_SIZE);
            }
            System.Collections.Generic.List<aBravilixDataType> values = new System.Collections.Generic.List<aBravilixDataType>();
            foreach (System.Type value_type in value_types) {
                aBravilixDataType value = aBravilixDataType.FromValidBytes(value_bytes, true, value_type);
                if (value != null) {
                    values.Add(value);
                }
            }
            return new cDeviceData(data_type, values);
        }

        public static cDeviceData CreateFromList(cDeviceDataEnums.eDeviceDataCategory category, ushort id, ushort? parameter, System.Collections.Generic.List<object> values) {
            cDeviceData data = new cDeviceData(new cDeviceDataType(category, id, parameter), null);
            System.Collections.Generic.List<System.Type> value_types = cDeviceDataEnums.GetValueTypes(data.m_data_type);
            if (value_types == null) {
                return null;
            }
            // A null values list matches only a selector with no value types; otherwise the counts
            // must be equal, because values pair with types by index.
            bool count_matches = values != null ? value_types.Count == values.Count : value_types.Count == 0;
            if (!count_matches) {
                return null;
            }
            data.m_values = new System.Collections.Generic.List<aBravilixDataType>();
            for (int index = 0; index < value_types.Count; index++) {
                // Any value that FromObject cannot convert to its type rejects the whole record
                // with null rather than returning a partial one.
                aBravilixDataType value = aBravilixDataType.FromObject(values[index], value_types[index]);
                if (value == null) {
                    return null;
                }
                data.m_values.Add(value);
            }
            return data;
        }

        public override void ToBytes(System.Collections.Generic.List<byte> list) {
            if (list == null) {
                return;
            }
            // Writes into a scratch list first so the trim and pad below touch only this record,
            // not bytes already in the caller's list.
            System.Collections.Generic.List<byte> bytes = new System.Collections.Generic.List<byte>();
            if (m_data_type != null) {
                m_data_type.ToBytes(bytes);
            }
            if (m_values != null) {
                foreach (aBravilixDataType value in m_values) {
                    if (value != null) {
                        value.ToBytes(bytes);
                    }
                }
            }
            // Forces exactly 8 bytes: output past that is cut from the end and shorter output is
            // zero-padded. For example, a selector plus one 2-byte value gives 6 bytes and then
            // two zeros.
            while (bytes.Count > GetMinLength()) {
                bytes.RemoveAt(bytes.Count - 1);
            }
            while (bytes.Count < GetMinLength()) {
                bytes.Add(0);
            }
            list.AddRange(bytes);
        }

        public override void ToValidBytes(System.Collections.Generic.List<byte?> list) {
            if (list == null) {
                return;
            }
            if (valid) {
                System.Collections.Generic.List<byte?> bytes = new System.Collections.Generic.List<byte?>();
                if (m_data_type != null) {
                    m_data_type.ToValidBytes(bytes);
                }
                if (m_values != null) {
                    foreach (aBravilixDataType value in m_values) {
                        if (value != null) {
                            value.ToValidBytes(bytes);
                        }
                    }
                }
                while (bytes.Count > GetMinLength()) {
                    bytes.RemoveAt(bytes.Count - 1);
                }
                while (bytes.Count < GetMinLength()) {
                    bytes.Add(0);
                }
                list.AddRange(bytes);
                return;
            }
            // An invalid record writes 8 nulls, keeping the same width as a valid one.
            for (int index = 0; index < GetMinLength(); index++) {
                list.Add(null);
            }
        }

        /// <summary>
        /// Sums the selector checksum and each value checksum as bytes, so the total wraps at 256;
        /// an exception inside yields 0.
        /// </summary>
        public override byte GetChecksum() {
            try {
                byte checksum = 0;
                if (m_data_type != null) {
                    checksum += m_data_type.GetChecksum();
                }
                if (m_values != null) {
                    foreach (aBravilixDataType value in m_values) {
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

        public override int GetLength() {
            return GetMinLength();
        }
    }
}
