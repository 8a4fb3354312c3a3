/*
 * Holds a storage size and a block size, and converts them to and from a fixed 12-byte
 * little-endian record: an 8-byte storage size followed by a 4-byte block size. FromBytes and
 * ToBytes work on plain byte lists. FromValidBytes and ToValidBytes work on nullable byte lists,
 * where a null byte marks unknown data and maps to an instance whose valid flag is false. The From
 * methods read from the front of the list and, on request, remove the 12 bytes they consumed, so a
 * caller can decode records one after another from one buffer.
 */
using System;
using System.Collections.Generic;

namespace JalreRio.Bravilix.Defines
{
    public class cStorageInformationData : aBravilixDataType
    {
        /// <summary>
        /// Encoded first, at offsets 0 to 7 of the record; the block size follows at offsets 8 to
        /// 11.
        /// </summary>
        private UInt64 m_storage_size;
        private UInt32 m_block_size;

        public cStorageInformationData(UInt64 storage_size, UInt32 block_size)
        {
            m_storage_size = storage_size;
            m_block_size = block_size;
        }

        /// <summary>
        /// Every encoding of this record is exactly this many bytes (8 for the storage size plus 4
        /// for the block size), so it serves both as the minimum input length and as the fixed
        /// output length.
        /// </summary>
        public static int GetMinLength()
        {
            return 12;
        }

        /// <summary>
        /// Returns null without touching the list when the list is null or holds fewer than 12
        /// bytes; any bytes beyond the first 12 are left for the caller.
        /// </summary>
        public static cStorageInformationData FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null)
            {
                if (list.Count >= cStorageInformationData.GetMinLength())
                {
                    // Byte 0 is least significant, so bytes 00 00 00 00 01 00 00 00 give a
                    // storage_size of 0x100000000, that is 4294967296.
                    UInt64 storage_size = (ulong)(((UInt64)list[7] << 56) | ((UInt64)list[6] << 48) | ((UInt64)list[5] << 40) | ((UInt64)list[4] << 32) | ((UInt64)list[3] << 24) | ((UInt64)list[2] << 16) | ((UInt64)list[1] << 8) | ((UInt64)list[0] << 0));
                    // A block size of 4096 (0x1000) arrives as bytes 00 10 00 00 at offsets 8 to
                    // 11.
                    UInt32 block_size = ((uint)list[11] << 24) | ((uint)list[10] << 16) | ((uint)list[9] << 8) | ((uint)list[8] << 0);

                    if (remove_data)
                    {
                        // Removal happens only after both values are read, because it shifts the
                        // later bytes down to index 0.
                        list.RemoveRange(0, cStorageInformationData.GetMinLength());
                    }

                    return new cStorageInformationData(storage_size, block_size);
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the same layout as FromBytes, but a null among the first 12 entries yields an
        /// instance with both sizes zero and valid set to false rather than null; null is still
        /// returned for a null or too-short list.
        /// </summary>
        public static cStorageInformationData FromValidBytes(List<byte?> list, bool remove_data)
        {
            if (list != null)
            {
                if (list.Count >= cStorageInformationData.GetMinLength())
                {
                    int index;
                    for (index = 0; index < cStorageInformationData.GetMinLength(); index++)
                    {
                        if (list[index] == null)
                        {
                            if (remove_data)
                            {
                                // The 12 entries are consumed even for an invalid record, so a
                                // caller stepping through a buffer stays aligned with the next
                                // record.
                                list.RemoveRange(0, cStorageInformationData.GetMinLength());
                            }
                            return new cStorageInformationData(0, 0) { valid = false };
                        }
                    }


                    // The loop above has already returned on any null entry, so .Value cannot
                    // throw here.
                    UInt64 storage_size = (ulong)(((UInt64)list[7].Value << 56) | ((UInt64)list[6].Value << 48) | ((UInt64)list[5].Value << 40) | ((UInt64)list[4].Value << 32) | ((UInt64)list[3].Value << 24) | ((UInt64)list[2].Value << 16) | ((UInt64)list[1].Value << 8) | ((UInt64)list[0].Value << 0));
                    UInt32 block_size = (UInt32)(((UInt32)list[11].Value << 24) | ((UInt32)list[10].Value << 16) | ((UInt32)list[9].Value << 8) | ((UInt32)list[8].Value << 0));

                    if (remove_data)
                    {
                        list.RemoveRange(0, cStorageInformationData.GetMinLength());
                    }

                    return new cStorageInformationData(storage_size, block_size);
                }
            }
            return null;
        }

        /// <summary>
        /// Appends the 12 bytes in the order FromBytes reads them, so FromBytes on this output
        /// rebuilds the same values; a null list is ignored.
        /// </summary>
        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                list.Add((byte)((m_storage_size >> 0) & 0xFF));
                list.Add((byte)((m_storage_size >> 8) & 0xFF));
                list.Add((byte)((m_storage_size >> 16) & 0xFF));
                list.Add((byte)((m_storage_size >> 24) & 0xFF));
                list.Add((byte)((m_storage_size >> 32) & 0xFF));
                list.Add((byte)((m_storage_size >> 40) & 0xFF));
                list.Add((byte)((m_storage_size >> 48) & 0xFF));
                list.Add((byte)((m_storage_size >> 56) & 0xFF));
                list.Add((byte)((m_block_size >> 0) & 0xFF));
                list.Add((byte)((m_block_size >> 8) & 0xFF));
                list.Add((byte)((m_block_size >> 16) & 0xFF));
                list.Add((byte)((m_block_size >> 24) & 0xFF));
            }
        }

        /// <summary>
        /// An invalid instance writes 12 nulls instead of its sizes, which FromValidBytes turns
        /// back into an invalid instance; either branch appends exactly GetMinLength entries.
        /// </summary>
        public override void ToValidBytes(List<byte?> list)
        {
            if (list != null)
            {
                if (valid)
                {
                    list.Add((byte)((m_storage_size >> 0) & 0xFF));
                    list.Add((byte)((m_storage_size >> 8) & 0xFF));
                    list.Add((byte)((m_storage_size >> 16) & 0xFF));
                    list.Add((byte)((m_storage_size >> 24) & 0xFF));
                    list.Add((byte)((m_storage_size >> 32) & 0xFF));
                    list.Add((byte)((m_storage_size >> 40) & 0xFF));
                    list.Add((byte)((m_storage_size >> 48) & 0xFF));
                    list.Add((byte)((m_storage_size >> 56) & 0xFF));
                    list.Add((byte)((m_block_size >> 0) & 0xFF));
                    list.Add((byte)((m_block_size >> 8) & 0xFF));
                    list.Add((byte)((m_block_size >> 16) & 0xFF));
                    list.Add((byte)((m_block_size >> 24) & 0xFF));
                }
                else
                {
                    for (int i = 0; i < cStorageInformationData.GetMinLength(); i++)
                    {
                        list.Add(null);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the 12 encoded bytes, casting each partial sum back to byte, so the result is their
        /// sum modulo 256. For a storage_size of 0x0102 and a block_size of 512, the nonzero bytes
        /// are 0x02, 0x01 and 0x02, which gives 5. The valid flag is not consulted.
        /// </summary>
        public override Byte GetChecksum()
        {
            try
            {
                return (byte)(
                       (byte)(
                       (byte)(
                       (byte)(
                       (byte)(
                       (byte)(
                       (byte)(
                       (byte)(
                       (byte)(
                       (byte)(
                       (byte)(
                       (byte)(0
                                                                             + (byte)(m_storage_size >> 0 & 0xFF))
                                                                             + (byte)(m_storage_size >> 8 & 0xFF))
                                                                             + (byte)(m_storage_size >> 16 & 0xFF))
                                                                             + (byte)(m_storage_size >> 24 & 0xFF))
                                                                             + (byte)(m_storage_size >> 32 & 0xFF))
                                                                             + (byte)(m_storage_size >> 40 & 0xFF))
                                                                             + (byte)(m_storage_size >> 48 & 0xFF))
                                                                             + (byte)(m_storage_size >> 56 & 0xFF))
                                                                             + (byte)(m_block_size >> 0 & 0xFF))
                                                                             + (byte)(m_block_size >> 8 & 0xFF))
                                                                             + (byte)(m_block_size >> 16 & 0xFF))
                                                                             + (byte)(m_block_size >> 24 & 0xFF));
            }
            catch
            {

            }
            return 0;
        }

        /// <summary>
        /// The length is the same 12 whatever the values or the valid flag.
        /// </summary>
        public override int GetLength()
        {
            return cStorageInformationData.GetMinLength();
        }
    }
}
