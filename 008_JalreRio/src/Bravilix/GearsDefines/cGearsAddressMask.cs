/*
 * Holds one bit per gear address in a fixed 10-byte array, where address n lives in bit n % 8 of
 * byte n / 8. The three constructors fill that array from a flag, from raw bytes or from a list of
 * address numbers. FromBytes, ToBytes and GetChecksum move the 10 bytes unchanged, and
 * GetAddressList turns the set bits back into numbers.
 */
using System.Collections.Generic;

namespace JalreRio.Bravilix.GearsDefines
{
    public class cGearsAddressMask : aBravilixDataType
    {
        public byte[] m_address_mask;   //80 bits, enabled for each gear

        /// <summary>
        /// true sets all 80 bits and false clears them all.
        /// </summary>
        public cGearsAddressMask(bool full_mask)
        {
            this.m_address_mask = new byte[GetMinLength()];
            for (int i = 0; i < GetMinLength(); i++)
            {
                if (full_mask == true)
                {
                    this.m_address_mask[i] = 0xFF;
                }
                else
                {
                    this.m_address_mask[i] = 0;
                }
            }
        }

        /// <summary>
        /// Copies at most 10 bytes. A shorter or null array leaves the remaining bytes zero, and
        /// bytes past the tenth are ignored.
        /// </summary>
        public cGearsAddressMask(byte[] address_mask)
        {
            this.m_address_mask = new byte[GetMinLength()];
            for (int i = 0; i < GetMinLength(); i++)
			{
			    byte temp = 0;
                if(address_mask != null)
                {
                    if(i < address_mask.Length)
                    {
                        temp = address_mask[i];
                    }
                }

                this.m_address_mask[i] = temp;
			}

        }

        /// <summary>
        /// Example: addresses 0 and 13 set bit 0 of byte 0 (0x01) and bit 5 of byte 1 (0x20).
        /// Numbers of 80 and above match no byte and are ignored, and a repeated number sets the
        /// same bit again.
        /// </summary>
        public cGearsAddressMask(params int[] address_numbers)
        {
            this.m_address_mask = new byte[GetMinLength()];
            for (int j = 0; j < GetMinLength(); j++)
            {
                byte temp = 0;

                if (address_numbers != null)
                {
                    foreach (int i in address_numbers)
                    {
                        if (j == i / 8)
                        {
                            temp |= (byte)((1 << (i % 8))&(0xFF));
                        }
                    }
                }

                this.m_address_mask[j] = temp;
            }
        }

        public static int GetMinLength()
        {
            return 10;  //80 bits
        }

        /// <summary>
        /// Copies the first 10 bytes; a null or shorter list returns null and nothing is removed.
        /// </summary>
        public static cGearsAddressMask FromBytes(List<byte> list, bool remove_data)
        {
            if (list != null)
            {
                if (list.Count >= GetMinLength())
                {
                    byte[] adresses = new byte[GetMinLength()];

                    for (int i = 0; i < GetMinLength(); i++)
                    {
                        adresses[i] = list[i];
                    }

                    if (remove_data == true)
                    {
                        list.RemoveRange(0, GetMinLength());
                    }

                    cGearsAddressMask ret = new cGearsAddressMask(adresses);

                    return ret;
                }
            }

            return null;
        }

        /// <summary>
        /// Appends the 10 stored bytes exactly as they are.
        /// </summary>
        public override void ToBytes(List<byte> list)
        {
            if (list != null)
            {
                list.AddRange(m_address_mask);
            }
        }

        /// <summary>
        /// Sums the 10 bytes into a byte that wraps modulo 256, and returns 0 if anything throws.
        /// </summary>
        public override byte GetChecksum()
        {
            try
            {
                byte ret = 0;

                foreach(byte temp in m_address_mask)
                {
                    ret += temp;
                }

                return ret;
            }
            catch { }
            return 0;
        }

        public override int GetLength()
        {
            return GetMinLength();
        }

        /// <summary>
        /// Returns addresses in ascending order; for example, byte 1 equal to 0x20 yields address
        /// 13.
        /// </summary>
        public List<int> GetAddressList()
        {
            List<int> ret = new List<int>();
            if (m_address_mask != null)
            {
                for (int i = 0; i < GetMinLength(); i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        if ((m_address_mask[i] & (1 << j)) != 0)
                        {
                            ret.Add(i * 8 + j);
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Does the same scan but keeps only addresses below max_gears, so a max_gears of 0 or less
        /// gives an empty list.
        /// </summary>
        public List<int> GetAddressList(int max_gears)
        {
            List<int> ret = new List<int>();
            if (m_address_mask != null)
            {
                for (int i = 0; i < GetMinLength(); i++)
                {
                    for (int j = 0; j < 8; j++)
                    {
                        if ((m_address_mask[i] & (1 << j)) != 0)
                        {
                            int val = i * 8 + j;
                            if (val < max_gears)
                            {
                                ret.Add(val);
                            }
                        }
                    }
                }
            }

            return ret;
        }
    }
}
