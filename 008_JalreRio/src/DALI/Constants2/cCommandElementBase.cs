/*
 * Holds the shared state of a command element and builds its raw test bit pattern. Derived classes
 * fill the public fields and call one of the two CreateBitpattern overloads. Both overloads set
 * m_bitpattern and m_bitpattern_size with the same bit order, mark the element as a test
 * bit-pattern frame and replace m_transmit_info. The two Get...Copy helpers hand out duplicates of
 * the expected frames and the accepted exception types, so a caller can change them without
 * touching this element.
 */
using System;
using JalreRio.DALI.Helper2;

namespace JalreRio.DALI.Constants2
{
    /// <summary>
    /// Subclasses must supply IsCommandTypeVersion; all other state sits in public fields that any
    /// caller can set directly.
    /// </summary>
    public abstract class cCommandElementBase
    {
        public enum eCommandStringMode
        {
            NORMAL = (0),
            EXTENDED = (1),
        }

        public object Tag = null;

        /// <summary>
        /// Defaults to NORMAL and changes only by direct assignment or through SetStringMode.
        /// </summary>
        public eCommandStringMode m_string_mode = eCommandStringMode.NORMAL;

        /// <summary>
        /// Null until a CreateBitpattern overload runs, which replaces it with a new instance built
        /// from its idle times and transmit count.
        /// </summary>
        public cTransmitInformation m_transmit_info = null;

        /// <summary>
        /// Both CreateBitpattern overloads set this to true; they first reset m_start_bit_added to
        /// false and set it only when a start bit is actually prepended.
        /// </summary>
        public bool m_is_test_bitpattern_frame = false;
        public bool m_start_bit_added = false;
        public bool m_print_as_hex = false;

        public bool m_print_prefix = true;

        
        /// <summary>
        /// Bit 0 holds the last bit of the pattern. Only the low m_bitpattern_size bits are used,
        /// and both builders clear the bits above them.
        /// </summary>
        public ulong m_bitpattern;
        /// <summary>
        /// Between 0 and 64 after either builder runs, counting a prepended start bit.
        /// </summary>
        public byte m_bitpattern_size;

        public cPreProcessedData m_preprocessed_data;

        public bool m_expected_transmit_frames_add_from_preprocessed_data = true;
        public cExpectedTransmitFrames m_expected_transmit_frames;

        public eExceptionType[] m_accept_exceptions;

        public abstract bool IsCommandTypeVersion(int i);


        /// <summary>
        /// Returns a copy made by GetCopy, or null when no expected frames are set. It always
        /// writes the add-from-preprocessed-data flag to the ref argument, even when the result is
        /// null.
        /// </summary>
        protected cExpectedTransmitFrames GetExpectedFramesCopy(ref bool add_from_preprocessed_data)
        {
            cExpectedTransmitFrames ret = null;

            if (m_expected_transmit_frames != null)
            {
                ret = m_expected_transmit_frames.GetCopy();
            }

            add_from_preprocessed_data = m_expected_transmit_frames_add_from_preprocessed_data;

            return ret;
        }

        /// <summary>
        /// Copies element by element into a new array, so later edits to the result leave this
        /// element's list unchanged; null stays null and an empty array gives an empty array.
        /// </summary>
        protected eExceptionType[] GetAcceptExceptionCopy()
        {
            eExceptionType[] ret = null;

            if (m_accept_exceptions != null)
            {
                ret = new eExceptionType[m_accept_exceptions.Length];
                for (int i = 0; i < m_accept_exceptions.Length; i++)
                {
                    ret[i] = m_accept_exceptions[i];
                }
            }

            return ret;
        }

        /// <summary>
        /// A null bitpattern_str throws NullReferenceException at the first string call.
        /// </summary>
        protected void CreateBitpattern(string bitpattern_str, bool add_start_bit, uint? min_idle_time_before_first_session_loop_in_us, uint? min_idle_time_before_other_session_loops_in_us, uint? min_idle_time_after_last_session_loop_in_us, uint? min_idle_time_after_other_session_loops_in_us, ushort number_of_transmits)
        {
            m_is_test_bitpattern_frame = true;
            m_start_bit_added = false;

            // Upper-casing first lets the Replace below strip both 'b' and 'B'; spaces are dropped
            // too, so "10 1" becomes "101".
            bitpattern_str = bitpattern_str.ToUpperInvariant();
            bitpattern_str = bitpattern_str.Replace(" ", "");
            bitpattern_str = bitpattern_str.Replace("B", "");

            if (add_start_bit)
            {
                // Keeps the rightmost 63 characters and drops the leading ones, so 70 characters
                // lose their first 7.
                if (bitpattern_str.Length > 63) //64-1=63, 63 bits + 1 start bit
                {
                    bitpattern_str = bitpattern_str.Substring(bitpattern_str.Length - 63, 63);
                }

                // The start bit becomes the most significant bit: "101" turns into "1101", giving
                // size 4 and value 13.
                bitpattern_str = "1" + bitpattern_str;
                m_start_bit_added = true;
            }
            else
            {
                if (bitpattern_str.Length > 64)
                {
                    bitpattern_str = bitpattern_str.Substring(bitpattern_str.Length - 64, 64);
                }
            }

            m_bitpattern_size = (byte)bitpattern_str.Length;
            m_bitpattern = 0;
            // The last character maps to bit 0, and any character other than '1' counts as 0, so
            // "1x1" gives 5. An empty string gives size 0 and value 0, or size 1 and value 1 with
            // a start bit.
            for (int i = 0; i < m_bitpattern_size; i++)
            {
                int index = m_bitpattern_size - i - 1; //Inverted index
                if (bitpattern_str[index] == '1')
                {
                    m_bitpattern |= ((ulong)1) << (i);
                }
            }

            m_transmit_info = new cTransmitInformation(min_idle_time_before_first_session_loop_in_us, min_idle_time_before_other_session_loops_in_us, min_idle_time_after_last_session_loop_in_us, min_idle_time_after_other_session_loops_in_us, number_of_transmits);
        }

        protected void CreateBitpattern(ulong bitpattern, byte bitpattern_size, bool add_start_bit, uint? min_idle_time_before_first_session_loop_in_us, uint? min_idle_time_before_other_session_loops_in_us, uint? min_idle_time_after_last_session_loop_in_us, uint? min_idle_time_after_other_session_loops_in_us, ushort number_of_transmits)
        {
            m_is_test_bitpattern_frame = true;
            m_start_bit_added = false;

            if (add_start_bit)
            {
                // Clipping the size makes the mask below drop every bit from bit 63 up.
                if (bitpattern_size > 63) //64-1=63, 63 bits + 1 start bit
                {
                    bitpattern_size = 63;
                }

                // The mask keeps only the low bitpattern_size bits. For example 0xFF with size 4
                // becomes 0xF, and the start bit at bit 4 then gives 0x1F with size 5.
                ulong mask = 0;
                for (int i = 0; i < bitpattern_size; i++)
                {
                    mask |= ((ulong)1) << (i);
                }

                bitpattern &= mask;

                bitpattern |= ((ulong)1) << (bitpattern_size);
                bitpattern_size++;

                m_start_bit_added = true;
            }
            else
            {
                // Without a start bit, up to all 64 bits are kept; size 0 clears the pattern to 0.
                if (bitpattern_size > 64)
                {
                    bitpattern_size = 64;
                }

                ulong mask = 0;
                for (int i = 0; i < bitpattern_size; i++)
                {
                    mask |= ((ulong)1) << (i);
                }

                bitpattern &= mask;
            }

            m_bitpattern_size = bitpattern_size;
            m_bitpattern = bitpattern;

            m_transmit_info = new cTransmitInformation(min_idle_time_before_first_session_loop_in_us, min_idle_time_before_other_session_loops_in_us, min_idle_time_after_last_session_loop_in_us, min_idle_time_after_other_session_loops_in_us, number_of_transmits);
        }


        public void SetStringMode(cCommandElementBase.eCommandStringMode mode)
        {
            m_string_mode = mode;
        }
    }
}
