/*
 * Packs and unpacks the 4-byte device data selector. It is a little-endian 16-bit header, with a
 * 2-bit category in its low bits and a 14-bit id above it, followed by a little-endian 16-bit
 * parameter word. Parsing reads the bytes at the head of a list and optionally removes them. The
 * nullable variant returns an invalid selector when any byte is missing, and the checksum adds the
 * same four bytes that ToBytes writes.
 */
namespace JalreRio.Bravilix.Defines {
    public class cDeviceDataType : aBravilixDataType {
        public cDeviceDataEnums.eDeviceDataCategory m_category;
        public ushort m_id;
        public ushort m_parameters;

        public cDeviceDataType(cDeviceDataEnums.eDeviceDataCategory category, ushort id, ushort? parameters) {
            m_category = category;
            // Keeps the id to the 14 bits the header has room for, e.g. 0x4005 is stored as
            // 0x0005.
            m_id = (ushort)(id & 0x3FFF);
            // A null parameter is stored as 0.
            m_parameters = parameters.GetValueOrDefault();
        }

        public static int GetMinLength() {
            return 4;
        }

        public static cDeviceDataType FromBytes(System.Collections.Generic.List<byte> list, bool remove_data) {
            if (list == null || list.Count < GetMinLength()) {
                return null;
            }
            ushort header = (ushort)(list[1] << 8 | list[0]);
            // The low 2 bits pick the category, with UNKNOWN passed to cEnum as the fallback.
            cDeviceDataEnums.eDeviceDataCategory category = SupportLibrary.Enum.cEnum.GetEnum<cDeviceDataEnums.eDeviceDataCategory>(header & 0x03, cDeviceDataEnums.eDeviceDataCategory.UNKNOWN);
            // Example: bytes 0x15, 0x00 give header 0x0015, which is category 1 and id 5.
            ushort id = (ushort)((header >> 2) & 0x3FFF);
            ushort parameters = (ushort)(list[3] << 8 | list[2]);
            if (remove_data) {
                list.RemoveRange(0, GetMinLength());
            }
            return new cDeviceDataType(category, id, parameters);
        }

        public static cDeviceDataType FromValidBytes(System.Collections.Generic.List<byte?> list, bool remove_data) {
            if (list == null || list.Count < GetMinLength()) {
                return null;
            }
            // One missing byte makes the whole selector invalid; its 4 bytes are still consumed
            // when asked so the caller stays aligned.
            for (int index = 0; index < GetMinLength(); index++) {
                if (!list[index].HasValue) {
                    if (remove_data) {
                        list.RemoveRange(0, GetMinLength());
                    }
                    return new cDeviceDataType(cDeviceDataEnums.eDeviceDataCategory.UNKNOWN, 0, null) { valid = false };
                }
            }
            ushort header = (ushort)(list[1].Value << 8 | list[0].Value);
            cDeviceDataEnums.eDeviceDataCategory category = SupportLibrary.Enum.cEnum.GetEnum<cDeviceDataEnums.eDeviceDataCategory>(header & 0x03, cDeviceDataEnums.eDeviceDataCategory.UNKNOWN);
            ushort id = (ushort)((header >> 2) & 0x3FFF);
            ushort parameters = (ushort)(list[3].Value << 8 | list[2].Value);
            if (remove_data) {
                list.RemoveRange(0, GetMinLength());
            }
            return new cDeviceDataType(category, id, parameters);
        }

        public override void ToBytes(System.Collections.Generic.List<byte> list) {
            if (list == null) {
                return;
            }
            // Inverse of the parse: category 1 and id 5 give header 21, written low byte first as
            // 0x15, 0x00.
            ushort header = (ushort)(((m_id & 0x3FFF) << 2) | (int)m_category);
            list.Add((byte)(header & 0xFF));
            list.Add((byte)((header >> 8) & 0xFF));
            list.Add((byte)(m_parameters & 0xFF));
            list.Add((byte)((m_parameters >> 8) & 0xFF));
        }

        public override void ToValidBytes(System.Collections.Generic.List<byte?> list) {
            if (list == null) {
                return;
            }
            if (valid) {
                ushort header = (ushort)(((m_id & 0x3FFF) << 2) | (int)m_category);
                list.Add((byte)(header & 0xFF));
                list.Add((byte)((header >> 8) & 0xFF));
                list.Add((byte)(m_parameters & 0xFF));
                list.Add((byte)((m_parameters >> 8) & 0xFF));
                return;
            }
            // An invalid selector keeps its 4-byte width as nulls.
            for (int index = 0; index < GetMinLength(); index++) {
                list.Add(null);
            }
        }

        /// <summary>
        /// Byte-wise sum of the four bytes ToBytes writes, wrapping at 256; any exception yields 0.
        /// </summary>
        public override byte GetChecksum() {
            try {
                ushort header = (ushort)(((m_id & 0x3FFF) << 2) | (int)m_category);
                byte checksum = 0;
                checksum += (byte)(header & 0xFF);
                checksum += (byte)((header >> 8) & 0xFF);
                checksum += (byte)(m_parameters & 0xFF);
                checksum += (byte)((m_parameters >> 8) & 0xFF);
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
