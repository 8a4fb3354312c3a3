using System;
using JalreRio.Tag.Defines;
using System.Windows.Forms;
using JalreRio.TimeElement;

namespace JalreRio.DALI.Constants
{
    /// <summary>
    /// Reads frame data stored on a recorded receive-end event. Every getter checks the event tag
    /// first and returns false for any other element, so a false result can mean "not a frame
    /// event" as well as "data missing".
    /// </summary>
    public static class cDALIFrameInfo
    {
        /// <summary>
        /// Bit count for a framing error. It is negative so that the range checks against
        /// NUM_MIN_FRAME_BITS and NUM_MAX_FRAME_BITS put it outside the valid frame sizes.
        /// </summary>
        public const int NUM_FRAMING_ERROR_BITS = -1;
        public const int NUM_BF_BITS = 8;
        public const int NUM_FF_BITS = 16;
        public const int NUM_FF24_BITS = 24;
        public const int NUM_FF32_BITS = 32;

        /// <summary>
        /// Minimum number of bits a frame can have
        /// </summary>
        public const int NUM_MIN_FRAME_BITS = 0;
        /// <summary>
        /// Maximum number of bits a frame can have
        /// </summary>
        public const int NUM_MAX_FRAME_BITS = 32;


        /// <summary>
        /// Calculates the frame event time (time the event is triggered)
        /// </summary>
        /// <param name="element">Time element to take the information from</param>
        /// <param name="event_time">Frame event time</param>
        /// <returns>True if calculation is possible, else false</returns>
        public static bool GetFrameEventTime(cTimeElement element, ref ulong event_time)
        {
            // The tag is cast to eDALIEventTag, so only receive-end tags, including the
            // framing-error one, give a result.
            eDALIEventTag tag = (eDALIEventTag)element.GetTag();

            // check if element and correct event kind is used
            if ((tag == eDALIEventTag.RECEIVE_END) ||
               (tag == eDALIEventTag.RECEIVE_END_BF) ||
               (tag == eDALIEventTag.RECEIVE_END_FF) ||
               (tag == eDALIEventTag.RECEIVE_END_FF24) ||
               (tag == eDALIEventTag.RECEIVE_END_FF32) ||
               (tag == eDALIEventTag.RECEIVE_END_FE))
            {
                // Starts at 0, so callers see 0 if the stored value cannot be read.
                event_time = 0;
                return element.GetData<ulong>("Event time", ref event_time);
            }

            // incorrect element type -> return false
            return false;
        }


        /// <summary>
        /// Calculates the time of the last edge of a DALI frame
        /// </summary>
        /// <param name="element">Time element to take the information from</param>
        /// <param name="last_edge_time">Last edge time</param>
        /// <returns>True if calculation is possible, else false</returns>
        public static bool GetFrameLastEdge(cTimeElement element, ref ulong last_edge_time)
        {
            eDALIEventTag tag = (eDALIEventTag)element.GetTag();

            // check if element and correct event kind is used
            if ((tag == eDALIEventTag.RECEIVE_END) ||
               (tag == eDALIEventTag.RECEIVE_END_BF) ||
               (tag == eDALIEventTag.RECEIVE_END_FF) ||
               (tag == eDALIEventTag.RECEIVE_END_FF24) ||
               (tag == eDALIEventTag.RECEIVE_END_FF32) ||
               (tag == eDALIEventTag.RECEIVE_END_FE))
            {
                // Starts at 0, so callers see 0 if the stored value cannot be read.
                last_edge_time = 0;
                return element.GetData<ulong>("Reference edge time", ref last_edge_time);
            }

            // incorrect element type -> return false
            return false;
        }

        /// <summary>
        /// Calculates the time of the first edge of a DALI frame
        /// </summary>
        /// <param name="element">Time element to take the information from</param>
        /// <param name="first_edge_time">First edge time</param>
        /// <returns>True if calculation is possible, else false</returns>
        public static bool GetFrameFirstEdge(cTimeElement element, ref ulong first_edge_time)
        {
            eDALIEventTag tag = (eDALIEventTag)element.GetTag();

            // check if element and correct event kind is used
            if ((tag == eDALIEventTag.RECEIVE_END) ||
               (tag == eDALIEventTag.RECEIVE_END_BF) ||
               (tag == eDALIEventTag.RECEIVE_END_FF) ||
               (tag == eDALIEventTag.RECEIVE_END_FF24) ||
               (tag == eDALIEventTag.RECEIVE_END_FF32) ||
               (tag == eDALIEventTag.RECEIVE_END_FE))
            {
                // Starts at 0, so callers see 0 if the stored value cannot be read.
                first_edge_time = 0;
                return element.GetData<ulong>("Receive begin time", ref first_edge_time);
            }

            // incorrect element type -> return false
            return false;
        }

        /// <summary>
        /// Calculates the time between the beginning of the current frame and the end of the last frame
        /// </summary>
        /// <param name="element">Time element to take the information from</param>
        /// <param name="idle_time_before_begin">Idle time before the start of the current frame</param>
        /// <returns>True if calculation is possible, else false</returns>
        public static bool GetFrameIdleTimeBeforeBegin(cTimeElement element, ref ulong idle_time_before_begin)
        {
            eDALIEventTag tag = (eDALIEventTag)element.GetTag();

            // check if element and correct event kind is used
            if ((tag == eDALIEventTag.RECEIVE_END) ||
               (tag == eDALIEventTag.RECEIVE_END_BF) ||
               (tag == eDALIEventTag.RECEIVE_END_FF) ||
               (tag == eDALIEventTag.RECEIVE_END_FF24) ||
               (tag == eDALIEventTag.RECEIVE_END_FF32) ||
               (tag == eDALIEventTag.RECEIVE_END_FE))
            {
                // Starts at 0, so callers see 0 if the stored value cannot be read.
                idle_time_before_begin = 0;
                return element.GetData<ulong>("Idle time before begin", ref idle_time_before_begin);
            }

            // incorrect element type -> return false
            return false;
        }

        /// <summary>
        /// Calculates the frame length (number of data bits)
        /// </summary>
        /// <param name="element">Time element to take the information from</param>
        /// <param name="number_of_bits">Frame length (-1 = frame error, 8 = BF, 16 = FF, 24 = FF24, 32 = FF32)</param>
        /// <returns>True if calculation is possible, else false</returns>
        public static bool GetFrameNumberOfBits(cTimeElement element, ref sbyte number_of_bits)
        {
            // Only a generic RECEIVE_END reads the stored bit count. The sized tags get fixed
            // counts and RECEIVE_END_FE always gets -1.
            eDALIEventTag event_tag_ref = (eDALIEventTag)element.GetTag();
            
            // rx error
            if (event_tag_ref == eDALIEventTag.RECEIVE_END)
            {
                // Preset to the framing-error count before the read, so -1 is what stays here if
                // nothing is written.
                number_of_bits = NUM_FRAMING_ERROR_BITS;
                return element.GetData<sbyte>("Frame number of bits", ref number_of_bits);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_BF)
            {
                // Fixed count that IsBF compares with NUM_BF_BITS. Changing it would stop IsBF
                // matching.
                number_of_bits = NUM_BF_BITS;
                return true;
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF)
            {
                number_of_bits = NUM_FF_BITS;
                return true;
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF24)
            {
                number_of_bits = NUM_FF24_BITS;
                return true;
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF32)
            {
                number_of_bits = NUM_FF32_BITS;
                return true;
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FE)
            {
                // Reports success with -1. IsAnyFrameOrFE therefore counts this element, while
                // IsFE classifies it by that value.
                number_of_bits = NUM_FRAMING_ERROR_BITS;
                return true;
            }

            // Any tag other than a receive end gives false, and number_of_bits keeps whatever the
            // caller passed in.
            return false;
        }

        /// <summary>
        /// Gets the frame value
        /// </summary>
        /// <param name="element">Time element to take the information from</param>
        /// <param name="value">Frame value</param>
        /// <returns>True if calculation is possible, else false</returns>
        public static bool GetFrameValue(cTimeElement element, ref uint value)
        {
            // Every frame tag reads the stored value under the same key. Only the framing-error
            // tag differs.
            eDALIEventTag event_tag_ref = (eDALIEventTag)element.GetTag();

            // rx error, BF, FF
            if (event_tag_ref == eDALIEventTag.RECEIVE_END)
            {
                value = 0;
                return element.GetData<uint>("Frame value", ref value);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_BF)
            {
                value = 0;
                return element.GetData<uint>("Frame value", ref value);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF)
            {
                value = 0;
                return element.GetData<uint>("Frame value", ref value);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF24)
            {
                value = 0;
                return element.GetData<uint>("Frame value", ref value);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF32)
            {
                value = 0;
                return element.GetData<uint>("Frame value", ref value);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FE)
            {
                // A framing error has no value. It yields 0 with false, so callers must not treat
                // this 0 as data.
                value = 0;
                return false;
            }

            return false;
        }

        /// <summary>
        /// Gets the frame name
        /// </summary>
        /// <param name="element">Time element to take the information from</param>
        /// <param name="value">Frame name</param>
        /// <returns>True if calculation is possible, else false</returns>
        public static bool GetFrameName(cTimeElement element, ref string value)
        {
            // Every frame tag reads the stored name under the same key. A framing error only gets
            // the placeholder.
            eDALIEventTag event_tag_ref = (eDALIEventTag)element.GetTag();

            // rx error, BF, FF
            if (event_tag_ref == eDALIEventTag.RECEIVE_END)
            {
                // "-" is the placeholder shown when the name cannot be read.
                value = "-";
                return element.GetData<string>("Frame name", ref value);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_BF)
            {
                value = "-";
                return element.GetData<string>("Frame name", ref value);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF)
            {
                value = "-";
                return element.GetData<string>("Frame name", ref value);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF24)
            {
                value = "-";
                return element.GetData<string>("Frame name", ref value);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF32)
            {
                value = "-";
                return element.GetData<string>("Frame name", ref value);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FE)
            {
                // A framing error always returns the placeholder with false.
                value = "-";
                return false;
            }

            return false;
        }

        /// <summary>
        /// Information about multi master detect for the Ed2 edge
        /// </summary>
        /// <param name="element">Time element</param>
        /// <param name="multi_transmitter_ed2_ok">Is the Ed2 edge compliant to DALI specification (no other edge shortly after Ed2)</param>
        /// <returns>True if calculation is possible, else false</returns>
        public static bool GetFrameMultiTransmitterEd2OK(cTimeElement element, ref bool multi_transmitter_ed2_ok)
        {
            // Ed2 results default to false, so a missing or unreadable entry counts as not
            // compliant.
            eDALIEventTag event_tag_ref = (eDALIEventTag)element.GetTag();

            // rx error, BF, FF
            if (event_tag_ref == eDALIEventTag.RECEIVE_END)
            {
                multi_transmitter_ed2_ok = false;
                return element.GetData<bool>("Multi Master Transmitter Ed2 bit timings ok", ref multi_transmitter_ed2_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_BF)
            {
                multi_transmitter_ed2_ok = false;
                return element.GetData<bool>("Multi Master Transmitter Ed2 bit timings ok", ref multi_transmitter_ed2_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF)
            {
                multi_transmitter_ed2_ok = false;
                return element.GetData<bool>("Multi Master Transmitter Ed2 bit timings ok", ref multi_transmitter_ed2_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF24)
            {
                multi_transmitter_ed2_ok = false;
                return element.GetData<bool>("Multi Master Transmitter Ed2 bit timings ok", ref multi_transmitter_ed2_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF32)
            {
                multi_transmitter_ed2_ok = false;
                return element.GetData<bool>("Multi Master Transmitter Ed2 bit timings ok", ref multi_transmitter_ed2_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FE)
            {
                // A framing error never reports an Ed2 result and leaves the flag false.
                multi_transmitter_ed2_ok = false;
                return false;
            }

            return false;
        }

        /// <summary>
        /// Information about transmitter Ed1 edge (timing)
        /// </summary>
        /// <param name="element">Time element</param>
        /// <param name="transmitter_ed1_ok">Is the Ed1 edge regarding the timing compliant to DALI specification [-1;1] TE</param>
        /// <param name="include_logical_bit_ok">Include the combination of receiver Ed1 timing and logical bit</param>
        /// <returns>True if calculation is possible, else false</returns>
        public static bool GetFrameTransmitterEd1OK(cTimeElement element, ref bool transmitter_ed1_ok, bool include_logical_bit_ok = true)
        {
            // When include_logical_bit_ok is set and the logical-bit flag can be read, the timing
            // flag is ANDed with that flag. Otherwise only the timing flag is returned.
            eDALIEventTag event_tag_ref = (eDALIEventTag)element.GetTag();

            // rx error, BF, FF
            if (event_tag_ref == eDALIEventTag.RECEIVE_END)
            {
                bool receiver_ed1_logical_bits_ok = false;
                // The logical-bit flag is read before include_logical_bit_ok is checked. If the
                // read fails, the code falls back to the timing-only branch below.
                if (element.GetData<bool>("Receiver Ed1 logical bits ok", ref receiver_ed1_logical_bits_ok) && include_logical_bit_ok)
                {
                    transmitter_ed1_ok = false;
                    // The return value reflects only the timing read, even when the result is
                    // combined with the logical-bit flag.
                    bool return_val = element.GetData<bool>("Transmitter Ed1 bit timings ok", ref transmitter_ed1_ok);
                    // Example: timing true and logical bits false gives false, while the method
                    // still returns true.
                    transmitter_ed1_ok = transmitter_ed1_ok && receiver_ed1_logical_bits_ok;
                    return return_val;
                }

                // Fallback when the logical-bit flag is excluded or unreadable.
                transmitter_ed1_ok = false;
                return element.GetData<bool>("Transmitter Ed1 bit timings ok", ref transmitter_ed1_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_BF)
            {
                bool receiver_ed1_logical_bits_ok = false;
                if (element.GetData<bool>("Receiver Ed1 logical bits ok", ref receiver_ed1_logical_bits_ok) && include_logical_bit_ok)
                {
                    transmitter_ed1_ok = false;
                    bool return_val = element.GetData<bool>("Transmitter Ed1 bit timings ok", ref transmitter_ed1_ok);
                    transmitter_ed1_ok = transmitter_ed1_ok && receiver_ed1_logical_bits_ok;
                    return return_val;
                }

                transmitter_ed1_ok = false;
                return element.GetData<bool>("Transmitter Ed1 bit timings ok", ref transmitter_ed1_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF)
            {
                bool receiver_ed1_logical_bits_ok = false;
                if (element.GetData<bool>("Receiver Ed1 logical bits ok", ref receiver_ed1_logical_bits_ok) && include_logical_bit_ok)
                {
                    transmitter_ed1_ok = false;
                    bool return_val = element.GetData<bool>("Transmitter Ed1 bit timings ok", ref transmitter_ed1_ok);
                    transmitter_ed1_ok = transmitter_ed1_ok && receiver_ed1_logical_bits_ok;
                    return return_val;
                }

                transmitter_ed1_ok = false;
                return element.GetData<bool>("Transmitter Ed1 bit timings ok", ref transmitter_ed1_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF24)
            {
                bool receiver_ed1_logical_bits_ok = false;
                if (element.GetData<bool>("Receiver Ed1 logical bits ok", ref receiver_ed1_logical_bits_ok) && include_logical_bit_ok)
                {
                    transmitter_ed1_ok = false;
                    bool return_val = element.GetData<bool>("Transmitter Ed1 bit timings ok", ref transmitter_ed1_ok);
                    transmitter_ed1_ok = transmitter_ed1_ok && receiver_ed1_logical_bits_ok;
                    return return_val;
                }

                transmitter_ed1_ok = false;
                return element.GetData<bool>("Transmitter Ed1 bit timings ok", ref transmitter_ed1_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF32)
            {
                bool receiver_ed1_logical_bits_ok = false;
                if (element.GetData<bool>("Receiver Ed1 logical bits ok", ref receiver_ed1_logical_bits_ok) && include_logical_bit_ok)
                {
                    transmitter_ed1_ok = false;
                    bool return_val = element.GetData<bool>("Transmitter Ed1 bit timings ok", ref transmitter_ed1_ok);
                    transmitter_ed1_ok = transmitter_ed1_ok && receiver_ed1_logical_bits_ok;
                    return return_val;
                }

                transmitter_ed1_ok = false;
                return element.GetData<bool>("Transmitter Ed1 bit timings ok", ref transmitter_ed1_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FE)
            {
                // A framing error never reports an Ed1 result and leaves the flag false.
                transmitter_ed1_ok = false;
                return false;
            }

            return false;
        }

        /// <summary>
        /// Information about transmitter Ed2 edge
        /// </summary>
        /// <param name="element">Time element</param>
        /// <param name="transmitter_ed2_ok">Is the Ed2 edge regarding the timing compliant to DALI specification [-1;1] TE</param>
        /// <returns>True if calculation is possible, else false</returns>
        public static bool GetFrameTransmitterEd2OK(cTimeElement element, ref bool transmitter_ed2_ok)
        {
            // The flag is preset to false for each tag, so an unreadable entry counts as not
            // compliant.
            eDALIEventTag event_tag_ref = (eDALIEventTag)element.GetTag();

            // rx error, BF, FF
            if (event_tag_ref == eDALIEventTag.RECEIVE_END)
            {
                transmitter_ed2_ok = false;
                return element.GetData<bool>("Transmitter Ed2 bit timings ok", ref transmitter_ed2_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_BF)
            {
                transmitter_ed2_ok = false;
                return element.GetData<bool>("Transmitter Ed2 bit timings ok", ref transmitter_ed2_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF)
            {
                transmitter_ed2_ok = false;
                return element.GetData<bool>("Transmitter Ed2 bit timings ok", ref transmitter_ed2_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF24)
            {
                transmitter_ed2_ok = false;
                return element.GetData<bool>("Transmitter Ed2 bit timings ok", ref transmitter_ed2_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF32)
            {
                transmitter_ed2_ok = false;
                return element.GetData<bool>("Transmitter Ed2 bit timings ok", ref transmitter_ed2_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FE)
            {
                transmitter_ed2_ok = false;
                return false;
            }

            return false;
        }

        /// <summary>
        /// Information about receiver Ed1 edge (timing)
        /// </summary>
        /// <param name="element">Time element</param>
        /// <param name="receiver_ed1_ok">Is the Ed1 edge (timing) regarding the timing compliant to DALI specification [-1;1] TE</param>
        /// <param name="include_logical_bit_ok">Include the combination of receiver Ed1 timing and logical bit</param>
        /// <returns>True if calculation is possible, else false</returns>
        public static bool GetFrameReceiverEd1OK(cTimeElement element, ref bool receiver_ed1_ok, bool include_logical_bit_ok = true)
        {
            // Same combination rule as GetFrameTransmitterEd1OK, but it reads the receiver timing
            // key. The logical-bit key is shared by both methods.
            eDALIEventTag event_tag_ref = (eDALIEventTag)element.GetTag();

            // rx error, BF, FF
            if (event_tag_ref == eDALIEventTag.RECEIVE_END)
            {
                bool receiver_ed1_logical_bits_ok = false;
                if (element.GetData<bool>("Receiver Ed1 logical bits ok", ref receiver_ed1_logical_bits_ok) && include_logical_bit_ok)
                {
                    receiver_ed1_ok = false;
                    // The return value reflects only this timing read, not the logical-bit read.
                    bool return_val = element.GetData<bool>("Receiver Ed1 bit timings ok", ref receiver_ed1_ok);
                    receiver_ed1_ok = receiver_ed1_ok && receiver_ed1_logical_bits_ok;
                    return return_val;
                }

                receiver_ed1_ok = false;
                return element.GetData<bool>("Receiver Ed1 bit timings ok", ref receiver_ed1_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_BF)
            {
                bool receiver_ed1_logical_bits_ok = false;
                if (element.GetData<bool>("Receiver Ed1 logical bits ok", ref receiver_ed1_logical_bits_ok) && include_logical_bit_ok)
                {
                    receiver_ed1_ok = false;
                    bool return_val = element.GetData<bool>("Receiver Ed1 bit timings ok", ref receiver_ed1_ok);
                    receiver_ed1_ok = receiver_ed1_ok && receiver_ed1_logical_bits_ok;
                    return return_val;
                }

                receiver_ed1_ok = false;
                return element.GetData<bool>("Receiver Ed1 bit timings ok", ref receiver_ed1_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF)
            {
                bool receiver_ed1_logical_bits_ok = false;
                if (element.GetData<bool>("Receiver Ed1 logical bits ok", ref receiver_ed1_logical_bits_ok) && include_logical_bit_ok)
                {
                    receiver_ed1_ok = false;
                    bool return_val = element.GetData<bool>("Receiver Ed1 bit timings ok", ref receiver_ed1_ok);
                    receiver_ed1_ok = receiver_ed1_ok && receiver_ed1_logical_bits_ok;
                    return return_val;
                }

                receiver_ed1_ok = false;
                return element.GetData<bool>("Receiver Ed1 bit timings ok", ref receiver_ed1_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF24)
            {
                bool receiver_ed1_logical_bits_ok = false;
                if (element.GetData<bool>("Receiver Ed1 logical bits ok", ref receiver_ed1_logical_bits_ok) && include_logical_bit_ok)
                {
                    receiver_ed1_ok = false;
                    bool return_val = element.GetData<bool>("Receiver Ed1 bit timings ok", ref receiver_ed1_ok);
                    receiver_ed1_ok = receiver_ed1_ok && receiver_ed1_logical_bits_ok;
                    return return_val;
                }

                receiver_ed1_ok = false;
                return element.GetData<bool>("Receiver Ed1 bit timings ok", ref receiver_ed1_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF32)
            {
                bool receiver_ed1_logical_bits_ok = false;
                if (element.GetData<bool>("Receiver Ed1 logical bits ok", ref receiver_ed1_logical_bits_ok) && include_logical_bit_ok)
                {
                    receiver_ed1_ok = false;
                    bool return_val = element.GetData<bool>("Receiver Ed1 bit timings ok", ref receiver_ed1_ok);
                    receiver_ed1_ok = receiver_ed1_ok && receiver_ed1_logical_bits_ok;
                    return return_val;
                }

                receiver_ed1_ok = false;
                return element.GetData<bool>("Receiver Ed1 bit timings ok", ref receiver_ed1_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FE)
            {
                // A framing error never reports an Ed1 result and leaves the flag false.
                receiver_ed1_ok = false;
                return false;
            }

            return false;
        }

        /// <summary>
        /// Information about receiver Ed2 edge
        /// </summary>
        /// <param name="element">Time element</param>
        /// <param name="receiver_ed2_ok">Is the Ed2 edge regarding the timing compliant to DALI specification [-1;1] TE</param>
        /// <returns>True if calculation is possible, else false</returns>
        public static bool GetFrameReceiverEd2OK(cTimeElement element, ref bool receiver_ed2_ok)
        {
            // The flag is preset to false for each tag, so an unreadable entry counts as not
            // compliant.
            eDALIEventTag event_tag_ref = (eDALIEventTag)element.GetTag();

            // rx error, BF, FF
            if (event_tag_ref == eDALIEventTag.RECEIVE_END)
            {
                receiver_ed2_ok = false;
                return element.GetData<bool>("Receiver Ed2 bit timings ok", ref receiver_ed2_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_BF)
            {
                receiver_ed2_ok = false;
                return element.GetData<bool>("Receiver Ed2 bit timings ok", ref receiver_ed2_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF)
            {
                receiver_ed2_ok = false;
                return element.GetData<bool>("Receiver Ed2 bit timings ok", ref receiver_ed2_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF24)
            {
                receiver_ed2_ok = false;
                return element.GetData<bool>("Receiver Ed2 bit timings ok", ref receiver_ed2_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FF32)
            {
                receiver_ed2_ok = false;
                return element.GetData<bool>("Receiver Ed2 bit timings ok", ref receiver_ed2_ok);
            }
            else if (event_tag_ref == eDALIEventTag.RECEIVE_END_FE)
            {
                receiver_ed2_ok = false;
                return false;
            }

            return false;
        }





        /// <summary>
        /// Checks if the element contains any frame or a framing error
        /// </summary>
        /// <param name="element">Element to check</param>
        /// <returns>True if the current element contains FE/TE or valid frames</returns>
        public static bool IsAnyFrameOrFE(cTimeElement element)
        {
            // True for any receive-end element whose bit count could be obtained, framing errors
            // included, because the count itself is not checked.
            sbyte num_bits = NUM_FRAMING_ERROR_BITS;

            // check if frame element
            if (GetFrameNumberOfBits(element, ref num_bits))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks if the element contains any valid frame
        /// </summary>
        /// <param name="element">Element to check</param>
        /// <returns>True if the current element contains valid frames</returns>
        public static bool IsAnyFrame(cTimeElement element)
        {
            // Rejects the -1 framing-error count through the range check. A generic RECEIVE_END
            // counts as a frame only if its stored count is within 0 to 32.
            sbyte num_bits = NUM_FRAMING_ERROR_BITS;

            // check if frame element
            if (GetFrameNumberOfBits(element, ref num_bits))
            {
                // check
                if ((num_bits >= NUM_MIN_FRAME_BITS) && (num_bits <= NUM_MAX_FRAME_BITS))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks if the element is a FE
        /// </summary>
        /// <param name="element">Element to be analysed</param>
        /// <returns>True if element is FE</returns>
        public static bool IsFE(cTimeElement element)
        {
            // True only for a count outside 0 to 32, which covers RECEIVE_END_FE and a generic
            // RECEIVE_END whose stored count is out of range.
            sbyte num_bits = NUM_FRAMING_ERROR_BITS;

            if (GetFrameNumberOfBits(element, ref num_bits))
            {
                if (num_bits < NUM_MIN_FRAME_BITS || num_bits > NUM_MAX_FRAME_BITS)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks if the element is a BF
        /// </summary>
        /// <param name="element">Element to be analysed</param>
        /// <returns>True if element is BF</returns>
        public static bool IsBF(cTimeElement element)
        {
            // Matches by bit count, so a generic RECEIVE_END with a stored count of 8 also counts
            // as BF.
            sbyte num_bits = NUM_FRAMING_ERROR_BITS;

            if (GetFrameNumberOfBits(element, ref num_bits))
            {
                if (num_bits == NUM_BF_BITS)
                {
                    return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// Checks if the element is a DALI 16bit FF
        /// </summary>
        /// <param name="element">Element to be analysed</param>
        /// <returns>True if element is FF</returns>
        public static bool IsFF(cTimeElement element)
        {
            sbyte num_bits = NUM_FRAMING_ERROR_BITS;

            if (GetFrameNumberOfBits(element, ref num_bits))
            {
                if (num_bits == NUM_FF_BITS)
                {
                    return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// Checks if the element is a DALI 24bit frame
        /// </summary>
        /// <param name="element">Element to be analysed</param>
        /// <returns>True if element is FF24</returns>
        public static bool IsFF24(cTimeElement element)
        {
            sbyte num_bits = NUM_FRAMING_ERROR_BITS;

            if (GetFrameNumberOfBits(element, ref num_bits))
            {
                if (num_bits == NUM_FF24_BITS)
                {
                    return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// Checks if the element is a DALI 32bit frame
        /// </summary>
        /// <param name="element">Element to be analysed</param>
        /// <returns>True if element is FF32</returns>
        public static bool IsFF32(cTimeElement element)
        {
            sbyte num_bits = NUM_FRAMING_ERROR_BITS;

            if (GetFrameNumberOfBits(element, ref num_bits))
            {
                if (num_bits == NUM_FF32_BITS)
                {
                    return true;
                }
            }

            return false;
        }
        
        /// <summary>
        /// Checks if the element is a FF, FF24 or FF32
        /// </summary>
        /// <param name="element">Element to be analysed</param>
        /// <returns>True if element is FF or FF24 or FF32</returns>
        public static bool IsFForFF24orFF32(cTimeElement element)
        {
            // A BF or a framing error gives false.
            sbyte num_bits = NUM_FRAMING_ERROR_BITS;

            if (GetFrameNumberOfBits(element, ref num_bits))
            {
                if (num_bits == NUM_FF_BITS ||
                    num_bits == NUM_FF24_BITS ||
                    num_bits == NUM_FF32_BITS)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Get the number of pulses of a data message which is transmitted by a standard transmitter
        /// </summary>
        /// <param name="frame_value">Frame value</param>
        /// <param name="frame_size_without_start_bit">Frame size without start bit</param>
        /// <param name="num_1te">Result will be written to this variable</param>
        /// <param name="num_2te">Result will be written to this variable</param>
        /// <returns>Total number of pulses</returns>
        public static int GetFrameNumberOfPulses(UInt64 frame_value, int frame_size_without_start_bit, ref int num_1te, ref int num_2te)
        {
            // Both counters are reset even when the result is 0, so values from the caller never
            // carry over.
            num_1te = 0;
            num_2te = 0;

            // A framing-error size gives 0 pulses and leaves both counters at 0.
            if (frame_size_without_start_bit != NUM_FRAMING_ERROR_BITS)
            {
                // First edge transmitted by master
                num_1te = 1;

                // Calculates the number of edges of the bit block
                // the start bit has one more edge than calculated in the loop
                int num_edges = 1;

                // true = high, false = low
                bool last_bit = true;

                // Walks the data bits from the most significant bit, comparing each with the
                // previous bit. The start bit is treated as high through last_bit.
                for (int j = frame_size_without_start_bit - 1; j >= 0; j--)
                {
                    // Analysis of the frame value from left to right (start bit in this case is not counted)
                    byte bit = 0;
                    if ((frame_value & (1ul << j)) != 0)
                    {
                        // binary 1
                        bit = 1;
                    }

                    // An equal neighbouring bit needs a mid-bit edge plus a boundary edge, both 1
                    // TE apart. A change of level needs only one edge 2 TE apart.
                    if (last_bit == Convert.ToBoolean(bit))
                    {
                        num_edges = num_edges + 2;
                        num_1te = num_1te + 2;
                    }
                    else
                    {
                        num_edges++;
                        num_2te = num_2te + 1;
                    }

                    // A final 0 bit needs one more edge to return the bus to idle, counted as 1
                    // TE.
                    if (j == 0 && bit == 0)
                    {
                        num_edges++;
                        num_1te = num_1te + 1;
                    }

                    last_bit = Convert.ToBoolean(bit);
                }

                // Example: size 2, value 0b10 gives bit 1 (edges 3, 1TE 3), then bit 0 (edges 4,
                // 2TE 1), then the final-0 edge (edges 5, 1TE 4). The method returns 5.
                return num_edges;
            }

            return 0;
        }
    }
}
