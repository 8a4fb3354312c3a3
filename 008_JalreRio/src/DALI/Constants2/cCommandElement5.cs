/*
 * Holds one command to transmit: either an eDALICommand5 value with optional additional data and
 * cAddressInformation5 target, or a raw test bit pattern made by the base class, plus the
 * inherited transmit settings. The constructors and GetCopy produce instances, and ToString
 * formats them, giving extra detail in extended mode. GetDataFromCommandElement turns an instance
 * into named sData entries, GetElementFromCommandElement packs them into a MACRO_COMMAND
 * cTimeElement, and GetCommandElementFromElement parses the same keys back. Writer and reader key
 * strings must therefore stay identical. Accept exceptions and expected frames are not written as
 * entries, so they do not survive that round trip.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalreRio.DALI.Helper2;
using JalreRio.TimeElement;
using JalreRio.Tag.Defines;

namespace JalreRio.DALI.Constants2
{
    /// <summary>
    /// Version-5 command element: IsCommandTypeVersion is true only for 5, and naming goes through
    /// cDALIHelper5.
    /// </summary>
    public class cCommandElement5 : cCommandElementBase
    {
        /// <summary>
        /// Remains the reserved feature value until set by a constructor or the reader; bit-pattern
        /// frames serialize the pattern instead of this value.
        /// </summary>
        public eDALICommand5 m_command = eDALICommand5.RESERVED_FEATURE_COMMAND;
        /// <summary>
        /// Null stands for no additional data; such a command writes no entry, and reading an
        /// element without that entry restores null.
        /// </summary>
        public int? m_additional_data = null;
        /// <summary>
        /// A null target suppresses the " to ..." text in ToString and stays null in copies unless
        /// GetCopy is given a replacement.
        /// </summary>
        public cAddressInformation5 m_address_info = null;

        /// <summary>
        /// Default-initialised instance that GetCopy and the element reader populate field by
        /// field.
        /// </summary>
        internal cCommandElement5()
        {
        }

        /// <summary>
        /// Creates a command frame; ai and ti are kept as the same objects the caller passed, and
        /// any number of accepted exception types may follow.
        /// </summary>
        public cCommandElement5(eDALICommand5 c, int? ad, cAddressInformation5 ai = null, cTransmitInformation ti = null, params eExceptionType[] accept_exceptions)
        {
            m_command = c;
            m_additional_data = ad;
            m_address_info = ai;
            m_transmit_info = ti;
            m_accept_exceptions = accept_exceptions;
        }

        /// <summary>
        /// Creates a test frame from a bit-pattern string through the base CreateBitpattern,
        /// passing the start-bit flag, the four microsecond idle times and the transmit count; the
        /// accept list is set only after that call.
        /// </summary>
        public cCommandElement5(string bitpattern_str, bool add_start_bit, uint? min_idle_time_before_first_session_loop_in_us, uint? min_idle_time_before_other_session_loops_in_us, uint? min_idle_time_after_last_session_loop_in_us, uint? min_idle_time_after_other_session_loops_in_us, UInt16 number_of_transmits, params eExceptionType[] accept_exceptions)
        {
            CreateBitpattern(bitpattern_str, add_start_bit, min_idle_time_before_first_session_loop_in_us, min_idle_time_before_other_session_loops_in_us, min_idle_time_after_last_session_loop_in_us, min_idle_time_after_other_session_loops_in_us, number_of_transmits);
            m_accept_exceptions = accept_exceptions;
        }

        /// <summary>
        /// Numeric counterpart of the string constructor, with the pattern width supplied in
        /// bitpattern_size.
        /// </summary>
        public cCommandElement5(UInt64 bitpattern, byte bitpattern_size, bool add_start_bit, uint? min_idle_time_before_first_session_loop_in_us, uint? min_idle_time_before_other_session_loops_in_us, uint? min_idle_time_after_last_session_loop_in_us, uint? min_idle_time_after_other_session_loops_in_us, UInt16 number_of_transmits, params eExceptionType[] accept_exceptions)
        {
            CreateBitpattern(bitpattern, bitpattern_size, add_start_bit, min_idle_time_before_first_session_loop_in_us, min_idle_time_before_other_session_loops_in_us, min_idle_time_after_last_session_loop_in_us, min_idle_time_after_other_session_loops_in_us, number_of_transmits);
            m_accept_exceptions = accept_exceptions;
        }

        /// <summary>
        /// Extended mode joins name, target, repeat text and settling times; e.g. a command sent
        /// twice to T with 200 set between frames gives "103 NAME to T send twice (settling time
        /// 200µs)". Other modes return only the plain name from cDALIHelper5.
        /// </summary>
        public override string ToString()
        {
            if (m_string_mode == eCommandStringMode.EXTENDED)
            {
                string c_name = cDALIHelper5.GetCommandName(this, true, true);

                string tar = "";
                if (m_address_info != null)
                {
                    tar = m_address_info.ToString();
                }

                string st = "";
                string isl = "";
                string isol = "";
                if (m_transmit_info != null)
                {
                    // Without a transmit count no repeat wording is added; counts other than 1 and
                    // 2 are written as digits.
                    if (m_transmit_info.m_number_of_transmits != null)
                    {
                        if (m_transmit_info.m_number_of_transmits == 1)
                        {
                            st = "send once";
                        }
                        else if (m_transmit_info.m_number_of_transmits == 2)
                        {
                            st = "send twice";
                        }
                        else
                        {
                            st = "send " + m_transmit_info.m_number_of_transmits + " times";
                        }
                    }
                    if (m_transmit_info.m_min_idle_time_after_last_session_loop != null)
                    {
                        isl = m_transmit_info.m_min_idle_time_after_last_session_loop.ToString();
                    }
                    // A single transmit has no between-frames gap, so that settling time is shown
                    // only for counts above 1.
                    if (m_transmit_info.m_number_of_transmits != null && m_transmit_info.m_number_of_transmits > 1 && m_transmit_info.m_min_idle_time_after_other_session_loops != null)
                    {
                        isol = m_transmit_info.m_min_idle_time_after_other_session_loops.ToString();
                    }
                }

                string transm_string = "";
                // The "103 " prefix is added only for command frames, not for test bit-pattern
                // frames.
                if (m_is_test_bitpattern_frame)
                {
                    transm_string = c_name;
                }
                else
                {
                    transm_string = "103 " + c_name;
                }
                if (tar != "")
                {
                    transm_string += " to " + tar;
                }
                if (st != "")
                {
                    transm_string += " " + st;
                }
                if (isol != "")
                {
                    transm_string += " (settling time " + isol + "µs)";
                }
                if (isl != "")
                {
                    transm_string += " (settling time " + isl + "µs after last frame)";
                }
                return transm_string;
            }
            else
            {
                return cDALIHelper5.GetCommandName(this);
            }
        }

        /// <summary>
        /// Makes a copy whose transmit and address objects are new instances built from the
        /// originals; expected frames and accept exceptions come from the base copy helpers.
        /// </summary>
        public cCommandElement5 GetCopy()
        {
            cCommandElement5 k = new cCommandElement5();

            k.m_string_mode = this.m_string_mode;
            k.m_is_test_bitpattern_frame = this.m_is_test_bitpattern_frame;
            k.m_bitpattern = this.m_bitpattern;
            k.m_bitpattern_size = this.m_bitpattern_size;
            k.m_transmit_info = new cTransmitInformation(m_transmit_info);
            k.m_expected_transmit_frames = GetExpectedFramesCopy(ref k.m_expected_transmit_frames_add_from_preprocessed_data);
            k.m_accept_exceptions = GetAcceptExceptionCopy();
            k.m_command = this.m_command;
            k.m_additional_data = this.m_additional_data;
            if (this.m_address_info != null)
            {
                k.m_address_info = new cAddressInformation5(this.m_address_info);
            }
            else
            {
                k.m_address_info = null;
            }
            return k;
        }

        /// <summary>
        /// Copies like GetCopy(), substituting each argument that is not null; passing null keeps
        /// the source value, so additional data cannot be cleared this way.
        /// </summary>
        public cCommandElement5 GetCopy(int? replace_additional_data, cAddressInformation5 replace_address_info)
        {
            cCommandElement5 k = new cCommandElement5();

            k.m_string_mode = this.m_string_mode;
            k.m_is_test_bitpattern_frame = this.m_is_test_bitpattern_frame;
            k.m_bitpattern = this.m_bitpattern;
            k.m_bitpattern_size = this.m_bitpattern_size;
            k.m_transmit_info = new cTransmitInformation(m_transmit_info);
            // The base helper receives the copy's preprocessed-data flag by ref and sets it
            // together with the frame list.
            k.m_expected_transmit_frames = GetExpectedFramesCopy(ref k.m_expected_transmit_frames_add_from_preprocessed_data);
            k.m_accept_exceptions = GetAcceptExceptionCopy();
            k.m_command = this.m_command;
            if (replace_additional_data != null)
            {
                k.m_additional_data = replace_additional_data;
            }
            else
            {
                k.m_additional_data = this.m_additional_data;
            }
            if (replace_address_info != null)
            {
                // The replacement is assigned without copying and stays shared with the caller.
                k.m_address_info = replace_address_info;
            }
            else
            if (this.m_address_info != null)
            {
                k.m_address_info = new cAddressInformation5(this.m_address_info);
            }
            else
            {
                k.m_address_info = null;
            }
            return k;
        }

        /// <summary>
        /// Version check for code that only holds the base type.
        /// </summary>
        public override bool IsCommandTypeVersion(int i)
        {
            return i == 5;
        }

        /// <summary>
        /// Null input gives null. String mode and the bit-pattern flag are always written, then
        /// pattern data or command data, and the transmit entries come last for both kinds.
        /// </summary>
        public static List<sData> GetDataFromCommandElement(cCommandElement5 command)
        {
            if (command != null)
            {
                List<sData> val = new List<sData>();

                val.Add(new sData("Command string mode", command.m_string_mode));
                val.Add(new sData("Command is bitpattern", command.m_is_test_bitpattern_frame));
                if (command.m_is_test_bitpattern_frame)
                {
                    val.Add(new sData("Command bitpattern", command.m_bitpattern));
                    val.Add(new sData("Command bitpattern size", command.m_bitpattern_size));
                }
                else
                {
                    val.Add(new sData("Command commmand", command.m_command));
                    if (command.m_additional_data != null)
                    {
                        val.Add(new sData("Command additional data", command.m_additional_data));
                    }

                    List<sData> tags_ad = cAddressInformation5.GetDataAddressInformation(command.m_address_info);
                    // Empty or null helper lists add nothing.
                    if (tags_ad != null && tags_ad.Count > 0)
                    {
                        val.AddRange(tags_ad.ToArray());
                    }
                }

                List<sData> tags2 = cDALIHelper.GetDataFromTransmitInformation(command.m_transmit_info);
                if (tags2 != null && tags2.Count > 0)
                {
                    val.AddRange(tags2.ToArray());
                }

                return val;
            }
            return null;
        }

        /// <summary>
        /// Returns null for null input; otherwise it builds an element with 0 as its first
        /// argument, tag MACRO_COMMAND and creator UNKNOWN.
        /// </summary>
        public static cTimeElement? GetElementFromCommandElement(cCommandElement5 command)
        {
            if (command != null)
            {
                List<sData> tags = GetDataFromCommandElement(command);
                if (tags != null)
                {
                    return new cTimeElement(0, eMacroTag.MACRO_COMMAND, eCreator.UNKNOWN, tags);
                }
            }

            return null;
        }

        /// <summary>
        /// Rebuilds a command from a MACRO_COMMAND element; other tags, or a failed required read,
        /// give null.
        /// </summary>
        public static cCommandElement5 GetCommandElementFromElement(cTimeElement element)
        {
            if ((eMacroTag)element.GetTag() == eMacroTag.MACRO_COMMAND)
            {
                eCommandStringMode csm = eCommandStringMode.NORMAL;
                eDALICommand5 tc = eDALICommand5.RESERVED_FEATURE_COMMAND;
                int ad = 0;

                cAddressInformation5 ai = null;

                cTransmitInformation ti = null;

                bool cbf = false;
                UInt64 bp = 0;
                byte bp_s = 0;
                bool aad = false;
                // Each required read is ANDed into infos. A failed flag read leaves cbf false, so
                // the command branch runs, but its result is then thrown away.
                bool infos = true;
                infos &= element.GetData<eCommandStringMode>("Command string mode", ref csm);
                infos &= element.GetData<bool>("Command is bitpattern", ref cbf);
                if (infos && cbf)
                {
                    infos &= element.GetData<UInt64>("Command bitpattern", ref bp);
                    infos &= element.GetData<byte>("Command bitpattern size", ref bp_s);
                }
                else
                {
                    infos &= element.GetData<eDALICommand5>("Command commmand", ref tc);
                    // The success of this optional read is kept in aad and does not affect infos.
                    aad = element.GetData<int>("Command additional data", ref ad);
                    ai = cAddressInformation5.GetAddressInformationFromElement(element);
                }
                if (infos)
                {
                    // Transmit information is parsed only when every required entry was present.
                    ti = cDALIHelper.GetTransmitInformationByElement(element);
                }
                if (infos)
                {
                    cCommandElement5 ce = new cCommandElement5();
                    ce.m_string_mode = csm;
                    ce.m_is_test_bitpattern_frame = cbf;
                    ce.m_bitpattern = bp;
                    ce.m_bitpattern_size = bp_s;
                    ce.m_command = tc;
                    // Only a successful read sets additional data, so an element without the entry
                    // yields null rather than 0.
                    if (aad)
                    {
                        ce.m_additional_data = ad;
                    }
                    ce.m_address_info = ai;
                    ce.m_transmit_info = ti;
                    return ce;
                }
            }
            return null;
        }

    }
}
