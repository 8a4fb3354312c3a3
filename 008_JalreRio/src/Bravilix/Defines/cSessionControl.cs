/*
 * Holds a session record made of two 16-bit values and four optional 32-bit idle times, and
 * converts it to and from a fixed 20-byte little-endian layout. FromBytes and FromValidBytes read
 * the record from the front of a byte list and can remove those 20 bytes, so several records can
 * be parsed in turn from one list. The nullable-byte variant returns a record marked invalid when
 * any of its 20 bytes is missing. ToBytes and ToValidBytes append the same 20 bytes, and
 * ToValidBytes writes 20 nulls for an invalid record. GetChecksum adds those bytes into one byte.
 * ToBytes, GetChecksum and ToValidBytes on a valid record first replace any null idle time with 0
 * on the object itself, so afterwards those fields are no longer null.
 */
using System;
using System.Collections.Generic;

namespace JalreRio.Bravilix.Defines
{
    /// <summary>
    /// Record with a fixed size: GetLength always reports the 20 bytes that the read and write
    /// methods use, whatever the field values are.
    /// </summary>
    public class cSessionControl : aBravilixDataType
    {
        /// <summary>
        /// Stores the arguments as given without any checks. The four idle times may be null, and
        /// the output methods treat null as 0.
        /// </summary>
        public cSessionControl(ushort session_id,
                               ushort session_loops,
                               uint? minimum_idle_time_before_first_session_loop,
                               uint? minimum_idle_time_before_other_session_loops,
                               uint? minimum_idle_time_after_last_session_loop,
                               uint? minimum_idle_time_after_other_session_loops)
        {
            // The two ushort values use the full 16-bit range. Each one takes exactly two bytes in
            // the layout.
            m_session_id = session_id;
            m_session_loops = session_loops;
            m_minimum_idle_time_before_first_session_loop = minimum_idle_time_before_first_session_loop;
            m_minimum_idle_time_before_other_session_loops = minimum_idle_time_before_other_session_loops;
            m_minimum_idle_time_after_last_session_loop = minimum_idle_time_after_last_session_loop;
            m_minimum_idle_time_after_other_session_loops = minimum_idle_time_after_other_session_loops;
        }

        /// <summary>
        /// 20 = 2 + 2 + 4 × 4, the bytes for the two ushort fields plus the four uint fields. Every
        /// read, removal and null-padding loop in this class uses this count.
        /// </summary>
        public static int GetMinLength()
        {
            return (20);
        }

        /// <summary>
        /// Decodes one record from the first 20 bytes of list. Returns null when list is null or
        /// holds fewer than 20 bytes, and in that case leaves the list unchanged.
        /// </summary>
        public static cSessionControl FromBytes(List<byte> list, bool remove_data)
        {
            // Bytes past index 19 are not read, so a longer list is accepted and the rest is left
            // for the caller.
            if ((list != null) && (list.Count>=cSessionControl.GetMinLength()))
            {
                // Little-endian: the lower index is the low byte. For example, list[0]=0x34 and
                // list[1]=0x12 give session_id 0x1234.
                ushort session_id = (ushort)((list[1] << 8) | list[0]);
                ushort session_loops = (ushort)((list[3] << 8) | list[2]);
                // The four bytes are combined low to high. For example, list[4..7] =
                // 0x78,0x56,0x34,0x12 gives 0x12345678. The int shift goes negative when list[7]
                // is 0x80 or more, and the uint cast keeps the same 32 bits in the default
                // unchecked context.
                uint minimum_idle_time_before_first_session_loop = (uint)((list[7] << 24) |
                                                                  (list[6] << 16) |
                                                                  (list[5] << 8) |
                                                                  list[4]);
                uint minimum_idle_time_before_other_session_loops = (uint)((list[11] << 24) |
                                                                   (list[10] << 16) |
                                                                   (list[9] << 8) |
                                                                   list[8]);
                uint minimum_idle_time_after_last_session_loop = (uint)((list[15] << 24) |
                                                                (list[14] << 16) |
                                                                (list[13] << 8) |
                                                                list[12]);
                uint minimum_idle_time_after_other_session_loops = (uint)((list[19] << 24) |
                                                                  (list[18] << 16) |
                                                                  (list[17] << 8) |
                                                                  list[16]);
                // The bytes are removed only after all six values have been read from them, so the
                // indexes above still point at this record.
                if (remove_data)
                {
                    // Removing the consumed bytes lets the next record start at index 0 of the
                    // same list.
                    list.RemoveRange(0, cSessionControl.GetMinLength());
                }
                return (new cSessionControl(session_id,
                                            session_loops,
                                            minimum_idle_time_before_first_session_loop,
                                            minimum_idle_time_before_other_session_loops,
                                            minimum_idle_time_after_last_session_loop,
                                            minimum_idle_time_after_other_session_loops));
            }
            // Null here means the list was null or too short. A list that is long enough always
            // produces an object.
            return (null);
        }

        /// <summary>
        /// Same layout as FromBytes, but each byte may be null. A null byte makes the whole record
        /// invalid instead of being read as a value.
        /// </summary>
        public static cSessionControl FromValidBytes(List<byte?> list, bool remove_data)
        {
            // A null or short list returns null and is not modified, the same as in FromBytes.
            if ((list != null) && (list.Count >= cSessionControl.GetMinLength()))
            {
                // All 20 bytes are checked before any are decoded, so a missing byte anywhere,
                // even in the last idle time, makes the whole record invalid.
                for (int i = 0; i < cSessionControl.GetMinLength(); ++i)
                {
                    if (!list[i].HasValue)
                    {
                        // The 20 bytes are consumed even for an invalid record, so the list still
                        // moves forward by one full record and the records after it stay aligned.
                        if (remove_data)
                        {
                            list.RemoveRange(0, cSessionControl.GetMinLength());
                        }
                        // An invalid record holds zeros in every field and has the flag it
                        // inherits, valid, set to false. ToValidBytes later writes this record
                        // back as 20 nulls, not as these zeros.
                        return (new cSessionControl(0,
                                                    0,
                                                    0,
                                                    0,
                                                    0,
                                                    0)
                        {
                            valid = false
                        });
                    }
                }
                // Reached only when all 20 bytes have values, so .Value cannot throw here. Each
                // value is decoded little-endian the same way as in FromBytes.
                ushort session_id = (ushort)((list[1].Value << 8) | list[0].Value);
                ushort session_loops = (ushort)((list[3].Value << 8) | list[2].Value);
                uint minimum_idle_time_before_first_session_loop = (uint)((list[7].Value << 24) |
                                                                  (list[6].Value << 16) |
                                                                  (list[5].Value << 8) |
                                                                  list[4].Value);
                uint minimum_idle_time_before_other_session_loops = (uint)((list[11].Value << 24) |
                                                                   (list[10].Value << 16) |
                                                                   (list[9].Value << 8) |
                                                                   list[8].Value);
                uint minimum_idle_time_after_last_session_loop = (uint)((list[15].Value << 24) |
                                                                (list[14].Value << 16) |
                                                                (list[13].Value << 8) |
                                                                list[12].Value);
                uint minimum_idle_time_after_other_session_loops = (uint)((list[19].Value << 24) |
                                                                  (list[18].Value << 16) |
                                                                  (list[17].Value << 8) |
                                                                  list[16].Value);
                // As in FromBytes, the bytes are removed only after decoding, and only when the
                // caller asks for it.
                if (remove_data)
                {
                    list.RemoveRange(0, cSessionControl.GetMinLength());
                }
                return (new cSessionControl(session_id,
                                            session_loops,
                                            minimum_idle_time_before_first_session_loop,
                                            minimum_idle_time_before_other_session_loops,
                                            minimum_idle_time_after_last_session_loop,
                                            minimum_idle_time_after_other_session_loops));
            }
            // Returned only for a null or short list. A list with missing bytes gives the invalid
            // object above, not null.
            return (null);
        }

        /// <summary>
        /// Appends exactly 20 bytes in the order FromBytes reads them, so FromBytes on the result
        /// gives back equal values. A null list is ignored.
        /// </summary>
        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                // This writes 0 into the object's own fields, not into a temporary copy, so a null
                // idle time stays 0 after this call. Later reads of these fields see 0 instead of
                // null.
                if (!m_minimum_idle_time_before_first_session_loop.HasValue)
                {
                    m_minimum_idle_time_before_first_session_loop = 0;
                }
                if (!m_minimum_idle_time_before_other_session_loops.HasValue)
                {
                    m_minimum_idle_time_before_other_session_loops = 0;
                }
                if (!m_minimum_idle_time_after_last_session_loop.HasValue)
                {
                    m_minimum_idle_time_after_last_session_loop = 0;
                }
                if (!m_minimum_idle_time_after_other_session_loops.HasValue)
                {
                    m_minimum_idle_time_after_other_session_loops = 0;
                }
                // Low byte first, then high byte. For example, session_id 0x1234 is written as
                // 0x34 then 0x12.
                list.Add(Convert.ToByte(m_session_id&0xFF));
                list.Add(Convert.ToByte((m_session_id >> 8) & 0xFF));
                list.Add(Convert.ToByte(m_session_loops & 0xFF));
                list.Add(Convert.ToByte((m_session_loops >> 8) & 0xFF));
                // The four bytes go from lowest to highest. For example, 0x12345678 is written as
                // 0x78, 0x56, 0x34, 0x12, the order FromBytes reads at indexes 4 to 7.
                list.Add(Convert.ToByte(m_minimum_idle_time_before_first_session_loop & 0xFF));
                list.Add(Convert.ToByte((m_minimum_idle_time_before_first_session_loop >> 8) & 0xFF));
                list.Add(Convert.ToByte((m_minimum_idle_time_before_first_session_loop >> 16) & 0xFF));
                list.Add(Convert.ToByte((m_minimum_idle_time_before_first_session_loop >> 24) & 0xFF));
                list.Add(Convert.ToByte(m_minimum_idle_time_before_other_session_loops & 0xFF));
                list.Add(Convert.ToByte((m_minimum_idle_time_before_other_session_loops >> 8) & 0xFF));
                list.Add(Convert.ToByte((m_minimum_idle_time_before_other_session_loops >> 16) & 0xFF));
                list.Add(Convert.ToByte((m_minimum_idle_time_before_other_session_loops >> 24) & 0xFF));
                list.Add(Convert.ToByte(m_minimum_idle_time_after_last_session_loop & 0xFF));
                list.Add(Convert.ToByte((m_minimum_idle_time_after_last_session_loop >> 8) & 0xFF));
                list.Add(Convert.ToByte((m_minimum_idle_time_after_last_session_loop >> 16) & 0xFF));
                list.Add(Convert.ToByte((m_minimum_idle_time_after_last_session_loop >> 24) & 0xFF));
                list.Add(Convert.ToByte(m_minimum_idle_time_after_other_session_loops & 0xFF));
                list.Add(Convert.ToByte((m_minimum_idle_time_after_other_session_loops >> 8) & 0xFF));
                list.Add(Convert.ToByte((m_minimum_idle_time_after_other_session_loops >> 16) & 0xFF));
                list.Add(Convert.ToByte((m_minimum_idle_time_after_other_session_loops >> 24) & 0xFF));
            }
        }

        /// <summary>
        /// Nullable-byte version of ToBytes. It always appends 20 entries when list is not null,
        /// whether the record is valid or not.
        /// </summary>
        public override void ToValidBytes(List<byte?> list)
        {
            if (list != null)
            {
                // The null idle times are replaced with 0 only for a valid record. An invalid
                // record keeps its fields as they are.
                if (valid)
                {
                    if (!m_minimum_idle_time_before_first_session_loop.HasValue)
                    {
                        m_minimum_idle_time_before_first_session_loop = 0;
                    }
                    if (!m_minimum_idle_time_before_other_session_loops.HasValue)
                    {
                        m_minimum_idle_time_before_other_session_loops = 0;
                    }
                    if (!m_minimum_idle_time_after_last_session_loop.HasValue)
                    {
                        m_minimum_idle_time_after_last_session_loop = 0;
                    }
                    if (!m_minimum_idle_time_after_other_session_loops.HasValue)
                    {
                        m_minimum_idle_time_after_other_session_loops = 0;
                    }
                    // Same 20-byte little-endian order as ToBytes, so FromValidBytes can read it
                    // back.
                    list.Add(Convert.ToByte(m_session_id & 0xFF));
                    list.Add(Convert.ToByte((m_session_id>>8)&0xFF));
                    list.Add(Convert.ToByte(m_session_loops & 0xFF));
                    list.Add(Convert.ToByte((m_session_loops >> 8) & 0xFF));
                    list.Add(Convert.ToByte(m_minimum_idle_time_before_first_session_loop & 0xFF));
                    list.Add(Convert.ToByte((m_minimum_idle_time_before_first_session_loop >> 8) & 0xFF));
                    list.Add(Convert.ToByte((m_minimum_idle_time_before_first_session_loop >> 16) & 0xFF));
                    list.Add(Convert.ToByte((m_minimum_idle_time_before_first_session_loop >> 24) & 0xFF));
                    list.Add(Convert.ToByte(m_minimum_idle_time_before_other_session_loops & 0xFF));
                    list.Add(Convert.ToByte((m_minimum_idle_time_before_other_session_loops >> 8) & 0xFF));
                    list.Add(Convert.ToByte((m_minimum_idle_time_before_other_session_loops >> 16) & 0xFF));
                    list.Add(Convert.ToByte((m_minimum_idle_time_before_other_session_loops >> 24) & 0xFF));
                    list.Add(Convert.ToByte(m_minimum_idle_time_after_last_session_loop & 0xFF));
                    list.Add(Convert.ToByte((m_minimum_idle_time_after_last_session_loop >> 8) & 0xFF));
                    list.Add(Convert.ToByte((m_minimum_idle_time_after_last_session_loop >> 16) & 0xFF));
                    list.Add(Convert.ToByte((m_minimum_idle_time_after_last_session_loop >> 24) & 0xFF));
                    list.Add(Convert.ToByte(m_minimum_idle_time_after_other_session_loops & 0xFF));
                    list.Add(Convert.ToByte((m_minimum_idle_time_after_other_session_loops >> 8) & 0xFF));
                    list.Add(Convert.ToByte((m_minimum_idle_time_after_other_session_loops >> 16) & 0xFF));
                    list.Add(Convert.ToByte((m_minimum_idle_time_after_other_session_loops >> 24) & 0xFF));
                }
                else
                {
                    // Twenty nulls keep the record at its fixed size, so positions after it stay
                    // correct. FromValidBytes reading them back gives another invalid record.
                    for (int i = 0; i < cSessionControl.GetMinLength(); ++i)
                    {
                        list.Add(null);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the sum of the 20 record bytes, truncated to one byte. For example, session_id
        /// 0x0102 and session_loops 3 with all idle times 0 gives 2 + 1 + 3 = 6. Like ToBytes, it
        /// first writes 0 into any null idle time on the object.
        /// </summary>
        public override byte GetChecksum()
        {
            try
            {
                if (!m_minimum_idle_time_before_first_session_loop.HasValue)
                {
                    m_minimum_idle_time_before_first_session_loop = 0;
                }
                if (!m_minimum_idle_time_before_other_session_loops.HasValue)
                {
                    m_minimum_idle_time_before_other_session_loops = 0;
                }
                if (!m_minimum_idle_time_after_last_session_loop.HasValue)
                {
                    m_minimum_idle_time_after_last_session_loop = 0;
                }
                if (!m_minimum_idle_time_after_other_session_loops.HasValue)
                {
                    m_minimum_idle_time_after_other_session_loops = 0;
                }
                // C# adds bytes as int, so the sum cannot overflow before the outer cast. The
                // outer cast then keeps only the low 8 bits. For example, bytes 0xFF and 0x02 sum
                // to 0x101, which gives 0x01.
                return ((byte)(0 +
                               ((byte)(m_session_id & 0xFF)) +
                               ((byte)((m_session_id>>8) & 0xFF)) +
                               ((byte)(m_session_loops & 0xFF)) +
                               ((byte)((m_session_loops >> 8) & 0xFF)) +
                               ((byte)(m_minimum_idle_time_before_first_session_loop & 0xFF)) +
                               ((byte)((m_minimum_idle_time_before_first_session_loop>>8) & 0xFF)) +
                               ((byte)((m_minimum_idle_time_before_first_session_loop >> 16) & 0xFF)) +
                               ((byte)((m_minimum_idle_time_before_first_session_loop >> 24) & 0xFF)) +
                               ((byte)(m_minimum_idle_time_before_other_session_loops & 0xFF)) +
                               ((byte)((m_minimum_idle_time_before_other_session_loops >> 8) & 0xFF)) +
                               ((byte)((m_minimum_idle_time_before_other_session_loops >> 16) & 0xFF)) +
                               ((byte)((m_minimum_idle_time_before_other_session_loops >> 24) & 0xFF)) +
                               ((byte)(m_minimum_idle_time_after_last_session_loop & 0xFF)) +
                               ((byte)((m_minimum_idle_time_after_last_session_loop >> 8) & 0xFF)) +
                               ((byte)((m_minimum_idle_time_after_last_session_loop >> 16) & 0xFF)) +
                               ((byte)((m_minimum_idle_time_after_last_session_loop >> 24) & 0xFF)) +
                               ((byte)(m_minimum_idle_time_after_other_session_loops & 0xFF)) +
                               ((byte)((m_minimum_idle_time_after_other_session_loops >> 8) & 0xFF)) +
                               ((byte)((m_minimum_idle_time_after_other_session_loops >> 16) & 0xFF)) +
                               ((byte)((m_minimum_idle_time_after_other_session_loops >> 24) & 0xFF))));
            }
            catch { }
            // Reached only if the block above throws, and then 0 is returned. This cannot be told
            // apart from a record whose bytes really sum to 0.
            return (0);
        }

        /// <summary>
        /// Always 20, the same count that ToBytes and ToValidBytes append, whether the record is
        /// valid or not.
        /// </summary>
        public override int GetLength()
        {
            return (cSessionControl.GetMinLength());
        }

        /// <summary>
        /// The fields are public and can be changed directly. The ushort fields always take two
        /// bytes each in the layout.
        /// </summary>
        public ushort m_session_id;
        public ushort m_session_loops;
        /// <summary>
        /// Null means the value was not given. The output methods and GetChecksum treat it as 0 and
        /// store that 0 back here.
        /// </summary>
        public uint? m_minimum_idle_time_before_first_session_loop;
        public uint? m_minimum_idle_time_before_other_session_loops;
        public uint? m_minimum_idle_time_after_last_session_loop;
        public uint? m_minimum_idle_time_after_other_session_loops;
    }
}
