/*
 * Decides whether a received frame passes a filter made of a required bit count, a bit timing mode
 * and a list of value patterns. The constructors turn the bit count into a mask of the low bits,
 * and each content filter compares only the bits inside both that mask and its own mask.
 * IsMatch(cTimeElement) reads the frame's bit count and three flags through cDALIFrameInfo and
 * checks them against the count and the timing mode. It then passes the frame value to
 * IsMatch(ulong), where one matching content filter is enough.
 */
using System.Collections.Generic;

namespace JalreRio.DALI.Helper2
{
    using JalreRio.DALI.Constants;

    using JalreRio.TimeElement;

    public class cFrameFilter
    {
        /// <summary>
        /// Upper bound for the bit count: the constructors clamp larger counts to it, and
        /// IsMatch(cTimeElement) sends reported counts above it to the unknown-frame branch.
        /// </summary>
        public const int MAX_NUMBER_OF_FRAME_BITS = 32;

        #region ContentFilter class

        /// <summary>
        /// One value pattern: m_value holds the expected bits and m_value_mask picks which of them
        /// are compared; a null mask compares every bit.
        /// </summary>
        public class cContentFilter
        {
            private ulong m_value;
            private ulong? m_value_mask;

            public cContentFilter(string bit_pattern)
            {
                // Same text as cByteBitmask, e.g. "1010 XXXXb": X bits are left out of the mask.
                cByteBitmask bitmask = new cByteBitmask(bit_pattern);
                // The uint casts keep only the low 32 bits, so the stored mask has bits 32 to 63
                // clear and a pattern filter never checks them.
                m_value = (uint)bitmask.m_value;
                m_value_mask = (uint)bitmask.m_valid_mask;
            }

            public cContentFilter(ulong value, ulong? value_mask)
            {
                m_value = value;
                m_value_mask = value_mask;
            }

            /// <summary>
            /// Compares only the bits set in both the filter mask and value_size_mask. Example:
            /// value 0xA0, mask 0xF0, size mask 0xFFFF; frame 0x1A5 gives 0x1A5 &amp; 0xF0 = 0xA0,
            /// so it matches even though bit 8 differs. A size mask of 0 makes every value match.
            /// </summary>
            public bool IsMatch(ulong value, ulong value_size_mask)
            {
                ulong my_value_mask = ulong.MaxValue;

                if (m_value_mask != null)
                {
                    my_value_mask = (ulong)m_value_mask;
                }

                my_value_mask &= value_size_mask;

                return ((value & my_value_mask) == (m_value & my_value_mask));
            }
        }

        #endregion

        #region eBitTimingMode enum

        public enum eBitTimingMode
        {
            MIN_WEAKEST_RECEIVER,
            MAX_WEAKEST_RECEIVER,

            MIN_STRONGEST_RECEIVER,
            MAX_STRONGEST_RECEIVER,

            MIN_NORMAL_TRANSMITTER,
            MAX_NORMAL_TRANSMITTER,

            MIN_MULTI_MASTER_TRANSMITTER,
            MAX_MULTI_MASTER_TRANSMITTER,
        }

        #endregion

        /// <summary>
        /// Stays at the default MIN_WEAKEST_RECEIVER when the constructor receives null, since it
        /// is only assigned for a non-null mode.
        /// </summary>
        private eBitTimingMode m_bit_timing_mode;

        /// <summary>
        /// With -1, IsMatch(cTimeElement) accepts only frames whose reported bit count lies outside
        /// 0 to 32, and skips the flag and content checks.
        /// </summary>
        private int m_number_frame_bits = -1;

        private ulong m_frame_size_mask = ulong.MaxValue;

        private bool m_match_on_empty_content_filter = true;
        private List<cContentFilter> m_content_filter_list = new List<cContentFilter>();

        /// <summary>
        /// A bit count of 16 clears bits 16 to 63 and leaves the frame size mask at 0xFFFF. A count
        /// of 40 is clamped to 32, giving 0xFFFFFFFF. A count of 0 clears every bit, so any content
        /// filter then matches. A negative count leaves all 64 bits set.
        /// </summary>
        public cFrameFilter(int number_frame_bits, eBitTimingMode? bit_timing_mode, bool match_on_empty_content_filter, params cContentFilter[] content_filter_list)
        {
            m_number_frame_bits = number_frame_bits;

            if (m_number_frame_bits > MAX_NUMBER_OF_FRAME_BITS)
            {
                m_number_frame_bits = MAX_NUMBER_OF_FRAME_BITS;
            }

            if (m_number_frame_bits >= 0)
            {
                for (int i = m_number_frame_bits; i < 64; i++)
                {
                    m_frame_size_mask &= ~(0x1UL << i);
                }
            }

            if (bit_timing_mode != null)
            {
                m_bit_timing_mode = (eBitTimingMode)bit_timing_mode;
            }

            m_match_on_empty_content_filter = match_on_empty_content_filter;

            AddContentFilters(content_filter_list);
        }

        /// <summary>
        /// Same setup as the other constructor, except that each value becomes a filter with a null
        /// mask, so a frame must equal it in every bit inside the frame size mask.
        /// </summary>
        public cFrameFilter(int number_frame_bits, eBitTimingMode? bit_timing_mode, bool match_on_empty_content_filter, params ulong[] content_filter_values)
        {
            m_number_frame_bits = number_frame_bits;

            if (m_number_frame_bits > MAX_NUMBER_OF_FRAME_BITS)
            {
                m_number_frame_bits = MAX_NUMBER_OF_FRAME_BITS;
            }

            if (m_number_frame_bits >= 0)
            {
                for (int i = m_number_frame_bits; i < 64; i++)
                {
                    m_frame_size_mask &= ~(0x1UL << i);
                }
            }

            if (bit_timing_mode != null)
            {
                m_bit_timing_mode = (eBitTimingMode)bit_timing_mode;
            }

            m_match_on_empty_content_filter = match_on_empty_content_filter;

            AddContentFiltersByValues(content_filter_values);
        }

        public void ClearContentFilters()
        {
            m_content_filter_list.Clear();
        }

        /// <summary>
        /// Null or empty arrays are ignored; duplicates are kept, which does not change results
        /// because the filters are ORed.
        /// </summary>
        public void AddContentFilters(params cContentFilter[] content_filter_list)
        {
            if ((content_filter_list != null) && content_filter_list.Length > 0)
            {
                m_content_filter_list.AddRange(content_filter_list);
            }
        }

        public void AddContentFiltersByValues(params ulong[] values)
        {
            if ((values != null) && values.Length > 0)
            {
                foreach (ulong value in values)
                {
                    AddContentFilter(value, null);
                }
            }
        }

        public void AddContentFilter(ulong value, ulong? value_mask)
        {
            m_content_filter_list.Add(new cContentFilter(value, value_mask));
        }

        public void AddContentFilter(string bit_pattern)
        {
            m_content_filter_list.Add(new cContentFilter(bit_pattern));
        }

        /// <summary>
        /// Returns true at the first filter that matches under m_frame_size_mask, or false if none
        /// does. With an empty list, including after ClearContentFilters, the
        /// match_on_empty_content_filter flag decides.
        /// </summary>
        public bool IsMatch(ulong frame_value)
        {
            bool ret;

            if (m_content_filter_list.Count > 0)
            {
                ret = false;

                foreach (cContentFilter content_filter in m_content_filter_list)
                {
                    ret = content_filter.IsMatch(frame_value, m_frame_size_mask);

                    if (ret)
                    {
                        // found one match => nothing more to check => finished !

                        break;
                    }
                }
            }
            else
            {
                ret = m_match_on_empty_content_filter;
            }

            return ret;
        }

        public bool IsMatch(cTimeElement frame_element)
        {
            bool ret = true;

            if (ret)
            {
                sbyte num_of_bits = -1;

                ret = cDALIFrameInfo.GetFrameNumberOfBits(frame_element, ref num_of_bits);

                // A failed bit-count read rejects the frame.
                if (ret)
                {
                    // A count from 0 to 32 must equal m_number_frame_bits exactly, or the frame is
                    // rejected; a count outside that range goes to the unknown-frame branch below.
                    if ((num_of_bits >= 0) && (num_of_bits <= MAX_NUMBER_OF_FRAME_BITS))
                    {
                        if (m_number_frame_bits == num_of_bits)
                        {
                            bool is_match = false;

                            bool is_ok = true;

                            // Each flag starts true and is set by cDALIFrameInfo. The single &
                            // operators call all three getters even if one fails, and any failed
                            // getter leaves is_match false.
                            bool ed2_receiver = true;
                            bool ed2_transmitter = true;
                            bool ed2_multi_transmitter = true;

                            if (ret & cDALIFrameInfo.GetFrameReceiverEd2OK(frame_element, ref ed2_receiver)
                                    & cDALIFrameInfo.GetFrameTransmitterEd2OK(frame_element, ref ed2_transmitter)
                                    & cDALIFrameInfo.GetFrameMultiTransmitterEd2OK(frame_element, ref ed2_multi_transmitter))
                            {
                                // is_ok is always true here, so MIN_WEAKEST_RECEIVER accepts any
                                // frame whose flags were read. Example with receiver true and both
                                // transmitter flags false: MIN_WEAKEST, MIN_STRONGEST and
                                // MAX_STRONGEST accept it. MAX_WEAKEST rejects it because it needs
                                // all three flags false. Both NORMAL modes reject it because they
                                // need receiver and transmitter, and both MULTI_MASTER modes
                                // reject it because they need all three true.
                                switch (m_bit_timing_mode)
                                {
                                    case eBitTimingMode.MIN_WEAKEST_RECEIVER:
                                        is_match = (is_ok || ed2_receiver || ed2_transmitter || ed2_multi_transmitter);
                                        break;

                                    case eBitTimingMode.MAX_WEAKEST_RECEIVER:
                                        is_match = (is_ok && (!(ed2_receiver || ed2_transmitter || ed2_multi_transmitter)));
                                        break;

                                    case eBitTimingMode.MIN_STRONGEST_RECEIVER:
                                        is_match = ((is_ok && ed2_receiver) || ed2_transmitter || ed2_multi_transmitter);
                                        break;

                                    case eBitTimingMode.MAX_STRONGEST_RECEIVER:
                                        is_match = ((is_ok && ed2_receiver) && (!(ed2_transmitter || ed2_multi_transmitter)));
                                        break;

                                    case eBitTimingMode.MIN_NORMAL_TRANSMITTER:
                                        is_match = ((is_ok && ed2_receiver && ed2_transmitter) || ed2_multi_transmitter);
                                        break;

                                    case eBitTimingMode.MAX_NORMAL_TRANSMITTER:
                                        is_match = ((is_ok && ed2_receiver && ed2_transmitter) && (!ed2_multi_transmitter));
                                        break;

                                    case eBitTimingMode.MIN_MULTI_MASTER_TRANSMITTER:
                                        is_match = (is_ok && ed2_receiver && ed2_transmitter && ed2_multi_transmitter);
                                        break;

                                    case eBitTimingMode.MAX_MULTI_MASTER_TRANSMITTER:
                                        is_match = (is_ok && ed2_receiver && ed2_transmitter && ed2_multi_transmitter);
                                        break;
                                }
                            }

                            if (is_match)
                            {
                                uint value = 0;

                                // A value that cannot be read rejects the frame through the final
                                // return false.
                                if (cDALIFrameInfo.GetFrameValue(frame_element, ref value))
                                {
                                    return IsMatch(value);
                                }
                            }
                        }
                    }
                    else
                    {
                        // Only a filter built with count -1 accepts such frames; one built with
                        // any other negative count rejects them.
                        if (m_number_frame_bits == -1)
                        {
                            // match unknown frames !

                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }
}
