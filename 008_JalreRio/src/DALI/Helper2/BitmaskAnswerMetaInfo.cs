/*
 * Turns bit patterns written as strings into a value and a mask, classifies received answers held
 * in a nullable int, and keeps plain flag sets that describe commands. cByteBitmask marks each '0'
 * or '1' character as a fixed bit and any other character as don't-care, so IsEqual and
 * GetValuesByteArray compare only the fixed bits. cDALIAnswer reads a non-negative answer as
 * received data, null as no reply, and the negative constants as error codes. The meta-info
 * classes have no logic beyond Init, which resets every field to false or null so that a reused
 * instance starts clean.
 */
#region System References

using System;
using System.Collections.Generic;
using System.Windows.Forms;

#endregion System References

namespace JalreRio.DALI.Helper2
{
    public class cByteBitmask
    {
        /// <summary>
        /// Bit i is 1 here when pattern position i is fixed; m_value holds the fixed ones, and its
        /// bits outside the mask stay 0 when built from a string.
        /// </summary>
        public int m_value;
        public int m_valid_mask;
        public int m_bit_length;

        public cByteBitmask(int value, int valid_mask, int bit_length)
        {
            m_value = value;
            m_valid_mask = valid_mask;
            m_bit_length = bit_length;
        }
        /// <summary>
        /// Trace of "10X1b": after upper-casing and removing spaces and every 'B', "10X1" has
        /// length 4, and scanning from the most significant bit gives m_valid_mask 0b1101 = 13 and
        /// m_value 0b1001 = 9.
        /// </summary>
        public cByteBitmask(string byte_mask_str)
        {            
            byte_mask_str = byte_mask_str.ToUpperInvariant();
            byte_mask_str = byte_mask_str.Replace(" ", "");
            byte_mask_str = byte_mask_str.Replace("B", "");
            m_bit_length = byte_mask_str.Length;
            // A pattern longer than 32 characters leaves both masks at 0 with length 0, so IsEqual
            // then accepts any non-negative value.
            if (m_bit_length <= 32)
            {
                for (int i = 0; i < m_bit_length; i++)
                {
                    if (byte_mask_str[i] == '0')
                    {         
                        m_valid_mask |= 1 << (m_bit_length - i - 1);
                    }
                    if (byte_mask_str[i] == '1')
                    {
                        m_valid_mask |= 1 << (m_bit_length - i - 1);
                        m_value |= 1 << (m_bit_length - i - 1);
                    }
                }
            }
            else
                m_bit_length = 0;
        }

        /// <summary>
        /// Null and negative inputs return false, so the negative error codes in cDALIAnswer never
        /// match a pattern.
        /// </summary>
        public bool IsEqual(int? value)
        {
            if ((value != null) && (value >= 0))
            {
                // With mask 13 and value 9, input 11 (1011) gives 11 & 13 = 9, a match; input 13
                // (1101) gives 13, no match.
                return (value.Value & m_valid_mask) == (m_value & m_valid_mask);
            }
            return false;
        }

        /// <summary>
        /// Walks from bit 0 upward and prepends each character, so the most significant bit comes
        /// first; "10X1b" rebuilds as "10X1b", but any don't-care character comes back as 'X'.
        /// </summary>
        public override string ToString()
        {
            string result = "";
            for (int i = 0; i < m_bit_length; i++)
            {
                if ((m_valid_mask & (1 << i)) != 0)
                {
                    if ((m_value & (1 << i)) != 0)
                        result = "1" + result;
                    else
                        result = "0" + result;
                }
                else
                    result = "X" + result;
            }

            result += "b";
            return result;
        }

        /// <summary>
        /// Only '1' characters set bits, so '0' and don't-care positions both read as 0: "1X0b"
        /// yields 4.
        /// </summary>
        public static int? ConvertToValue(string byte_mask_str)
        {
            byte_mask_str = byte_mask_str.ToUpperInvariant();
            byte_mask_str = byte_mask_str.Replace(" ", "");
            byte_mask_str = byte_mask_str.Replace("B", "");
            int m_bit_length = byte_mask_str.Length;
            int? m_value = 0;
            // Unlike the constructor, an empty pattern or one longer than 32 characters yields
            // null instead of 0.
            if ((m_bit_length > 0) && (m_bit_length <= 32))
            {
                for (int i = 0; i < m_bit_length; i++)
                {
                    if (byte_mask_str[i] == '1')
                    {
                        m_value |= 1 << (m_bit_length - i - 1);
                    }
                }
            }
            else
                m_value = null;
            return m_value;
        }
        /// <summary>
        /// Builds the pattern through the constructor, then tests every byte value in ascending
        /// order.
        /// </summary>
        public static byte[] GetValuesByteArray(string byte_mask_str)
        {
            cByteBitmask m_bitmask = new cByteBitmask(byte_mask_str);
            List<byte> result = new List<byte>();
            for (int i = 0; i <= 255; i++)
            {
                // For "1XXXXXX0b" the mask is 0x81 and the value 0x80, so the 64 values 0x80,
                // 0x82, …, 0xFE match; a fixed '1' above bit 7 matches no byte.
                if ((i & m_bitmask.m_valid_mask) == (m_bitmask.m_value & m_bitmask.m_valid_mask))
                {
                    result.Add((byte)(i & 0xFF));
                }
            }
            return result.ToArray();
        }
    }
    /// <summary>
    /// Every answer travels as an int?, so one variable carries a data byte, a missing reply or one
    /// of the negative codes below.
    /// </summary>
    public class cDALIAnswer
    {
        /// <summary>
        /// The negative codes are distinct, so each has its own test; IsAnswerFramingError checks
        /// for exactly -1.
        /// </summary>
        public static readonly int? TEST_SYSTEM_NOTHING_EXECUTED = -4;
        public static readonly int? UNEXPECTED_DUT_COMMUNICATION = -3;
        public static readonly int? TEST_SYSTEM_INTERFACE_ERROR = -2;
        public static readonly int? DALI_FRAMING_ERROR = -1;
        /// <summary>
        /// DALI_TIMEOUT and DALI_NO are both null, so IsAnswerTimeout and IsAnswerNo give the same
        /// result for every input.
        /// </summary>
        public static readonly int? DALI_TIMEOUT = null;
        public static readonly int? DALI_NO = null;
        public static readonly int? DALI_YES = 0xff;

        /// <summary>
        /// DALI_YES (0xff) is non-negative, so a yes answer also counts as a value here.
        /// </summary>
        public static bool IsAnswerValue(int? answer)
        {
            if ((answer != null) && (answer >= 0))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Comparing an int? with null is true only when the answer has no value, so any received
        /// byte or error code returns false.
        /// </summary>
        public static bool IsAnswerTimeout(int? answer)
        {
            if (answer == DALI_TIMEOUT)
            {
                return true;
            }
            return false;
        }
        public static bool IsAnswerNo(int? answer)
        {
            if (answer == DALI_NO)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Only exactly 255 counts as yes; any other byte returns false here but true in
        /// IsAnswerValue.
        /// </summary>
        public static bool IsAnswerYes(int? answer)
        {
            if (answer == DALI_YES)
            {
                return true;
            }
            return false;
        }

        public static bool IsAnswerFramingError(int? answer)
        {
            if (answer == DALI_FRAMING_ERROR)
            {
                return true;
            }
            return false;
        }

    }

    /// <summary>
    /// Flags describing one command for the later sender; additional_data_min and
    /// additional_data_max are nullable so that Init can clear them to null.
    /// </summary>
    public class cDALICommand2MetaInfo
    {
        public bool use_additional_data;
        public int? additional_data_min;
        public int? additional_data_max;

        public bool use_address;
        public bool selectorbit_set;
        public bool use_send_twice;
        public bool use_dtr0;
        public bool use_dtr1;
        public bool use_dtr2;

        public bool use_enable_device_type;
        public int? device_type;

        public bool is_query;
        public bool use_yes_no_query_answer;
        /// <summary>
        /// Init must run before the flags are filled in when an instance is reused, because no
        /// field is cleared anywhere else.
        /// </summary>
        public void Init()
        {
            use_additional_data = false;
            additional_data_min = null;
            additional_data_max = null;

            use_address = false;
            selectorbit_set = false;
            use_send_twice = false;
            use_dtr0 = false;
            use_dtr1 = false;
            use_dtr2 = false;

            use_enable_device_type = false;
            device_type = null;

            is_query = false;
            use_yes_no_query_answer = false;
        }
    }

    /// <summary>
    /// Same flag layout as cDALICommand2MetaInfo without the selector bit and device-type fields.
    /// </summary>
    public class cDALICommand3MetaInfo
    {
        public bool use_additional_data;
        public int? additional_data_min;
        public int? additional_data_max;

        public bool use_address;
        public bool use_send_twice;
        public bool use_dtr0;
        public bool use_dtr1;
        public bool use_dtr2;

        public bool is_query;
        public bool use_yes_no_query_answer;
        public void Init()
        {
            use_additional_data = false;
            additional_data_min = null;
            additional_data_max = null;

            use_address = false;
            use_send_twice = false;
            use_dtr0 = false;
            use_dtr1 = false;
            use_dtr2 = false;

            is_query = false;
            use_yes_no_query_answer = false;
        }
    }

    /// <summary>
    /// Adds instance_type, which Init clears to null.
    /// </summary>
    public class cDALICommand4MetaInfo
    {
        public bool use_additional_data;
        public int? additional_data_min;
        public int? additional_data_max;

        public bool use_address;
        public bool use_send_twice;
        public bool use_dtr0;
        public bool use_dtr1;
        public bool use_dtr2;

        public int? instance_type;

        public bool is_query;
        public bool use_yes_no_query_answer;
        public void Init()
        {
            use_additional_data = false;
            additional_data_min = null;
            additional_data_max = null;

            use_address = false;
            use_send_twice = false;
            use_dtr0 = false;
            use_dtr1 = false;
            use_dtr2 = false;

            instance_type = null;

            is_query = false;
            use_yes_no_query_answer = false;
        }
    }

    /// <summary>
    /// Adds feature_type, which Init clears to null.
    /// </summary>
    public class cDALICommand5MetaInfo
    {
        public bool use_additional_data;
        public int? additional_data_min;
        public int? additional_data_max;

        public bool use_address;
        public bool use_send_twice;
        public bool use_dtr0;
        public bool use_dtr1;
        public bool use_dtr2;

        public int? feature_type;

        public bool is_query;
        public bool use_yes_no_query_answer;
        public void Init()
        {
            use_additional_data = false;
            additional_data_min = null;
            additional_data_max = null;

            use_address = false;
            use_send_twice = false;
            use_dtr0 = false;
            use_dtr1 = false;
            use_dtr2 = false;

            feature_type = null;

            is_query = false;
            use_yes_no_query_answer = false;
        }
    }

    /// <summary>
    /// Events are sent, not queried, so there is no query flag; the data bounds cover the event
    /// information bits.
    /// </summary>
    public class cDALICommand6MetaInfo
    {
        public bool use_additional_data;
        public int? additional_data_min;
        public int? additional_data_max;

        public bool use_address;
        /// <summary>
        /// Clears the data bounds to null and the flags to false.
        /// </summary>
        public void Init()
        {
            use_additional_data = false;
            additional_data_min = null;
            additional_data_max = null;

            use_address = false;
        }
    }

    /// <summary>
    /// The data bounds are long? rather than int?, so they can hold values beyond the int range.
    /// </summary>
    public class cDALICommand7MetaInfo
    {
        public bool use_additional_data;
        public long? additional_data_min;
        public long? additional_data_max;

        public bool use_address;
        public bool use_send_twice;

        public bool is_query;
        public bool use_yes_no_query_answer;
        /// <summary>
        /// Resets the same data, address, send-twice and query flags as the other classes; this
        /// class has no DTR or type fields.
        /// </summary>
        public void Init()
        {
            use_additional_data = false;
            additional_data_min = null;
            additional_data_max = null;

            use_address = false;
            use_send_twice = false;

            is_query = false;
            use_yes_no_query_answer = false;
        }
    }
}
