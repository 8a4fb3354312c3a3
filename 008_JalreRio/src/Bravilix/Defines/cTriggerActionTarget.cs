/*
 * Reads and writes a trigger action target as four little-endian bytes: a 16-bit target code, then
 * a 16-bit index. A nullable-byte variant carries an invalid state as nulls. The FromBytes/ToBytes
 * and FromValidBytes/ToValidBytes pairs mirror each other. With remove_data set, a caller can
 * consume fields one after another from the front of a shared list. GetChecksum sums the same four
 * bytes.
 */
namespace JalreRio.Bravilix.Defines {
    public class cTriggerActionTarget : aBravilixDataType {
        public cTriggerActionEnums.eTriggerActionTarget m_target;
        public ushort m_index;

        public cTriggerActionTarget(cTriggerActionEnums.eTriggerActionTarget target, ushort index) {
            m_target = target;
            m_index = index;
        }

        // static methods:
        public static int GetMinLength() { return 4; }
        /// <summary>
        /// A null list, or one shorter than four bytes, yields null and leaves the list untouched;
        /// for example, bytes 05 00 0A 00 give target code 5 and index 10.
        /// </summary>
        public static cTriggerActionTarget FromBytes(System.Collections.Generic.List<byte> list, bool remove_data) {
            if (list == null || list.Count < GetMinLength()) return null;
            var target = SupportLibrary.Enum.cEnum.GetEnum<cTriggerActionEnums.eTriggerActionTarget>(list[1] << 8 | list[0], cTriggerActionEnums.eTriggerActionTarget.UNKNOWN);
            var index = (ushort)((list[3] << 8) | list[2]);
            if (remove_data) list.RemoveRange(0, GetMinLength());
            return new cTriggerActionTarget(target, index);
        }
        public static cTriggerActionTarget FromValidBytes(System.Collections.Generic.List<byte?> list, bool remove_data) {
            if (list == null || list.Count < GetMinLength()) return null;
            // If any of the four entries is null, the result is an UNKNOWN target with index 0,
            // flagged not valid; four entries are still consumed so that later fields stay
            // aligned.
            for (int i = 0; i < GetMinLength(); ++i)
                if (list[i] == null) {
                    if (remove_data) list.RemoveRange(0, GetMinLength());
                    var invalid = new cTriggerActionTarget(cTriggerActionEnums.eTriggerActionTarget.UNKNOWN, 0);
                    invalid.valid = false;
                    return invalid;
                }
            var target = SupportLibrary.Enum.cEnum.GetEnum<cTriggerActionEnums.eTriggerActionTarget>((ushort)((list[1]??0) << 8 | (list[0]??0)), cTriggerActionEnums.eTriggerActionTarget.UNKNOWN);
            var index = (ushort)(((list[3]??0) << 8) | (list[2]??0));
            if (remove_data) list.RemoveRange(0, GetMinLength());
            return new cTriggerActionTarget(target, index);
        }
        public override void ToBytes(System.Collections.Generic.List<byte> list) {
            if (list == null) return;
            list.Add(System.Convert.ToByte(((ushort)m_target) & 0x00FF));
            list.Add(System.Convert.ToByte((((ushort)m_target) >> 8) & 0x00FF));
            list.Add(System.Convert.ToByte(m_index & 0x00FF));
            list.Add(System.Convert.ToByte((m_index >> 8) & 0x00FF));
        }
        /// <summary>
        /// An invalid object writes four nulls, which FromValidBytes reads back as invalid, so the
        /// encoded length is four either way.
        /// </summary>
        public override void ToValidBytes(System.Collections.Generic.List<byte?> list) {
            if (list == null) return;
            if (valid) {
                list.Add(System.Convert.ToByte(((ushort)m_target) & 0x00FF));
                list.Add(System.Convert.ToByte((((ushort)m_target) >> 8) & 0x00FF));
                list.Add(System.Convert.ToByte(m_index & 0x00FF));
                list.Add(System.Convert.ToByte((m_index >> 8) & 0x00FF));
                return;
            }
            for (int i = 0; i < GetMinLength(); ++i) list.Add(null);
        }
        public override byte GetChecksum() {
            try {
                byte checksum = 0;
                // In the default unchecked context, byte additions wrap modulo 256; for example,
                // target 0x0102 and index 0x00FF sum 2+1+255+0 = 258, which is stored as 2.
                checksum += (byte)(((ushort)m_target) & 0x00FF);
                checksum += (byte)((((ushort)m_target) >> 8) & 0x00FF);
                checksum += (byte)(m_index & 0x00FF);
                checksum += (byte)((m_index >> 8) & 0x00FF);
                return checksum;
            }
            catch { }
            return 0;
        }
        public override int GetLength() { return GetMinLength(); }
    }
}
