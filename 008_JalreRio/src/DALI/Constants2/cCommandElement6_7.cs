/*
 * Models DALI commands for two command families, 6 and 7. Each element holds either a command with
 * optional additional data and address, or a raw bit-pattern test frame, and both kinds also carry
 * transmit settings. Each class can render itself as text, deep-copy itself, and convert to and
 * from a key/value dataset wrapped in a cTimeElement tagged MACRO_COMMAND. The reader expects the
 * same keys that the writer emits. cPreProcessedData describes one prepared frame.
 * cExpectedTransmitFrames builds up a count of expected transmissions and parallel lists of frame
 * values and bit sizes from such data, and can flag them as frame violations.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using JalreRio.Tag.Defines;
using JalreRio.DALI.Helper2;

namespace JalreRio.DALI.Constants2
{
    /// <summary>
    /// Command element for family 6. It holds an eDALICommand6 with optional int additional data
    /// and a cAddressInformation6, or a bit-pattern frame built by the base class.
    /// IsCommandTypeVersion answers true only for 6.
    /// </summary>
    public class cCommandElement6 : cCommandElementBase
    {
        /// <summary>
        /// Creates a bare instance with field initializers only. GetCopy and
        /// GetCommandElementFromElement use it and then set every field they need themselves.
        /// </summary>
        internal cCommandElement6() { }

        /// <summary>
        /// Stores the arguments as given, without validation. A null address or transmit info is
        /// allowed, and ToString and the dataset writer then skip that part. Calling with no accept
        /// exceptions stores an empty array, not null.
        /// </summary>
        public cCommandElement6(
            eDALICommand6 c, int? ad,
            cAddressInformation6 ai = null,
            cTransmitInformation ti = null,
            params eExceptionType[] accept_exceptions
            )
        {
            m_command = c;
            m_additional_data = ad;
            m_address_info = ai;
            m_transmit_info = ti;
            m_accept_exceptions = accept_exceptions;
        }

        /// <summary>
        /// Builds a test frame from a textual bit pattern through the base CreateBitpattern. The
        /// command fields keep their initializers here: RESERVED_EVENT, null additional data and
        /// null address.
        /// </summary>
        public cCommandElement6(
            string bitpattern_str, bool add_start_bit,
            uint? min_idle_time_before_first_session_loop_in_us,
            uint? min_idle_time_before_other_session_loops_in_us,
            uint? min_idle_time_after_last_session_loop_in_us,
            uint? min_idle_time_after_other_session_loops_in_us,
            ushort number_of_transmits,
            params eExceptionType[] accept_exceptions
            )
        {
            CreateBitpattern(
                bitpattern_str, add_start_bit,
                min_idle_time_before_first_session_loop_in_us,min_idle_time_before_other_session_loops_in_us,
                min_idle_time_after_last_session_loop_in_us, min_idle_time_after_other_session_loops_in_us,
                number_of_transmits);

            // Assigned after CreateBitpattern has run, so the accepted exceptions are always the
            // ones passed to this constructor.
            m_accept_exceptions = accept_exceptions;
        }

        /// <summary>
        /// Same as the string form, but the pattern is given as a number together with its width in
        /// bits.
        /// </summary>
        public cCommandElement6(
            ulong bitpattern, byte bitpattern_size, bool add_start_bit,
            uint? min_idle_time_before_first_session_loop_in_us,
            uint? min_idle_time_before_other_session_loops_in_us,
            uint? min_idle_time_after_last_session_loop_in_us,
            uint? min_idle_time_after_other_session_loops_in_us,
            ushort number_of_transmits,
            params eExceptionType[] accept_exceptions
            )
        {
            CreateBitpattern(
                bitpattern, bitpattern_size, add_start_bit,
                min_idle_time_before_first_session_loop_in_us, min_idle_time_before_other_session_loops_in_us,
                min_idle_time_after_last_session_loop_in_us, min_idle_time_after_other_session_loops_in_us,
                number_of_transmits);

            m_accept_exceptions = accept_exceptions;
        }

        /// <summary>
        /// In EXTENDED mode, builds a sentence from the command name, address, repeat count and
        /// settling times. Every other mode returns only the helper's plain command name.
        /// </summary>
        public override string ToString()
        {
            if (m_string_mode == eCommandStringMode.EXTENDED)
            {
                // The name comes from cDALIHelper6 with both flags set to true. The plain-mode
                // branch at the end calls the overload without these flags.
                string command_str = cDALIHelper6.GetCommandName(this, true, true);

                string address_str = "";
                if (m_address_info != null)
                    address_str = m_address_info.ToString();

                string transmit_str = "";

                string idle_time_after_str = "";
                string idle_time_after_other_str = "";

                // With no transmit info, the repeat and settling-time parts stay empty and are
                // left out of the result.
                if (m_transmit_info != null)
                {
                    if (m_transmit_info.m_number_of_transmits != null)
                    {
                        // Counts 1 and 2 get fixed words, and any other value is printed as a
                        // number. For example, 4 gives "send 4 times" and 0 gives "send 0 times".
                        if (m_transmit_info.m_number_of_transmits == 1)
                            transmit_str = "send once";
                        else if (m_transmit_info.m_number_of_transmits == 2)
                            transmit_str = "send twice";
                        else
                            transmit_str = $"send {m_transmit_info.m_number_of_transmits} times";
                    }

                    if (m_transmit_info.m_min_idle_time_after_last_session_loop != null)
                        idle_time_after_str = m_transmit_info.m_min_idle_time_after_last_session_loop.ToString();


                    // Comparing a null count with > 1 yields false. The between-frames settling
                    // time is therefore shown only when the count is known and above one, while
                    // the after-last time is shown whenever it is set.
                    if (m_transmit_info.m_number_of_transmits > 1
                        && m_transmit_info.m_min_idle_time_after_other_session_loops != null)
                        idle_time_after_other_str = m_transmit_info.m_min_idle_time_after_other_session_loops.ToString();

                }

                string back = "";

                // Only real commands get the "103 " prefix. A bit-pattern frame shows the helper's
                // name alone.
                if (!m_is_test_bitpattern_frame)
                    back = $"103 {command_str}";
                else
                    back = command_str;

                // The parts are appended in a fixed order: address, repeat count, between-frames
                // settling time, then after-last settling time.
                if (address_str != "")
                    back += $" from {address_str}";

                if (transmit_str != "")
                    back += $" {transmit_str}";

                if (idle_time_after_other_str != "")
                    back += $" (settling time {idle_time_after_other_str}µs)";

                if (idle_time_after_str != "")
                    back += $" (settling time {idle_time_after_str}µs after last frame)";

                // Worked example: address text A, 3 transmits, 500 between frames and 1000 after
                // the last frame give "103 NAME from A send 3 times (settling time 500µs)
                // (settling time 1000µs after last frame)".
                return back;
            }
            else
                return cDALIHelper6.GetCommandName(this);
        }

        /// <summary>
        /// Deep copy. The transmit info, expected frames, accepted exceptions and address are all
        /// duplicated rather than shared, so the copy can be changed without affecting the source.
        /// </summary>
        public cCommandElement6 GetCopy()
        {
            cCommandElement6 back = new cCommandElement6();

            back.m_string_mode = m_string_mode;
            back.m_is_test_bitpattern_frame = m_is_test_bitpattern_frame;
            back.m_bitpattern = m_bitpattern;
            back.m_bitpattern_size = m_bitpattern_size;
            // The copy constructor gives the clone its own cTransmitInformation.
            back.m_transmit_info = new cTransmitInformation(m_transmit_info);

            // The copy's preprocessed-data flag is passed by ref, so the base helper can set it on
            // the copy while it duplicates the expected frames.
            back.m_expected_transmit_frames = GetExpectedFramesCopy(ref back.m_expected_transmit_frames_add_from_preprocessed_data);
            back.m_accept_exceptions = GetAcceptExceptionCopy();

            back.m_command = m_command;
            back.m_additional_data = m_additional_data;

            // A null address stays null. Otherwise the address is duplicated through its copy
            // constructor.
            if (m_address_info != null)
                back.m_address_info = new cAddressInformation6(m_address_info);
            else
                back.m_address_info = null;

            return back;
        }

        /// <summary>
        /// Deep copy that can override the additional data and the address. Passing null for either
        /// keeps the source's value.
        /// </summary>
        public cCommandElement6 GetCopy(int? replace_additional_data, cAddressInformation6 replace_address_info)
        {
            cCommandElement6 back = new cCommandElement6();

            back.m_string_mode = m_string_mode;
            back.m_is_test_bitpattern_frame = m_is_test_bitpattern_frame;
            back.m_bitpattern = m_bitpattern;
            back.m_bitpattern_size = m_bitpattern_size;
            back.m_transmit_info = new cTransmitInformation(m_transmit_info);

            back.m_expected_transmit_frames = GetExpectedFramesCopy(ref back.m_expected_transmit_frames_add_from_preprocessed_data);
            back.m_accept_exceptions = GetAcceptExceptionCopy();

            back.m_command = m_command;

            // A null argument keeps the source's additional data, so this overload cannot clear an
            // existing value to null.
            if (replace_additional_data != null)
                back.m_additional_data = replace_additional_data;
            else
                back.m_additional_data = m_additional_data;

            // The replacement address is stored by reference, not copied. Later changes to that
            // object show up in this copy.
            if (replace_address_info != null)
                back.m_address_info = replace_address_info;
            else if (m_address_info != null)
                back.m_address_info = new cAddressInformation6(m_address_info);
            else
                back.m_address_info = null;

            return back;
        }

        /// <summary>
        /// Lets callers holding a cCommandElementBase tell which family they have. Only 6 returns
        /// true.
        /// </summary>
        public override bool IsCommandTypeVersion(int i)
        {
            return (i == 6);
        }

        #region Datasets

        /// <summary>
        /// Flattens the element into named entries for storage. The keys must match the ones
        /// GetCommandElementFromElement reads. A null command yields null rather than an empty
        /// list.
        /// </summary>
        public static List<TimeElement.sData> GetDataFromCommandElement(cCommandElement6 command)
        {
            if (command != null)
            {
                List<TimeElement.sData> back = new List<TimeElement.sData>();

                back.Add(new TimeElement.sData(
                    "Command string mode", command.m_string_mode));

                back.Add(new TimeElement.sData(
                    "Command is bitpattern", command.m_is_test_bitpattern_frame));

                // Command fields and bit-pattern fields are mutually exclusive in the dataset, and
                // the stored flag tells the reader which set to expect.
                if (command.m_is_test_bitpattern_frame == false)
                {
                    back.Add(new TimeElement.sData(
                        "Command commmand", command.m_command));

                    // Written only when set. On reload, its absence leaves m_additional_data null.
                    if (command.m_additional_data != null)
                    {
                        back.Add(new TimeElement.sData(
                            "Command additional data", command.m_additional_data));
                    }

                    // Address entries come from cAddressInformation6 and are appended only when it
                    // returns a non-empty list.
                    List<TimeElement.sData> address_data
                        = cAddressInformation6.GetDataAddressInformation(command.m_address_info);
                    if (address_data != null && address_data.Count > 0)
                        back.AddRange(address_data.ToArray());
                }
                else
                {
                    back.Add(new TimeElement.sData(
                        "Command bitpattern", command.m_bitpattern));
                    back.Add(new TimeElement.sData(
                        "Command bitpattern size", command.m_bitpattern_size));
                }



                // Transmit entries are written for both kinds of element. Accepted exceptions and
                // expected frames are not written, so they are not carried through a save and
                // reload.
                List<TimeElement.sData> transmit_data
                    = cDALIHelper.GetDataFromTransmitInformation(command.m_transmit_info);
                if (transmit_data != null && transmit_data.Count > 0)
                    back.AddRange(transmit_data.ToArray());


                return back;
            }
            return null;
        }

        /// <summary>
        /// Wraps the dataset in a cTimeElement with first argument 0, tag MACRO_COMMAND and creator
        /// UNKNOWN. Returns null when there is no command.
        /// </summary>
        public static TimeElement.cTimeElement? GetElementFromCommandElement(cCommandElement6 command)
        {
            if (command != null)
            {
                List<TimeElement.sData> data = GetDataFromCommandElement(command);
                if (data != null)
                {
                    return new TimeElement.cTimeElement(
                        0,
                        eMacroTag.MACRO_COMMAND,
                        JalreRio.Tag.Defines.eCreator.UNKNOWN,
                        data);
                }
            }
            return null;
        }

        /// <summary>
        /// Rebuilds an element from a dataset written by GetDataFromCommandElement. It returns null
        /// for any other tag or when a required entry cannot be read. GetTag is called directly on
        /// element, so element must not be null.
        /// </summary>
        public static cCommandElement6 GetCommandElementFromElement(TimeElement.cTimeElement element)
        {
            if ((eMacroTag)element.GetTag() == eMacroTag.MACRO_COMMAND)
            {
                //Default
                eCommandStringMode str_mode = eCommandStringMode.NORMAL;
                // These defaults are used when an optional entry is absent. A bit-pattern element
                // keeps RESERVED_EVENT here.
                eDALICommand6 command = eDALICommand6.RESERVED_EVENT;
                int add_data = 0;
                cAddressInformation6 address_info = null;
                cTransmitInformation transmit_info = null;
                bool is_bitpattern = false;
                ulong bitpattern = 0;
                byte bitpattern_size = 0;
                bool addata_found = false;

                // Each required read is combined with &=, so one failure keeps no_error false
                // while the reads that follow still run.
                bool no_error = true;
                no_error &= element.GetData<eCommandStringMode>(
                    "Command string mode", ref str_mode);

                no_error &= element.GetData<bool>(
                    "Command is bitpattern", ref is_bitpattern);

                // If reading the bit-pattern flag failed, this falls into the command branch, but
                // the result is still discarded because no_error is already false.
                if (no_error && is_bitpattern)
                {
                    no_error &= element.GetData<ulong>(
                        "Command bitpattern", ref bitpattern);
                    no_error &= element.GetData<byte>(
                        "Command bitpattern size", ref bitpattern_size);
                }
                else
                {
                    no_error &= element.GetData<eDALICommand6>(
                        "Command commmand", ref command);
                    // Additional data is optional and does not affect no_error. addata_found
                    // records whether it was present.
                    addata_found = element.GetData<int>(
                        "Command additional data", ref add_data);
                    // The address is read whenever the command branch runs. Its outcome does not
                    // affect no_error.
                    address_info = cAddressInformation6.GetAddressInformationFromElement(element);
                }

                // Transmit info is read only after every required entry was found.
                if (no_error)
                    transmit_info = cDALIHelper.GetTransmitInformationByElement(element);

                if (no_error)
                {
                    cCommandElement6 back = new cCommandElement6();
                    back.m_string_mode = str_mode;
                    back.m_is_test_bitpattern_frame = is_bitpattern;
                    back.m_bitpattern = bitpattern;
                    back.m_bitpattern_size = bitpattern_size;
                    back.m_command = command;
                    // Without the entry, m_additional_data keeps its null default instead of
                    // becoming 0.
                    if (addata_found)
                        back.m_additional_data = add_data;
                    back.m_address_info = address_info;
                    back.m_transmit_info = transmit_info;

                    return back;
                }
            }
            return null;
        }

        #endregion

        #region Variables

        /// <summary>
        /// Default command when none has been set, which includes bit-pattern elements.
        /// </summary>
        public eDALICommand6 m_command = eDALICommand6.RESERVED_EVENT;

        /// <summary>
        /// Null means the command has no additional data. ToString leaves it out and the dataset
        /// omits its key.
        /// </summary>
        public int? m_additional_data;

        /// <summary>
        /// Null means no address. ToString then adds no " from " part.
        /// </summary>
        public cAddressInformation6 m_address_info;


        #endregion

    }

    /// <summary>
    /// Command element for family 7, parallel to cCommandElement6. Differences: eDALICommand7 with
    /// long? additional data, cAddressInformation7, the "105 " prefix, " to " before the address,
    /// and RESERVED_COMMAND as the default command.
    /// </summary>
    public class cCommandElement7 : cCommandElementBase
    {
        /// <summary>
        /// Bare instance for GetCopy and dataset reload, which fill the fields afterwards.
        /// </summary>
        internal cCommandElement7() { }

        /// <summary>
        /// Stores the arguments unvalidated. Null address or transmit info is allowed, and omitted
        /// accept exceptions become an empty array.
        /// </summary>
        public cCommandElement7(
            eDALICommand7 c, long? ad,
            cAddressInformation7 ai = null,
            cTransmitInformation ti = null,
            params eExceptionType[] accept_exceptions
            )
        {
            m_command = c;
            m_additional_data = ad;
            m_address_info = ai;
            m_transmit_info = ti;
            m_accept_exceptions = accept_exceptions;
        }

        /// <summary>
        /// Textual bit-pattern frame built through the base CreateBitpattern. The command fields
        /// keep their initializers.
        /// </summary>
        public cCommandElement7(
            string bitpattern_str, bool add_start_bit,
            uint? min_idle_time_before_first_session_loop_in_us,
            uint? min_idle_time_before_other_session_loops_in_us,
            uint? min_idle_time_after_last_session_loop_in_us,
            uint? min_idle_time_after_other_session_loops_in_us,
            ushort number_of_transmits,
            params eExceptionType[] accept_exceptions
            )
        {
            CreateBitpattern(
                bitpattern_str, add_start_bit,
                min_idle_time_before_first_session_loop_in_us, min_idle_time_before_other_session_loops_in_us,
                min_idle_time_after_last_session_loop_in_us, min_idle_time_after_other_session_loops_in_us,
                number_of_transmits);

            m_accept_exceptions = accept_exceptions;
        }

        /// <summary>
        /// Numeric bit pattern plus its width in bits, otherwise the same as the string form.
        /// </summary>
        public cCommandElement7(
            ulong bitpattern, byte bitpattern_size, bool add_start_bit,
            uint? min_idle_time_before_first_session_loop_in_us,
            uint? min_idle_time_before_other_session_loops_in_us,
            uint? min_idle_time_after_last_session_loop_in_us,
            uint? min_idle_time_after_other_session_loops_in_us,
            ushort number_of_transmits,
            params eExceptionType[] accept_exceptions
            )
        {
            CreateBitpattern(
                bitpattern, bitpattern_size, add_start_bit,
                min_idle_time_before_first_session_loop_in_us, min_idle_time_before_other_session_loops_in_us,
                min_idle_time_after_last_session_loop_in_us, min_idle_time_after_other_session_loops_in_us,
                number_of_transmits);

            m_accept_exceptions = accept_exceptions;
        }

        /// <summary>
        /// Same layout as the family-6 ToString, but with the cDALIHelper7 names, the "105 " prefix
        /// for real commands and " to " before the address.
        /// </summary>
        public override string ToString()
        {
            if (m_string_mode == eCommandStringMode.EXTENDED)
            {
                string command_str = cDALIHelper7.GetCommandName(this, true, true);

                string address_str = "";
                if (m_address_info != null)
                    address_str = m_address_info.ToString();

                string transmit_str = "";

                string idle_time_after_str = "";
                string idle_time_after_other_str = "";

                if (m_transmit_info != null)
                {
                    if (m_transmit_info.m_number_of_transmits != null)
                    {
                        if (m_transmit_info.m_number_of_transmits == 1)
                            transmit_str = "send once";
                        else if (m_transmit_info.m_number_of_transmits == 2)
                            transmit_str = "send twice";
                        else
                            transmit_str = $"send {m_transmit_info.m_number_of_transmits} times";
                    }

                    if (m_transmit_info.m_min_idle_time_after_last_session_loop != null)
                        idle_time_after_str = m_transmit_info.m_min_idle_time_after_last_session_loop.ToString();


                    // A null repeat count compares false, so the between-frames settling time
                    // appears only for a known count above one.
                    if (m_transmit_info.m_number_of_transmits > 1
                        && m_transmit_info.m_min_idle_time_after_other_session_loops != null)
                        idle_time_after_other_str = m_transmit_info.m_min_idle_time_after_other_session_loops.ToString();

                }

                string back = "";

                // Bit-pattern frames get no numeric prefix.
                if (!m_is_test_bitpattern_frame)
                    back = $"105 {command_str}";
                else
                    back = command_str;


                // Example: address A with no transmit info gives "105 NAME to A".
                if (address_str != "")
                    back += $" to {address_str}";

                if (transmit_str != "")
                    back += $" {transmit_str}";

                if (idle_time_after_other_str != "")
                    back += $" (settling time {idle_time_after_other_str}µs)";

                if (idle_time_after_str != "")
                    back += $" (settling time {idle_time_after_str}µs after last frame)";

                return back;
            }
            else
                return cDALIHelper7.GetCommandName(this);
        }

        /// <summary>
        /// Deep copy. The transmit info, expected frames, accepted exceptions and address are
        /// duplicated, not shared.
        /// </summary>
        public cCommandElement7 GetCopy()
        {
            cCommandElement7 back = new cCommandElement7();

            back.m_string_mode = m_string_mode;
            back.m_is_test_bitpattern_frame = m_is_test_bitpattern_frame;
            back.m_bitpattern = m_bitpattern;
            back.m_bitpattern_size = m_bitpattern_size;
            back.m_transmit_info = new cTransmitInformation(m_transmit_info);

            // The copy's preprocessed-data flag goes by ref so the base helper can set it on the
            // copy.
            back.m_expected_transmit_frames = GetExpectedFramesCopy(ref back.m_expected_transmit_frames_add_from_preprocessed_data);
            back.m_accept_exceptions = GetAcceptExceptionCopy();

            back.m_command = m_command;
            back.m_additional_data = m_additional_data;

            if (m_address_info != null)
                back.m_address_info = new cAddressInformation7(m_address_info);
            else
                back.m_address_info = null;

            return back;
        }

        /// <summary>
        /// Deep copy with optional overrides. A null argument keeps the source value, and a
        /// non-null address is stored by reference.
        /// </summary>
        public cCommandElement7 GetCopy(int? replace_additional_data, cAddressInformation7 replace_address_info)
        {
            cCommandElement7 back = new cCommandElement7();

            back.m_string_mode = m_string_mode;
            back.m_is_test_bitpattern_frame = m_is_test_bitpattern_frame;
            back.m_bitpattern = m_bitpattern;
            back.m_bitpattern_size = m_bitpattern_size;
            back.m_transmit_info = new cTransmitInformation(m_transmit_info);

            back.m_expected_transmit_frames = GetExpectedFramesCopy(ref back.m_expected_transmit_frames_add_from_preprocessed_data);
            back.m_accept_exceptions = GetAcceptExceptionCopy();

            back.m_command = m_command;

            // The int? override widens implicitly into the long? field.
            if (replace_additional_data != null)
                back.m_additional_data = replace_additional_data;
            else
                back.m_additional_data = m_additional_data;

            // The replacement address is shared, not copied. Otherwise the source address is
            // duplicated, or stays null.
            if (replace_address_info != null)
                back.m_address_info = replace_address_info;
            else if (m_address_info != null)
                back.m_address_info = new cAddressInformation7(m_address_info);
            else
                back.m_address_info = null;

            return back;
        }

        /// <summary>
        /// Only 7 returns true.
        /// </summary>
        public override bool IsCommandTypeVersion(int i)
        {
            return (i == 7);
        }


        #region Datasets

        /// <summary>
        /// Flattens the element into the named entries read back by GetCommandElementFromElement.
        /// Returns null for a null command.
        /// </summary>
        public static List<TimeElement.sData> GetDataFromCommandElement(cCommandElement7 command)
        {
            if (command != null)
            {
                List<TimeElement.sData> back = new List<TimeElement.sData>();

                back.Add(new TimeElement.sData(
                    "Command string mode", command.m_string_mode));

                back.Add(new TimeElement.sData(
                    "Command is bitpattern", command.m_is_test_bitpattern_frame));

                // Command entries and bit-pattern entries exclude each other, depending on the
                // stored flag.
                if (command.m_is_test_bitpattern_frame == false)
                {
                    back.Add(new TimeElement.sData(
                        "Command commmand", command.m_command));

                    if (command.m_additional_data != null)
                    {
                        back.Add(new TimeElement.sData(
                            "Command additional data", command.m_additional_data));
                    }

                    List<TimeElement.sData> address_data
                        = cAddressInformation7.GetDataAddressInformation(command.m_address_info);
                    if (address_data != null && address_data.Count > 0)
                        back.AddRange(address_data.ToArray());
                }
                else
                {
                    back.Add(new TimeElement.sData(
                        "Command bitpattern", command.m_bitpattern));
                    back.Add(new TimeElement.sData(
                        "Command bitpattern size", command.m_bitpattern_size));
                }



                // Transmit entries are added for both kinds of element. Accepted exceptions and
                // expected frames are not stored.
                List<TimeElement.sData> transmit_data
                    = cDALIHelper.GetDataFromTransmitInformation(command.m_transmit_info);
                if (transmit_data != null && transmit_data.Count > 0)
                    back.AddRange(transmit_data.ToArray());


                return back;
            }
            return null;
        }

        /// <summary>
        /// Wraps the dataset in a MACRO_COMMAND cTimeElement with first argument 0 and creator
        /// UNKNOWN, or returns null.
        /// </summary>
        public static TimeElement.cTimeElement? GetElementFromCommandElement(cCommandElement7 command)
        {
            if (command != null)
            {
                List<TimeElement.sData> data = GetDataFromCommandElement(command);
                if (data != null)
                {
                    return new TimeElement.cTimeElement(
                        0,
                        eMacroTag.MACRO_COMMAND,
                        JalreRio.Tag.Defines.eCreator.UNKNOWN,
                        data);
                }
            }
            return null;
        }

        /// <summary>
        /// Inverse of GetDataFromCommandElement. Returns null for other tags or when a required
        /// entry is missing, and element must not be null.
        /// </summary>
        public static cCommandElement7 GetCommandElementFromElement(TimeElement.cTimeElement element)
        {
            if ((eMacroTag)element.GetTag() == eMacroTag.MACRO_COMMAND)
            {
                //Default
                eCommandStringMode str_mode = eCommandStringMode.NORMAL;
                eDALICommand7 command = eDALICommand7.RESERVED_COMMAND;
                int add_data = 0;
                cAddressInformation7 address_info = null;
                cTransmitInformation transmit_info = null;
                bool is_bitpattern = false;
                ulong bitpattern = 0;
                byte bitpattern_size = 0;
                bool addata_found = false;

                // Required reads accumulate failure through &=, so one missing entry makes the
                // whole result null.
                bool no_error = true;
                no_error &= element.GetData<eCommandStringMode>(
                    "Command string mode", ref str_mode);

                no_error &= element.GetData<bool>(
                    "Command is bitpattern", ref is_bitpattern);

                if (no_error && is_bitpattern)
                {
                    no_error &= element.GetData<ulong>(
                        "Command bitpattern", ref bitpattern);
                    no_error &= element.GetData<byte>(
                        "Command bitpattern size", ref bitpattern_size);
                }
                else
                {
                    no_error &= element.GetData<eDALICommand7>(
                        "Command commmand", ref command);
                    // Additional data is read as int and widened into the long? field. Its absence
                    // leaves the field null and is not an error.
                    addata_found = element.GetData<int>(
                        "Command additional data", ref add_data);
                    // The address is read only in the command branch. It does not affect no_error.
                    address_info = cAddressInformation7.GetAddressInformationFromElement(element);
                }

                if (no_error)
                    transmit_info = cDALIHelper.GetTransmitInformationByElement(element);

                if (no_error)
                {
                    cCommandElement7 back = new cCommandElement7();
                    back.m_string_mode = str_mode;
                    back.m_is_test_bitpattern_frame = is_bitpattern;
                    back.m_bitpattern = bitpattern;
                    back.m_bitpattern_size = bitpattern_size;
                    back.m_command = command;
                    if (addata_found)
                        back.m_additional_data = add_data;
                    back.m_address_info = address_info;
                    back.m_transmit_info = transmit_info;

                    return back;
                }
            }
            return null;
        }

        #endregion

        #region Variables

        /// <summary>
        /// Default command until one is set, which includes bit-pattern elements.
        /// </summary>
        public eDALICommand7 m_command = eDALICommand7.RESERVED_COMMAND;

        /// <summary>
        /// Null means no additional data, and then no dataset entry is written.
        /// </summary>
        public long? m_additional_data;

        public cAddressInformation7 m_address_info;


        #endregion
    }

    /// <summary>
    /// Plain record for one prepared frame: value, bit width, whether the top bit is a start bit,
    /// display name, address text and number of transmissions. cExpectedTransmitFrames consumes it.
    /// </summary>
    public class cPreProcessedData
    {
        /// <summary>
        /// Private, so instances come only from the full constructor.
        /// </summary>
        cPreProcessedData()
        {

        }

        /// <summary>
        /// Stores every argument unchanged. The start bit is removed later, in
        /// AddExpectedFromPreProcessedData, not here.
        /// </summary>
        public cPreProcessedData(
            ushort number_of_transmits,
            ulong frame, byte frame_size, bool includes_start_bit,
            string frame_name, string frame_address_info)
        {
            m_number_of_transmits = number_of_transmits;
            m_frame = frame;
            m_frame_size = frame_size;
            m_includes_start_bit = includes_start_bit;
            m_frame_name = frame_name;
            m_frame_address_info = frame_address_info;
        }

        public ulong m_frame;
        public byte m_frame_size;
        public bool m_includes_start_bit;
        public string m_frame_name;
        public string m_frame_address_info;
        public ushort m_number_of_transmits;
    }

    /// <summary>
    /// Accumulates what a transmission is expected to produce: a total count plus parallel arrays
    /// of frame values and bit widths, and optionally a frame-violation flag with a weight.
    /// </summary>
    public class cExpectedTransmitFrames
    {
        /// <summary>
        /// Private, so instances come from the two static factories or GetCopy.
        /// </summary>
        cExpectedTransmitFrames()
        {

        }

        /// <summary>
        /// Returns an instance that expects only frame violations. With the defaults it has
        /// m_num_expected 0, m_frame_violation true, weight 1 and no frames.
        /// </summary>
        public static cExpectedTransmitFrames CreateExpectedFrameViolations(
            ushort num_additional_expected_frame_violations = 0,
            ushort frame_violation_counts_as = 1)
        {
            cExpectedTransmitFrames back = new cExpectedTransmitFrames();
            back.AddExpectedFrameViolation(num_additional_expected_frame_violations, frame_violation_counts_as);
            return back;
        }

        /// <summary>
        /// Adds each prepared frame in array order. A null array gives an empty instance, and null
        /// entries are skipped by AddExpectedFromPreProcessedData.
        /// </summary>
        public static cExpectedTransmitFrames CreateFromPreProcessedData(
            params cPreProcessedData[] pre_processed_data_list)
        {
            cExpectedTransmitFrames back = new cExpectedTransmitFrames();
            if (pre_processed_data_list != null)
            {
                foreach (var v in pre_processed_data_list)
                {
                    back.AddExpectedFromPreProcessedData(v);
                }
            }
            return back;
        }

        /// <summary>
        /// Always sets the violation flag. A null weight leaves the previous
        /// m_frame_violation_counts_as in place, which starts at 1.
        /// </summary>
        public void SetExpectedAsFrameViolation(ushort? frame_violation_counts_as = null)
        {
            m_frame_violation = true;
            if (m_frame_violation && frame_violation_counts_as != null)
                m_frame_violation_counts_as = (ushort) frame_violation_counts_as;
        }


        /// <summary>
        /// Adds num_additional_expected to the count but appends exactly one frame and width. For
        /// example, a frame sent 3 times adds 3 to the count and one array entry each.
        /// </summary>
        internal void AddExpected(ushort num_additional_expected, ulong frame, byte frame_size)
        {
            // The sum is narrowed back to ushort, so it wraps past 65535 unless the code runs in a
            // checked context.
            m_num_expected += num_additional_expected;

            // Guards against the public arrays having been set to null from outside.
            if (m_frames == null)
                m_frames = new ulong[0];

            if (m_frame_sizes == null)
                m_frame_sizes = new byte[0];

            // Each call allocates new arrays one element longer and copies the old ones in,
            // keeping m_frames and m_frame_sizes the same length.
            ulong[] temp = new ulong[m_frames.Length + 1];

            byte[] temp2 = new byte[m_frame_sizes.Length + 1];

            m_frames.CopyTo(temp, 0);
            m_frame_sizes.CopyTo(temp2, 0);

            temp[temp.Length - 1] = frame;
            temp2[temp2.Length - 1] = frame_size;

            m_frames = temp;
            m_frame_sizes = temp2;
        }

        /// <summary>
        /// Adds to the count without recording any frame, then marks the set as a frame violation.
        /// </summary>
        internal void AddExpectedFrameViolation(ushort num_additional_expected_frame_violations, ushort? frame_violation_counts_as = null)
        {
            m_num_expected += num_additional_expected_frame_violations;
            SetExpectedAsFrameViolation(frame_violation_counts_as);
        }

        /// <summary>
        /// Converts a prepared frame into an expected entry. The frame is stored without its start
        /// bit when one is included. A null argument does nothing.
        /// </summary>
        internal void AddExpectedFromPreProcessedData(cPreProcessedData pre_processed_data)
        {
            if (pre_processed_data != null)
            {
                // A zero-width frame skips the start-bit branch, which also avoids a shift by -1.
                if (pre_processed_data.m_includes_start_bit
                    && pre_processed_data.m_frame_size > 0)
                {
                    // The mask covers the top bit of the frame. Example: size 17 gives bit 16, so
                    // 0x1ABCD becomes 0xABCD with size 16.
                    ulong startbit = (((ulong)1) << (pre_processed_data.m_frame_size - 1));

                    AddExpected(
                        pre_processed_data.m_number_of_transmits,
                        pre_processed_data.m_frame & ~startbit,
                        (byte) (pre_processed_data.m_frame_size - 1));
                }
                else
                {
                    AddExpected(
                        pre_processed_data.m_number_of_transmits,
                        pre_processed_data.m_frame,
                        pre_processed_data.m_frame_size);
                }

            }
        }

        /// <summary>
        /// Duplicates both arrays element by element, so the copy's arrays are independent of the
        /// source.
        /// </summary>
        public cExpectedTransmitFrames GetCopy()
        {
            cExpectedTransmitFrames back = new cExpectedTransmitFrames();
            back.m_num_expected = m_num_expected;

            back.m_frames = new ulong[m_frames.Length];
            m_frames.CopyTo(back.m_frames, 0);

            back.m_frame_sizes = new byte[m_frame_sizes.Length];
            m_frame_sizes.CopyTo(back.m_frame_sizes, 0);

            back.m_frame_violation = m_frame_violation;
            back.m_frame_violation_counts_as = m_frame_violation_counts_as;

            return back;
        }

        /// <summary>
        /// Total expected transmissions, including expected frame violations. It can exceed the
        /// number of stored frames.
        /// </summary>
        public ushort m_num_expected;

        /// <summary>
        /// Frame values in the order they were added. Index i matches m_frame_sizes[i].
        /// </summary>
        public ulong[] m_frames = new ulong[0];
        /// <summary>
        /// Bit width of each entry in m_frames.
        /// </summary>
        public byte[] m_frame_sizes = new byte[0];

        /// <summary>
        /// Set by SetExpectedAsFrameViolation and never cleared within this class.
        /// </summary>
        public bool m_frame_violation;
        /// <summary>
        /// Weight of a frame violation. It starts at 1 and is changed only by a non-null argument.
        /// </summary>
        public ushort m_frame_violation_counts_as = 1;
    }
}
