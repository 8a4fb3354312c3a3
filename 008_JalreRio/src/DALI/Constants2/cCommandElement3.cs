/*
 * Models one DALI command for the eDALICommand3 set, either as a named command with optional
 * additional data and an address, or as a raw test bit pattern built by the base class. Instances
 * come from the public constructors or from GetCopy; ToString gives display text, and a keyed
 * sData list carries the object to and from a cTimeElement. GetDataFromCommandElement and
 * GetCommandElementFromElement must agree on every key string and on branching by the bit-pattern
 * flag, since one reads back what the other wrote. Command names come from cDALIHelper3, while
 * transmit settings use the shared cDALIHelper.
 */
using JalreRio.TimeElement;
using JalreRio.Tag.Defines;
using JalreRio.DALI.Helper2;
using System.Collections.Generic;

namespace JalreRio.DALI.Constants2
{
    /// <summary>
    /// Adds the version-3 command, its additional data and its address to the pattern, timing and
    /// exception state held in cCommandElementBase.
    /// </summary>
    public class cCommandElement3 : cCommandElementBase
    {
        /// <summary>
        /// Optional value sent with the command. Only when it is null is the "Command additional
        /// data" key omitted from the stored list.
        /// </summary>
        public int? m_additional_data;
        /// <summary>
        /// Addressing data for the frame. When it is null, ToString drops the " to ..." text and no
        /// address entries are stored.
        /// </summary>
        public cAddressInformation3 m_address_info;
        /// <summary>
        /// Remains RESERVED_DEVICE_COMMAND for objects made from a bit pattern, since those
        /// constructors do not assign it.
        /// </summary>
        public eDALICommand3 m_command = eDALICommand3.RESERVED_DEVICE_COMMAND;
        /// <summary>
        /// Empty because GetCopy and GetCommandElementFromElement set every field they need after
        /// calling it.
        /// </summary>
        internal cCommandElement3()
        {
        }
        /// <summary>
        /// Creates a named command. Address and transmit info may be left null, and the exception
        /// array is kept as passed.
        /// </summary>
        public cCommandElement3(eDALICommand3 c, int? ad, cAddressInformation3 ai = null, cTransmitInformation ti = null, params eExceptionType[] accept_exceptions)
        {
            this.m_command = c;
            this.m_additional_data = ad;
            this.m_address_info = ai;
            this.m_transmit_info = ti;
            this.m_accept_exceptions = accept_exceptions;
        }
        /// <summary>
        /// Creates a raw test frame from a bit-pattern string. The base CreateBitpattern fills in
        /// the pattern and timing, and the exception list is assigned after it.
        /// </summary>
        public cCommandElement3(string bitpattern_str, bool add_start_bit, uint? min_idle_time_before_first_session_loop_in_us, uint? min_idle_time_before_other_session_loops_in_us, uint? min_idle_time_after_last_session_loop_in_us, uint? min_idle_time_after_other_session_loops_in_us, ushort number_of_transmits, params eExceptionType[] accept_exceptions) : base()
        {
            this.CreateBitpattern(bitpattern_str, add_start_bit, min_idle_time_before_first_session_loop_in_us, min_idle_time_before_other_session_loops_in_us, min_idle_time_after_last_session_loop_in_us, min_idle_time_after_other_session_loops_in_us, number_of_transmits);
            this.m_accept_exceptions = accept_exceptions;
        }
        /// <summary>
        /// Same as the string variant, except the pattern is given as a number together with its
        /// bit count.
        /// </summary>
        public cCommandElement3(ulong bitpattern, byte bitpattern_size, bool add_start_bit, uint? min_idle_time_before_first_session_loop_in_us, uint? min_idle_time_before_other_session_loops_in_us, uint? min_idle_time_after_last_session_loop_in_us, uint? min_idle_time_after_other_session_loops_in_us, ushort number_of_transmits, params eExceptionType[] accept_exceptions) : base()
        {
            this.CreateBitpattern(bitpattern, bitpattern_size, add_start_bit, min_idle_time_before_first_session_loop_in_us, min_idle_time_before_other_session_loops_in_us, min_idle_time_after_last_session_loop_in_us, min_idle_time_after_other_session_loops_in_us, number_of_transmits);
            this.m_accept_exceptions = accept_exceptions;
        }
        /// <summary>
        /// EXTENDED mode builds one line from the command name, address, send count and settling
        /// times. Every other mode returns just the helper's command name.
        /// </summary>
        public override string ToString()
        {
            if (this.m_string_mode == eCommandStringMode.EXTENDED)
            {
                string new_str_command = cDALIHelper3.GetCommandName(this, true, true);
                string new_str_slave = "";
                if (this.m_address_info != null)
                {
                    new_str_slave = this.m_address_info.ToString();
                }
                string new_str_transmit_number = "";
                string new_str_settl_time_last = "";
                string new_str_settl_time_others = "";
                if (this.m_transmit_info != null)
                {
                    if (this.m_transmit_info.m_number_of_transmits != null)
                    {
                        // Count wording: 1 becomes "send once", 2 becomes "send twice", and a
                        // value such as 4 becomes "send 4 times".
                        if (this.m_transmit_info.m_number_of_transmits == 1)
                        {
                            new_str_transmit_number = "send once";
                        }
                        else if (this.m_transmit_info.m_number_of_transmits == 2)
                        {
                            new_str_transmit_number = "send twice";
                        }
                        else
                        {
                            new_str_transmit_number = "send " + this.m_transmit_info.m_number_of_transmits + " times";
                        }
                    }
                    if (this.m_transmit_info.m_min_idle_time_after_last_session_loop != null)
                    {
                        new_str_settl_time_last = this.m_transmit_info.m_min_idle_time_after_last_session_loop.ToString();
                    }
                    // The between-repeat settling time appears only when more than one transmit is
                    // set. A null count fails this comparison, so the text is left out then as
                    // well.
                    if (this.m_transmit_info.m_number_of_transmits > 1)
                    {
                        if (this.m_transmit_info.m_min_idle_time_after_other_session_loops != null)
                        {
                            new_str_settl_time_others = this.m_transmit_info.m_min_idle_time_after_other_session_loops.ToString();
                        }
                    }
                }
                string new_str = "";
                // Named commands are prefixed with "103 "; bit-pattern test frames are not.
                if (this.m_is_test_bitpattern_frame == true)
                {
                    new_str = new_str_command;
                }
                else
                {
                    new_str = "103 " + new_str_command;
                }
                if (new_str_slave != "")
                {
                    new_str = new_str + " to " + new_str_slave;
                }
                if (new_str_transmit_number != "")
                {
                    new_str = new_str + " " + new_str_transmit_number;
                }
                // Example: name N, address text A, 2 transmits, 300 between frames and 800 after
                // the last gives "103 N to A send twice (settling time 300µs) (settling time 800µs
                // after last frame)".
                if (new_str_settl_time_others != "")
                {
                    new_str = new_str + " (settling time " + new_str_settl_time_others + "µs)";
                }
                if (new_str_settl_time_last != "")
                {
                    new_str = new_str + " (settling time " + new_str_settl_time_last + "µs after last frame)";
                }
                return new_str;
            }
            return cDALIHelper3.GetCommandName(this);
        }
        /// <summary>
        /// Returns a separate object whose transmit and address info are new instances made from
        /// the originals, so later edits to the copy do not reach this command through them. The
        /// expected frames and exceptions are copied by the base-class helpers.
        /// </summary>
        public cCommandElement3 GetCopy()
        {
            cCommandElement3 ret = new cCommandElement3();
            ret.m_string_mode = this.m_string_mode;
            ret.m_is_test_bitpattern_frame = this.m_is_test_bitpattern_frame;
            ret.m_bitpattern = this.m_bitpattern;
            ret.m_bitpattern_size = this.m_bitpattern_size;
            ret.m_transmit_info = new cTransmitInformation(this.m_transmit_info);
            // The copy's flag field is passed by ref so GetExpectedFramesCopy can fill it together
            // with the returned frame list.
            ret.m_expected_transmit_frames = this.GetExpectedFramesCopy(ref ret.m_expected_transmit_frames_add_from_preprocessed_data);
            ret.m_accept_exceptions = this.GetAcceptExceptionCopy();
            ret.m_command = this.m_command;
            ret.m_additional_data = this.m_additional_data;
            if (this.m_address_info != null)
            {
                ret.m_address_info = new cAddressInformation3(this.m_address_info);
            }
            else
            {
                ret.m_address_info = null;
            }
            return ret;
        }
        /// <summary>
        /// Copies like GetCopy() but lets the caller substitute additional data or the address. A
        /// null argument means "keep the original", so neither field can be cleared this way.
        /// </summary>
        public cCommandElement3 GetCopy(int? replace_additional_data, cAddressInformation3 replace_address_info)
        {
            cCommandElement3 ret = new cCommandElement3();
            ret.m_string_mode = this.m_string_mode;
            ret.m_is_test_bitpattern_frame = this.m_is_test_bitpattern_frame;
            ret.m_bitpattern = this.m_bitpattern;
            ret.m_bitpattern_size = this.m_bitpattern_size;
            ret.m_transmit_info = new cTransmitInformation(this.m_transmit_info);
            ret.m_expected_transmit_frames = this.GetExpectedFramesCopy(ref ret.m_expected_transmit_frames_add_from_preprocessed_data);
            ret.m_accept_exceptions = this.GetAcceptExceptionCopy();
            ret.m_command = this.m_command;
            if (replace_additional_data != null)
            {
                ret.m_additional_data = replace_additional_data;
            }
            else
            {
                ret.m_additional_data = this.m_additional_data;
            }
            if (replace_address_info != null)
            {
                // The supplied address object is stored directly without a new instance, so the
                // copy and the caller share it.
                ret.m_address_info = replace_address_info;
            }
            else if (this.m_address_info != null)
            {
                ret.m_address_info = new cAddressInformation3(this.m_address_info);
            }
            else
            {
                ret.m_address_info = null;
            }
            return ret;
        }
        /// <summary>
        /// Identifies this command type when it is held as a cCommandElementBase; true only for 3.
        /// </summary>
        public override bool IsCommandTypeVersion(int i)
        {
            return (i == 3);
        }
        /// <summary>
        /// Converts the command into keyed sData entries, or null when the command is null. Test
        /// frames contribute the pattern and its size. Named frames contribute the command, any
        /// additional data and the address entries. Transmit entries follow in both cases.
        /// </summary>
        public static List<sData> GetDataFromCommandElement(cCommandElement3 command)
        {
            if (command != null)
            {
                List<sData> ret = new List<sData>();
                ret.Add(new sData("Command string mode", command.m_string_mode));
                ret.Add(new sData("Command is bitpattern", command.m_is_test_bitpattern_frame));
                if (command.m_is_test_bitpattern_frame)
                {
                    ret.Add(new sData("Command bitpattern", command.m_bitpattern));
                    ret.Add(new sData("Command bitpattern size", command.m_bitpattern_size));
                }
                else
                {
                    // The key must match the one read in GetCommandElementFromElement character
                    // for character.
                    ret.Add(new sData("Command commmand", command.m_command));
                    if (command.m_additional_data != null)
                    {
                        ret.Add(new sData("Command additional data", command.m_additional_data));
                    }
                    List<sData> m_datas = cAddressInformation3.GetDataAddressInformation(command.m_address_info);
                    if (m_datas != null)
                    {
                        if (m_datas.Count > 0)
                        {
                            ret.AddRange(m_datas.ToArray());
                        }
                    }
                }
                List<sData> m_datas2 = cDALIHelper.GetDataFromTransmitInformation(command.m_transmit_info);
                if (m_datas2 != null)
                {
                    if (m_datas2.Count > 0)
                    {
                        ret.AddRange(m_datas2.ToArray());
                    }
                }
                return ret;
            }
            return null;
        }
        /// <summary>
        /// Puts the sData list into a MACRO_COMMAND cTimeElement with time 0 and an unknown
        /// creator, or returns null when given no command.
        /// </summary>
        public static cTimeElement? GetElementFromCommandElement(cCommandElement3 command)
        {
            if (command != null)
            {
                List<sData> m_datas = cCommandElement3.GetDataFromCommandElement(command);
                if (m_datas != null)
                {
                    return new cTimeElement((ulong)0,
                    eMacroTag.MACRO_COMMAND,
                    eCreator.UNKNOWN,
                    m_datas);
                }
            }
            return null;
        }
        /// <summary>
        /// Restores a command from a MACRO_COMMAND cTimeElement. Any other tag, or any missing
        /// required key, yields null.
        /// </summary>
        public static cCommandElement3 GetCommandElementFromElement(cTimeElement element)
        {
            if ((eMacroTag)element.GetTag() == eMacroTag.MACRO_COMMAND)
            {
                eCommandStringMode m_string_mode = eCommandStringMode.NORMAL;
                eDALICommand3 m_command = eDALICommand3.RESERVED_DEVICE_COMMAND;
                int m_additional_data = 0;
                cAddressInformation3 m_address_info = null;
                cTransmitInformation m_transmit_info = null;
                // Each required read is combined into read_ok with &=, so any single failure makes
                // the method return null.
                bool read_ok = true;
                bool m_is_test_bitpattern_frame = false;
                ulong m_bitpattern = 0;
                byte m_bitpattern_size = 0;
                bool m_has_additional_data = false;
                read_ok &= element.GetData("Command string mode", ref m_string_mode);
                read_ok &= element.GetData("Command is bitpattern", ref m_is_test_bitpattern_frame);
                // If reading the flag fails, the else branch runs as well, but because read_ok is
                // already false the method still ends with null.
                if (read_ok && m_is_test_bitpattern_frame)
                {
                    read_ok &= element.GetData("Command bitpattern", ref m_bitpattern);
                    read_ok &= element.GetData("Command bitpattern size", ref m_bitpattern_size);
                }
                else
                {
                    read_ok &= element.GetData("Command commmand", ref m_command);
                    // The result for the optional additional-data key is kept outside read_ok, so
                    // its absence does not stop the command from loading.
                    m_has_additional_data = element.GetData("Command additional data", ref m_additional_data);
                    m_address_info = cAddressInformation3.GetAddressInformationFromElement(element);
                }
                if (read_ok)
                {
                    m_transmit_info = cDALIHelper.GetTransmitInformationByElement(element);
                }
                if (read_ok)
                {
                    cCommandElement3 m_new_object = new cCommandElement3();
                    m_new_object.m_string_mode = m_string_mode;
                    m_new_object.m_is_test_bitpattern_frame = m_is_test_bitpattern_frame;
                    m_new_object.m_bitpattern = m_bitpattern;
                    m_new_object.m_bitpattern_size = m_bitpattern_size;
                    m_new_object.m_command = m_command;
                    // The field is set only when the key was found, so it stays null instead of
                    // receiving the local default of 0.
                    if(m_has_additional_data == true)
                    {
                        m_new_object.m_additional_data = m_additional_data;
                    }
                    m_new_object.m_address_info = m_address_info;
                    // The element supplies neither accepted exceptions nor expected frames, so
                    // neither is assigned on the rebuilt object.
                    m_new_object.m_transmit_info = m_transmit_info;
                    return m_new_object;
                }
            }
            return null;
        }
    }
}
