/*
 * Packs and unpacks a 4-byte gear data selector. It is a little-endian 16-bit header, with a
 * 12-bit part in its low bits and a 4-bit segment in its top bits, followed by a little-endian
 * 16-bit variable index. Decoding the header is handed to cGearDataEnumsOld.GetPart and
 * GetSegment, while encoding is done inline here. Equals and GetHashCode compare all three fields,
 * so selectors can serve as dictionary or set keys.
 */
namespace JalreRio.Bravilix.Defines {
    public class cGearDataType : aBravilixDataType {
        public cGearDataEnumsOld.ePartSelection m_part;
        public byte m_segment;
        public ushort m_variable_index;

        public cGearDataType(cGearDataEnumsOld.ePartSelection part, byte segment, ushort variable_index) {
            m_part = part;
            m_segment = segment;
            m_variable_index = variable_index;
        }

        public static int GetMinLength() {
            return 4;
        }

        public static cGearDataType FromBytes(System.Collections.Generic.List<byte> list, bool remove_data) {
            if (list == null || list.Count < GetMinLength()) {
                return null;
            }
            ushort header = (ushort)(list[1] << 8 | list[0]);
            ushort variable_index = (ushort)(list[3] << 8 | list[2]);
            // The header split is left to cGearDataEnumsOld; the variable index comes straight
            // from bytes 2 and 3.
            cGearDataEnumsOld.ePartSelection part = cGearDataEnumsOld.GetPart(header);
            byte segment = cGearDataEnumsOld.GetSegment(header);
            if (remove_data) {
                list.RemoveRange(0, GetMinLength());
            }
            return new cGearDataType(part, segment, variable_index);
        }

        public static cGearDataType FromValidBytes(System.Collections.Generic.List<byte?> list, bool remove_data) {
            if (list == null || list.Count < GetMinLength()) {
                return null;
            }
            // A missing byte makes the selector invalid, with an UNKNOWN part and zeros. The 4
            // bytes are still consumed when asked so the data that follows stays aligned.
            for (int index = 0; index < GetMinLength(); index++) {
                if (!list[index].HasValue) {
                    if (remove_data) {
                        list.RemoveRange(0, GetMinLength());
                    }
                    return new cGearDataType(cGearDataEnumsOld.ePartSelection.UNKNOWN, 0, 0) { valid = false };
                }
            }
            ushort header = (ushort)(list[1].Value << 8 | list[0].Value);
            ushort variable_index = (ushort)(list[3].Value << 8 | list[2].Value);
            cGearDataEnumsOld.ePartSelection part = cGearDataEnumsOld.GetPart(header);
            byte segment = cGearDataEnumsOld.GetSegment(header);
            if (remove_data) {
                list.RemoveRange(0, GetMinLength());
            }
            return new cGearDataType(part, segment, variable_index);
        }

        public override void ToBytes(System.Collections.Generic.List<byte> list) {
            if (list == null) {
                return;
            }
            // The part is cut to 12 bits and the segment to 4. For example, part 3 and segment 2
            // give header 0x2003, written as 0x03, 0x20; a segment above 15 loses its high bits.
            ushort header = (ushort)(((int)m_part & 0x0FFF) | ((m_segment & 0x0F) << 12));
            list.Add((byte)(header & 0xFF));
            list.Add((byte)((header >> 8) & 0xFF));
            list.Add((byte)(m_variable_index & 0xFF));
            list.Add((byte)((m_variable_index >> 8) & 0xFF));
        }

        public override void ToValidBytes(System.Collections.Generic.List<byte?> list) {
            if (list == null) {
                return;
            }
            if (valid) {
                ushort header = (ushort)(((int)m_part & 0x0FFF) | ((m_segment & 0x0F) << 12));
                list.Add((byte)(header & 0xFF));
                list.Add((byte)((header >> 8) & 0xFF));
                list.Add((byte)(m_variable_index & 0xFF));
                list.Add((byte)((m_variable_index >> 8) & 0xFF));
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
                ushort header = (ushort)(((int)m_part & 0x0FFF) | ((m_segment & 0x0F) << 12));
                byte checksum = 0;
                checksum += (byte)(header & 0xFF);
                checksum += (byte)((header >> 8) & 0xFF);
                checksum += (byte)(m_variable_index & 0xFF);
                checksum += (byte)((m_variable_index >> 8) & 0xFF);
                return checksum;
            } catch {
            }
            return 0;
        }

        public override int GetLength() {
            return GetMinLength();
        }

        public override bool Equals(object obj) {
            // Requires an exact type match, so a subclass instance never equals a cGearDataType
            // even with the same fields; valid is not compared.
            if (obj != null && obj.GetType() == typeof(cGearDataType)) {
                cGearDataType other = (cGearDataType)obj;
                return other.m_part == m_part && other.m_segment == m_segment && other.m_variable_index == m_variable_index;
            }
            return false;
        }

        public override int GetHashCode() {
            // Combines the same three fields that Equals compares, so equal selectors hash alike;
            // unchecked lets the multiply overflow without error.
            unchecked {
                int hash = (int)m_part;
                hash = hash * 397 ^ m_segment;
                hash = hash * 397 ^ m_variable_index;
                return hash;
            }
        }
    }
}
