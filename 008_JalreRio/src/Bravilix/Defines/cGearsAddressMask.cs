/*
 * Holds a 10-byte bitmask naming up to 80 gear addresses, where address n is bit n % 8 of byte n /
 * 8. A mask is built all set or all clear, copied from raw bytes, or set from a list of address
 * numbers. GetAddressList turns the bits back into numbers in ascending order. Every constructor
 * leaves exactly 10 bytes, so serialization writes and reads a fixed 10-byte block.
 */
namespace JalreRio.Bravilix.Defines {
    public class cGearsAddressMask : aBravilixDataType {
        public byte[] m_address_mask;

        public cGearsAddressMask(bool full_mask) {
            m_address_mask = new byte[GetMinLength()];
            for (int index = 0; index < GetMinLength(); index++) {
                m_address_mask[index] = full_mask ? (byte)0xFF : (byte)0x00;
            }
        }

        /// <summary>
        /// Copies at most 10 bytes: a null or short array is padded with zeros, and bytes past the
        /// tenth are ignored.
        /// </summary>
        public cGearsAddressMask(byte[] address_mask) {
            m_address_mask = new byte[GetMinLength()];
            for (int index = 0; index < GetMinLength(); index++) {
                byte mask_byte = 0;
                if (address_mask != null && index < address_mask.Length) {
                    mask_byte = address_mask[index];
                }
                m_address_mask[index] = mask_byte;
            }
        }

        /// <summary>
        /// Example: addresses 0, 9 and 17 give bytes 0x01, 0x02, 0x02 followed by zeros. Addresses
        /// outside 0 to 79 set no bit, since either no byte index matches or the shifted bit falls
        /// outside the low 8 bits. A duplicate address sets the same bit again.
        /// </summary>
        public cGearsAddressMask(params int[] address_numbers) {
            m_address_mask = new byte[GetMinLength()];
            for (int index = 0; index < GetMinLength(); index++) {
                byte mask_byte = 0;
                if (address_numbers != null) {
                    foreach (int address in address_numbers) {
                        if (index == address / 8) {
                            mask_byte |= (byte)((1 << (address % 8)) & 0xFF);
                        }
                    }
                }
                m_address_mask[index] = mask_byte;
            }
        }

        public static int GetMinLength() {
            return 10;
        }

        public static cGearsAddressMask FromBytes(System.Collections.Generic.List<byte> list, bool remove_data) {
            if (list == null || list.Count < GetMinLength()) {
                return null;
            }
            byte[] address_mask = new byte[GetMinLength()];
            for (int index = 0; index < GetMinLength(); index++) {
                address_mask[index] = list[index];
            }
            if (remove_data) {
                list.RemoveRange(0, GetMinLength());
            }
            return new cGearsAddressMask(address_mask);
        }

        public static cGearsAddressMask FromValidBytes(System.Collections.Generic.List<byte?> list, bool remove_data) {
            if (list == null || list.Count < GetMinLength()) {
                return null;
            }
            // Any missing byte makes the mask invalid and empty. The 10 bytes are still consumed
            // when asked so the data that follows stays aligned.
            for (int index = 0; index < GetMinLength(); index++) {
                if (!list[index].HasValue) {
                    if (remove_data) {
                        list.RemoveRange(0, GetMinLength());
                    }
                    return new cGearsAddressMask(false) { valid = false };
                }
            }
            byte[] address_mask = new byte[GetMinLength()];
            for (int index = 0; index < GetMinLength(); index++) {
                address_mask[index] = list[index].Value;
            }
            if (remove_data) {
                list.RemoveRange(0, GetMinLength());
            }
            return new cGearsAddressMask(address_mask);
        }

        public override void ToBytes(System.Collections.Generic.List<byte> list) {
            if (list != null) {
                // Writes the array as it is without checking valid; ToValidBytes is the variant
                // that honors that flag.
                list.AddRange(m_address_mask);
            }
        }

        public override void ToValidBytes(System.Collections.Generic.List<byte?> list) {
            if (list == null) {
                return;
            }
            if (valid) {
                foreach (byte mask_byte in m_address_mask) {
                    list.Add(mask_byte);
                }
                return;
            }
            for (int index = 0; index < GetMinLength(); index++) {
                list.Add(null);
            }
        }

        /// <summary>
        /// Byte-wise sum wrapping at 256, e.g. a full mask of ten 0xFF bytes gives 0xF6; any
        /// exception yields 0.
        /// </summary>
        public override byte GetChecksum() {
            try {
                byte checksum = 0;
                foreach (byte mask_byte in m_address_mask) {
                    checksum += mask_byte;
                }
                return checksum;
            } catch {
            }
            return 0;
        }

        public override int GetLength() {
            return GetMinLength();
        }

        /// <summary>
        /// Scans byte by byte and from bit 0 upward, so addresses come out ascending, e.g. bytes
        /// 0x01, 0x02 give 0 and 9.
        /// </summary>
        public System.Collections.Generic.List<int> GetAddressList() {
            System.Collections.Generic.List<int> addresses = new System.Collections.Generic.List<int>();
            if (m_address_mask != null) {
                for (int byte_index = 0; byte_index < GetMinLength(); byte_index++) {
                    for (int bit = 0; bit < 8; bit++) {
                        if ((m_address_mask[byte_index] & (1 << bit)) != 0) {
                            addresses.Add(byte_index * 8 + bit);
                        }
                    }
                }
            }
            return addresses;
        }

        /// <summary>
        /// Same scan, but drops addresses at or above max_gears. For example, a full mask with
        /// max_gears 12 gives 0 to 11, and max_gears 0 or less gives an empty list.
        /// </summary>
        public System.Collections.Generic.List<int> GetAddressList(int max_gears) {
            System.Collections.Generic.List<int> addresses = new System.Collections.Generic.List<int>();
            if (m_address_mask != null) {
                for (int byte_index = 0; byte_index < GetMinLength(); byte_index++) {
                    for (int bit = 0; bit < 8; bit++) {
                        if ((m_address_mask[byte_index] & (1 << bit)) != 0) {
                            int address = byte_index * 8 + bit;
                            if (address < max_gears) {
                                addresses.Add(address);
                            }
                        }
                    }
                }
            }
            return addresses;
        }
    }
}
