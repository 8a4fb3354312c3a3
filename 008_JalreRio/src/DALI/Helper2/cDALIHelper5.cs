/*
 * Builds and decodes 24-bit feature-command frames for the FT332_ commands of eDALICommand5, and
 * turns them into display text. To send, PreProcessCommand calls CommandMetaCheck, which takes
 * per-command rules from GetCommandMetaInfo, checks the additional data and resolves the address.
 * PreProcessCommand then packs the address and opcode into cPreProcessedData, with a transmit
 * count from GetNumberOfTransmits. To receive, the private GetCommandFromFrame splits a frame into
 * a device address byte, a feature address byte and an opcode, and maps them back to a command;
 * PrintForwardFrame, IsFeatureCommandFrame and PrintBackwardFrameEvaluation all go through it. The
 * GetCommandName overloads and GetFeatureType format names, and reserved frames are tagged in the
 * top byte of additional_data by the two public flag constants.
 */
using System.Collections.Generic;
using System;

namespace JalreRio.DALI.Helper2
{
    public static class cDALIHelper5
    {
        /// <summary>
        /// Top-byte tag for a frame whose address bytes fall outside the decoded forms.
        /// additional_data then holds the whole 24-bit frame unchanged, and GetCommandName reads a
        /// zero top byte as "print all six hex digits".
        /// </summary>
        public const int ADDRESS_RESERVED_COMMAND_FLAG = 0x00000000;

        /// <summary>
        /// Top-byte tag for a reserved opcode under a valid address: additional_data is opcode |
        /// this flag. For example, opcode 0x55 gives 0x04000055, which GetCommandName prints as
        /// feature command reserved 0x55.
        /// </summary>
        public const int NORMAL_FEATURE_RESERVED_COMMAND_FLAG = 0x04000000;

        /// <summary>
        /// Checks a command against its meta info and resolves its address for sending, filling the
        /// ref outputs for PreProcessCommand. Returns false for a null command, a command with no
        /// meta info case, missing or out-of-range additional data, or an address that cannot be
        /// resolved. A null meta_info is allocated by GetCommandMetaInfo.
        /// </summary>
        private static bool CommandMetaCheck(Constants2.cCommandElement5 command, Constants2.cAddressInformation5 standard_address, ref cDALICommand5MetaInfo meta_info, ref int? additional_data, ref ushort? address_data, ref string address_info)
        {
            if (command == null)
            {
                return false;
            }

            // Commands without a case in GetCommandMetaInfo stop here with false, before any
            // output is touched.
            if (!GetCommandMetaInfo(command.m_command, ref meta_info))
            {
                return false;
            }

            // found becomes true only once both command and meta info exist; every later check can
            // only clear it, never set it again.
            bool found = false;
            // The data outputs are cleared once meta info is found. address_info is written only
            // when an address is resolved, so otherwise it keeps the value the caller passed in.
            additional_data = null;
            address_data = null;

            if (command != null && meta_info != null)
            {
                found = true;

                if (meta_info.use_additional_data)
                {
                    if (command.m_additional_data.HasValue)
                    {
                        additional_data = command.m_additional_data;

                        // Bounds are inclusive and are checked only when set.
                        // FT332_SELECT_FEEDBACK allows 0..31, so data 40 fails here, while OPCODE
                        // allows 0..255.
                        if (meta_info.additional_data_min.HasValue &&
                            additional_data < meta_info.additional_data_min)
                        {
                            found = false;
                        }

                        if (meta_info.additional_data_max.HasValue &&
                            additional_data > meta_info.additional_data_max)
                        {
                            found = false;
                        }
                    }
                    else
                    {
                        // A command whose meta info requires additional data but which carries
                        // none is rejected.
                        found = false;
                    }
                }

                if (meta_info.use_address)
                {
                    // Without a standard address nothing is resolved, so an addressed command
                    // fails here even if it carries an address of its own.
                    if (standard_address != null)
                    {
                        Constants2.cAddressInformation5 virtual_address;

                        // A command with no address of its own gets a new address object built
                        // from the standard one. Otherwise a new object is built from the
                        // command's address, and ReplaceIfNeeded is given the standard address to
                        // apply to it.
                        if (command.m_address_info == null)
                        {
                            virtual_address = new Constants2.cAddressInformation5(standard_address);
                        }
                        else
                        {
                            virtual_address = new Constants2.cAddressInformation5(command.m_address_info);
                            virtual_address.ReplaceIfNeeded(standard_address);
                        }

                        // address_info is set before the HasValue check, so the caller gets the
                        // address text even when the address data cannot be computed and the check
                        // fails.
                        address_info = virtual_address.ToString();
                        address_data = Constants2.cAddressInformation5.GetAddressData(virtual_address);
                        // &= keeps any earlier range failure: a bad additional value stays false
                        // even when the address resolves.
                        found &= address_data.HasValue;
                    }
                    else
                    {
                        found = false;
                    }
                }
            }

            return found;
        }
        /// <summary>
        /// Returns 1 by default and 2 when meta info says send twice; an explicit
        /// m_number_of_transmits on the command overrides both. A null command gives 0, and
        /// meta_info may be null, as for bit-pattern frames.
        /// </summary>
        private static ushort GetNumberOfTransmits(Constants2.cCommandElement5 command, cDALICommand5MetaInfo meta_info)
        {
            if (command != null)
            {
                ushort number_of_transmits = 1;

                if (meta_info != null)
                {
                    if (meta_info.use_send_twice)
                    {
                        number_of_transmits = 2;
                    }
                }

                // The explicit count wins even when it is lower, e.g. 1 for a SET command that
                // use_send_twice would otherwise send twice.
                if (command.m_transmit_info != null)
                {
                    if (command.m_transmit_info.m_number_of_transmits.HasValue)
                    {
                        number_of_transmits = command.m_transmit_info.m_number_of_transmits.Value;
                    }
                }

                return number_of_transmits;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Public entry that looks up meta info itself. Bit-pattern test frames have none and get 1
        /// unless overridden; a normal command with no meta info case yields 0 rather than a
        /// default.
        /// </summary>
        public static ushort GetNumberOfTransmits(Constants2.cCommandElement5 command)
        {
            if (command == null)
            {
                return 0;
            }

            // Stays null for test frames, so the private overload skips the send-twice rule for
            // them.
            cDALICommand5MetaInfo meta_info = null;

            if (command.m_is_test_bitpattern_frame)
            {
                // no meta info
            }
            else
            {
                if (!GetCommandMetaInfo(command.m_command, ref meta_info))
                {
                    return 0;
                }
            }

            return GetNumberOfTransmits(command, meta_info);
        }

        /// <summary>
        /// Fills meta_info with one command's encoding rules: whether additional data is used and
        /// its range, whether an address is needed, whether it is sent twice, which DTRs it uses
        /// and, for FT332 commands, feature type 32 and the query flags. A null meta_info is
        /// replaced by a new object. A passed object is reused, so fields a case does not set
        /// (feature_type, is_query, use_yes_no_query_answer) keep their earlier values. Unlisted
        /// commands return false.
        /// </summary>
        public static bool GetCommandMetaInfo(Constants2.eDALICommand5 command, ref cDALICommand5MetaInfo meta_info)
        {
            if (meta_info == null)
            {
                meta_info = new cDALICommand5MetaInfo();
            }

            switch (command)
            {
                // OPCODE is the generic form: the opcode byte itself is the additional data,
                // 0..255, sent to the resolved address.
                case Constants2.eDALICommand5.OPCODE:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0;
                    meta_info.additional_data_max = 255;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    break;

                // Activate and stop take no data and no DTR and are sent once.
                case Constants2.eDALICommand5.FT332_ACTIVATE_FEEDBACK:
                case Constants2.eDALICommand5.FT332_STOP_FEEDBACK:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.feature_type = 32;
                    break;

                // The SET commands read their value from DTR0 and are marked to be sent twice.
                case Constants2.eDALICommand5.FT332_SET_FEEDBACK_TIMING:
                case Constants2.eDALICommand5.FT332_SET_ACTIVE_FEEDBACK_BRIGHTNESS:
                case Constants2.eDALICommand5.FT332_SET_ACTIVE_FEEDBACK_COLOUR:
                case Constants2.eDALICommand5.FT332_SET_INACTIVE_FEEDBACK_BRIGHTNESS:
                case Constants2.eDALICommand5.FT332_SET_INACTIVE_FEEDBACK_COLOUR:
                case Constants2.eDALICommand5.FT332_SET_ACTIVE_FEEDBACK_VOLUME:
                case Constants2.eDALICommand5.FT332_SET_ACTIVE_FEEDBACK_PITCH:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.feature_type = 32;
                    break;

                // Select feedback carries a 5-bit value, 0..31, which PreProcessCommand adds to
                // 0x20 to form the opcode.
                case Constants2.eDALICommand5.FT332_SELECT_FEEDBACK:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0;
                    meta_info.additional_data_max = 31;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.feature_type = 32;
                    break;

                // Queries answered with a data byte rather than yes/no.
                case Constants2.eDALICommand5.FT332_QUERY_FEEDBACK_CAPABILITY:
                case Constants2.eDALICommand5.FT332_QUERY_FEEDBACK_TIMING:
                case Constants2.eDALICommand5.FT332_QUERY_FEEDBACK_COLOUR_CAPABILITY:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.feature_type = 32;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // Queries marked as answered yes/no.
                case Constants2.eDALICommand5.FT332_QUERY_FEEDBACK_ACTIVE:
                case Constants2.eDALICommand5.FT332_QUERY_ACTIVE_FEEDBACK_PITCH:
                case Constants2.eDALICommand5.FT332_QUERY_ACTIVE_FEEDBACK_VOLUME:
                case Constants2.eDALICommand5.FT332_QUERY_INACTIVE_FEEDBACK_COLOUR:
                case Constants2.eDALICommand5.FT332_QUERY_INACTIVE_FEEDBACK_BRIGHTNESS:
                case Constants2.eDALICommand5.FT332_QUERY_ACTIVE_FEEDBACK_COLOUR:
                case Constants2.eDALICommand5.FT332_QUERY_ACTIVE_FEEDBACK_BRIGHTNESS:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.feature_type = 32;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;

                // Used for frames decoded from reserved opcodes or addresses. It needs no address
                // and no data, so CommandMetaCheck accepts it, but PreProcessCommand refuses to
                // encode it.
                case Constants2.eDALICommand5.RESERVED_FEATURE_COMMAND:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    break;

                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Encodes a command into its m_preprocessed_data for sending, using standard_address when
        /// the command needs one. Bit-pattern test frames are taken as they are; other commands
        /// must pass CommandMetaCheck and are packed as a 24-bit frame of 16 address bits over 8
        /// opcode bits. Returns false for null, failed checks and RESERVED_FEATURE_COMMAND, leaving
        /// m_preprocessed_data as it was.
        /// </summary>
        public static bool PreProcessCommand(ref Constants2.cCommandElement5 command, Constants2.cAddressInformation5 standard_address)
        {
            if (command != null)
            {
                bool meta_success = false;

                if (command.m_is_test_bitpattern_frame)
                {
                    // Test frames skip meta info, so the count is 1 unless the command's transmit
                    // info sets it. The raw pattern and its size go out unchanged, marked as a bit
                    // pattern.
                    ushort number_of_transmits = GetNumberOfTransmits(command, null);
                    command.m_preprocessed_data = new Constants2.cPreProcessedData(number_of_transmits, command.m_bitpattern, command.m_bitpattern_size, true, GetCommandName(command), null);
                    meta_success = true;
                }
                else
                {
                    // meta check
                    cDALICommand5MetaInfo meta_info = null;
                    int? additional_data = null;
                    ushort? address_data = null;
                    string address_info = null;

                    if (!CommandMetaCheck(command, standard_address, ref meta_info, ref additional_data, ref address_data, ref address_info))
                    {
                        return false;
                    }

                    ushort number_of_transmits = GetNumberOfTransmits(command, meta_info);

                    // Reserved commands pass the meta check because they need neither data nor
                    // address; they are rejected only here.
                    if (command.m_command == Constants2.eDALICommand5.RESERVED_FEATURE_COMMAND)
                    {
                        return false;
                    }

                    // For the fixed commands, the low byte of the enum value is the opcode; for
                    // commands with additional data, that data is the opcode byte, offset by 0x20
                    // for select feedback.
                    ulong opcode = (ulong)command.m_command;

                    // For example, FT332_SELECT_FEEDBACK with data 5 gives opcode 5 + 0x20 = 0x25,
                    // while OPCODE with data 0x90 uses 0x90 as is.
                    if (meta_info.use_additional_data)
                    {
                        opcode = (ulong)command.m_additional_data;

                        if (command.m_command == Constants2.eDALICommand5.FT332_SELECT_FEEDBACK)
                        {
                            opcode += 0x20;
                        }
                    }
                    else
                    {
                        // ohne addData, nur OpCode verwenden

                        if (!meta_info.use_address)
                        {
                            opcode = 0;
                        }
                    }

                    ulong address = 0;

                    if (!meta_info.use_address)
                    {
                        // unadressed

                        address = ((ulong)command.m_command - 0x01000000ul) >> 8 & 65535ul;
                    }
                    else
                    {
                        // address_data has a value here: for addressed commands, CommandMetaCheck
                        // returns true only when it does.
                        address = (ulong)(address_data.Value);
                    }

                    // Frame = address << 8 | opcode, cut to 24 bits. If GetAddressData returned
                    // 0x03FC, select feedback 5 becomes 0x03FC25, which GetCommandFromFrame
                    // decodes back to short address 1, device level, select feedback with value 5.
                    command.m_preprocessed_data = new Constants2.cPreProcessedData(number_of_transmits, (address << 8 | opcode) & 16777215ul, 24, false, GetCommandName(command), address_info);
                    meta_success = true;
                }

                return meta_success;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Lists the selectable commands in the order Enum.GetValues returns them, sorted by
        /// underlying value. RESERVED_FEATURE_COMMAND is always left out, and OPCODE is left out
        /// unless include_generic_commands is true.
        /// </summary>
        public static List<Constants2.eDALICommand5> GetDALICommandList(bool include_generic_commands)
        {
            List<Constants2.eDALICommand5> retVal = new List<Constants2.eDALICommand5>();
            Array values = Enum.GetValues(typeof(Constants2.eDALICommand5));

            if (values != null)
            {
                for (int i = 0; i < values.GetLength(0); i++)
                {
                    Constants2.eDALICommand5 val = (Constants2.eDALICommand5)values.GetValue(i);
                    bool add_to_list = true;

                    if (val == Constants2.eDALICommand5.RESERVED_FEATURE_COMMAND)
                    {
                        add_to_list = false;
                    }

                    if (!include_generic_commands && val == Constants2.eDALICommand5.OPCODE)
                    {
                        add_to_list = false;
                    }

                    if (add_to_list)
                    {
                        retVal.Add(val);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// True when the low 32 bits decode as a feature command frame; the decoded element is
        /// discarded. Frames with reserved opcodes or undecoded address bytes still count, because
        /// the decoder returns them as RESERVED_FEATURE_COMMAND.
        /// </summary>
        public static bool IsFeatureCommandFrame(ulong frame)
        {
            Constants2.cCommandElement5 ce = null;

            if (GetCommandFromFrame((uint)(frame & 0xFFFFFFFF), ref ce))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Public decoder that wraps the result in a new cCommandElement5. command is left
        /// untouched when it returns false.
        /// </summary>
        public static bool GetCommandFromFrame(uint frame_data, ref Constants2.cCommandElement5 command)
        {
            // Bit 16 is the lowest bit of the device address byte. Frames with it clear are
            // rejected here, before decoding, just as the private decoder would reject them.
            if ((frame_data & (1 << 16)) != 0)
            {
                Constants2.eDALICommand5 ce_command = Constants2.eDALICommand5.RESERVED_FEATURE_COMMAND;
                int? ce_additional_data = null;
                Constants2.cAddressInformation5 ce_address = null;

                if (GetCommandFromFrame(frame_data, ref ce_command, ref ce_additional_data, ref ce_address))
                {
                    command = new Constants2.cCommandElement5(ce_command, ce_additional_data, ce_address);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Splits the low 24 bits into a command, additional data and an address. Returns false for
        /// a clear lowest device bit, block addresses and the rejected feature byte forms; every
        /// other frame returns true, with unknown opcodes or raw address values reported as
        /// RESERVED_FEATURE_COMMAND. Outputs are reset first, so on false they hold the reserved
        /// command, null data and a broadcast device-level address.
        /// </summary>
        private static bool GetCommandFromFrame(uint frame_data, ref Constants2.eDALICommand5 command, ref int? additional_data, ref Constants2.cAddressInformation5 address)
        {
            command = Constants2.eDALICommand5.RESERVED_FEATURE_COMMAND;
            additional_data = null;
            address = new Constants2.cAddressInformation5(Constants2.eDeviceAddressType.BROADCAST, null, Constants2.eFeatureAddressType.FEATURE_DEVICE_LEVEL, null);

            uint frame = frame_data & 0xFFFFFF;
            // Device byte in bits 16..23, feature byte in bits 8..15, opcode in bits 0..7.
            byte device_address_byte = (byte)(frame >> 16 & 0xFF);
            byte feature_address_byte = (byte)(frame >> 8 & 0xFF);
            byte opcode = (byte)(frame & 0xFF);
            Constants2.eDeviceAddressType device_address_type = Constants2.eDeviceAddressType.BROADCAST;
            int? device_address = null;

            // Device byte forms, with the lowest bit set: 0xxxxxx1 is short address 0..63,
            // 10xxxxx1 is group 0..31, 0xFD is broadcast unaddressed, 0xFF is broadcast, and
            // 110xxxx1 is block, which is rejected. For example, 0x85 is group (0x85 >> 1) & 0x1F
            // = 2.
            if ((device_address_byte & 0b_1) != 0)
            {
                if ((device_address_byte & 0b_1000_0000) == 0b_0000_0000)
                {
                    device_address_type = Constants2.eDeviceAddressType.SHORT_ADDRESS;
                    device_address = ((device_address_byte >> 1) & 0b_0011_1111);
                }
                else if ((device_address_byte & 0b_1100_0000) == 0b_1000_0000)
                {
                    device_address_type = Constants2.eDeviceAddressType.GROUP_ADDRESS;
                    device_address = ((device_address_byte >> 1) & 0b_0001_1111);
                }
                else if (device_address_byte == 0b_1111_1101)
                {
                    device_address_type = Constants2.eDeviceAddressType.BROADCAST_UNADDRESSED;
                    device_address = null;
                }
                else if (device_address_byte == 0b_1111_1111)
                {
                    device_address_type = Constants2.eDeviceAddressType.BROADCAST;
                    device_address = null;
                }
                else if ((device_address_byte & 0b_1110_0000) == 0b_1100_0000)
                {
                    // Block address

                    return false;
                }
                else
                {
                    // Bytes reaching here are 111xxxx1 other than 0xFD and 0xFF, e.g. 0xE1. The
                    // raw byte is kept so the frame falls through to the reserved path at the end.
                    device_address_type = Constants2.eDeviceAddressType.VALUE;
                    device_address = device_address_byte;
                }
            }
            else
            {
                return false;
            }

            Constants2.eFeatureAddressType feature_type = Constants2.eFeatureAddressType.FEATURE_DEVICE_LEVEL;
            int? feature_instance = null;

            // Feature byte forms: 0xFE, 0xFF and the 000, 100 and 110 prefixes are rejected. 0xFC
            // is device level, 0xFD is instance broadcast, and the 001, 101 and 011 prefixes carry
            // a 5-bit instance number, group or type; for example, 0x25 is instance number 5 and
            // 0xA3 is instance group 3. The remaining bytes become a raw VALUE.
            if (feature_address_byte == 0b_1111_1110)
            {
                return false;
            }
            else if (feature_address_byte == 0b_1111_1111)
            {
                return false;
            }
            else if ((feature_address_byte & 0b_1110_0000) == 0b_0000_0000)
            {
                return false;
            }
            else if ((feature_address_byte & 0b_1110_0000) == 0b_1000_0000)
            {
                return false;
            }
            else if ((feature_address_byte & 0b_1110_0000) == 0b_1100_0000)
            {
                return false;
            }
            else if (feature_address_byte == 0b_1111_1100)
            {
                feature_type = Constants2.eFeatureAddressType.FEATURE_DEVICE_LEVEL;
                feature_instance = null;
            }
            else if (feature_address_byte == 0b_1111_1101)
            {
                feature_type = Constants2.eFeatureAddressType.FEATURE_INSTANCE_BROADCAST_LEVEL;
                feature_instance = null;
            }
            else if ((feature_address_byte & 0b_1110_0000) == 0b_0010_0000)
            {
                feature_type = Constants2.eFeatureAddressType.FEATURE_INSTANCE_NUMBER_LEVEL;
                feature_instance = (feature_address_byte & 0b_0001_1111);
            }
            else if ((feature_address_byte & 0b_1110_0000) == 0b_1010_0000)
            {
                feature_type = Constants2.eFeatureAddressType.FEATURE_INSTANCE_GROUP_LEVEL;
                feature_instance = (feature_address_byte & 0b_0001_1111);
            }
            else if ((feature_address_byte & 0b_1110_0000) == 0b_0110_0000)
            {
                feature_type = Constants2.eFeatureAddressType.FEATURE_INSTANCE_TYPE_LEVEL;
                feature_instance = (feature_address_byte & 0b_0001_1111);
            }
            else
            {
                // Reached by the 010 prefix and by 111xxxxx bytes below 0xFC.
                feature_type = Constants2.eFeatureAddressType.VALUE;
                feature_instance = feature_address_byte;
            }

            // FT332 Commands? 

            if (device_address_type != Constants2.eDeviceAddressType.VALUE &&
                feature_type != Constants2.eFeatureAddressType.VALUE)
            {
                // Nur FT332 spezifische Commands, also erlaubte Adresstyps

                if (opcode >= 0b_0010_0000 && opcode < 0b_0100_0000)
                {
                    // Opcodes 0x20..0x3F are select feedback with value opcode - 0x20, so 0x2A
                    // gives 10.
                    command = Constants2.eDALICommand5.FT332_SELECT_FEEDBACK;
                    additional_data = opcode - 0b_0010_0000; // 32
                    address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                    return true;
                }

                // Fixed opcodes: 0x10..0x18 are activate, stop and the SET commands, and
                // 0x46..0x4F are the queries.
                switch (opcode)
                {
                    case 0b_0001_0000:
                        {
                            command = Constants2.eDALICommand5.FT332_ACTIVATE_FEEDBACK;
                            additional_data = null;
                            address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                            return true;
                        }
                    case 0b_0001_0001:
                        {
                            command = Constants2.eDALICommand5.FT332_STOP_FEEDBACK;
                            additional_data = null;
                            address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                            return true;
                        }
                    case 0b_0001_0010:
                        {
                            command = Constants2.eDALICommand5.FT332_SET_FEEDBACK_TIMING;
                            additional_data = null;
                            address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                            return true;
                        }
                    case 0b_0001_0011:
                        {
                            command = Constants2.eDALICommand5.FT332_SET_ACTIVE_FEEDBACK_BRIGHTNESS;
                            additional_data = null;
                            address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                            return true;
                        }
                    case 0b_0001_0100:
                        {
                            command = Constants2.eDALICommand5.FT332_SET_ACTIVE_FEEDBACK_COLOUR;
                            additional_data = null;
                            address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                            return true;
                        }
                    case 0b_0001_0101:
                        {
                            command = Constants2.eDALICommand5.FT332_SET_INACTIVE_FEEDBACK_BRIGHTNESS;
                            additional_data = null;
                            address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                            return true;
                        }
                    case 0b_0001_0110:
                        {
                            command = Constants2.eDALICommand5.FT332_SET_INACTIVE_FEEDBACK_COLOUR;
                            additional_data = null;
                            address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                            return true;
                        }
                    case 0b_0001_0111:
                        {
                            command = Constants2.eDALICommand5.FT332_SET_ACTIVE_FEEDBACK_VOLUME;
                            additional_data = null;
                            address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                            return true;
                        }
                    case 0b_0001_1000:
                        {
                            command = Constants2.eDALICommand5.FT332_SET_ACTIVE_FEEDBACK_PITCH;
                            additional_data = null;
                            address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                            return true;
                        }
                    case 0b_0100_1111:
                        {
                            command = Constants2.eDALICommand5.FT332_QUERY_FEEDBACK_CAPABILITY;
                            additional_data = null;
                            address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                            return true;
                        }
                    case 0b_0100_1110:
                        {
                            command = Constants2.eDALICommand5.FT332_QUERY_FEEDBACK_ACTIVE;
                            additional_data = null;
                            address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                            return true;
                        }
                    case 0b_0100_1101:
                        {
                            command = Constants2.eDALICommand5.FT332_QUERY_FEEDBACK_TIMING;
                            additional_data = null;
                            address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                            return true;
                        }
                    case 0b_0100_1100:
                        {
                            command = Constants2.eDALICommand5.FT332_QUERY_ACTIVE_FEEDBACK_BRIGHTNESS;
                            additional_data = null;
                            address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                            return true;
                        }
                    case 0b_0100_1011:
                        {
                            command = Constants2.eDALICommand5.FT332_QUERY_ACTIVE_FEEDBACK_COLOUR;
                            additional_data = null;
                            address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                            return true;
                        }
                    case 0b_0100_1010:
                        {
                            command = Constants2.eDALICommand5.FT332_QUERY_INACTIVE_FEEDBACK_BRIGHTNESS;
                            additional_data = null;
                            address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                            return true;
                        }
                    case 0b_0100_1001:
                        {
                            command = Constants2.eDALICommand5.FT332_QUERY_INACTIVE_FEEDBACK_COLOUR;
                            additional_data = null;
                            address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                            return true;
                        }
                    case 0b_0100_1000:
                        {
                            command = Constants2.eDALICommand5.FT332_QUERY_ACTIVE_FEEDBACK_VOLUME;
                            additional_data = null;
                            address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                            return true;
                        }
                    case 0b_0100_0111:
                        {
                            command = Constants2.eDALICommand5.FT332_QUERY_ACTIVE_FEEDBACK_PITCH;
                            additional_data = null;
                            address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                            return true;
                        }
                    case 0b_0100_0110:
                        {
                            command = Constants2.eDALICommand5.FT332_QUERY_FEEDBACK_COLOUR_CAPABILITY;
                            additional_data = null;
                            address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                            return true;
                        }
                    default:
                        {
                            // Any other opcode under a decodable address is reserved. It is tagged
                            // with NORMAL_FEATURE_RESERVED_COMMAND_FLAG so the opcode alone can be
                            // printed.
                            command = Constants2.eDALICommand5.RESERVED_FEATURE_COMMAND;
                            additional_data = opcode | NORMAL_FEATURE_RESERVED_COMMAND_FLAG;
                            address = new Constants2.cAddressInformation5(device_address_type, device_address, feature_type, feature_instance);
                            return true;
                        }
                }
            }

            // Reached when either address byte decoded to a raw VALUE. The whole 24-bit frame is
            // kept as additional data with a zero top byte, and the address keeps both raw bytes.
            // For example, device byte 0xE1 with feature 0xFC and opcode 0x10 gives data 0xE1FC10,
            // not activate feedback.
            command = Constants2.eDALICommand5.RESERVED_FEATURE_COMMAND;
            additional_data = (int)frame | ADDRESS_RESERVED_COMMAND_FLAG;
            address = new Constants2.cAddressInformation5(Constants2.eDeviceAddressType.VALUE, device_address_byte, Constants2.eFeatureAddressType.VALUE, feature_address_byte);
            return true;
        }

        /// <summary>
        /// Helper for the decode paths. It writes the address text only when address_info is given,
        /// otherwise leaving the caller's value such as "-", and always writes the command name in
        /// the default feature-type mode.
        /// </summary>
        private static void GetCommandName(Constants2.eDALICommand5 dali_command, int? additional_data, Constants2.cAddressInformation5 address_info, ref string address, ref string command)
        {
            if (address_info != null)
            {
                address = address_info.ToString();
            }

            command = GetCommandName(dali_command, additional_data, null);
        }

        /// <summary>
        /// Builds a readable name from the enum name, a suffix for additional data and a
        /// feature-type label. The label's position depends on feature_type_string_mode: 1 to 5
        /// pick a layout, and null or any other value uses the default. A double underscore is
        /// turned into " - " before single underscores become spaces, so it does not end up as two
        /// spaces.
        /// </summary>
        public static string GetCommandName(Constants2.eDALICommand5 dali_command, int? additional_data, int? feature_type_string_mode)
        {
            string command = "";

            if (dali_command == Constants2.eDALICommand5.RESERVED_FEATURE_COMMAND)
            {
                command = dali_command.ToString();
                command = command.Replace("__", " - ");
                command = command.Replace("_", " ");
                command = command.Trim();
            }
            else
            {
                command = dali_command.ToString();
                command = command.Replace("__", " - ");
                command = command.Replace("_", " ");
                command = command.Trim();
            }

            string additional_data_hexstring = "";

            switch (dali_command)
            {
                // Select feedback shows its 0..31 value as instance group via
                // GetValueAndValueBinary; the cast to byte keeps only the low 8 bits.
                case Constants2.eDALICommand5.FT332_SELECT_FEEDBACK:
                    {
                        if (additional_data.HasValue)
                        {
                            additional_data_hexstring = " (instanceGroup = " + cDALIHelper.GetValueAndValueBinary((byte)additional_data.Value) + ")";
                        }
                    }
                    break;
                // The top byte of additional_data says how a reserved frame was decoded: zero for
                // a raw 24-bit frame, NORMAL_FEATURE_RESERVED_COMMAND_FLAG for a reserved opcode
                // under a valid address, and anything else is printed as six hex digits. For
                // example, 0x00E1FC10 prints as reserved 0xE1FC10 and 0x04000055 as feature
                // command reserved 0x55.
                case Constants2.eDALICommand5.RESERVED_FEATURE_COMMAND:
                    if (additional_data.HasValue)
                    {
                        if ((additional_data & 0xff00_0000u) == 0)
                        {
                            // addr etc.
                            additional_data_hexstring = " (address / instance / opcode byte reserved 0x" + (additional_data & 0xff_ffff).Value.ToString("X6") + ")";
                        }
                        else if ((additional_data & 0xff00_0000u) == NORMAL_FEATURE_RESERVED_COMMAND_FLAG)
                        {
                            // normal reserved commands
                            additional_data_hexstring = " (feature command reserved 0x" + (additional_data & 0xff).Value.ToString("X2") + ")";
                        }
                        else
                        {
                            additional_data_hexstring = " (0x" + (additional_data & 0xffffff).Value.ToString("X6") + ")";
                        }
                    }
                    break;
                default:
                    // Data for other commands, such as OPCODE, is shown as one byte in value and
                    // binary form.
                    if (additional_data.HasValue)
                    {
                        additional_data_hexstring = " (data = " + cDALIHelper.GetValueAndValueBinary((byte)additional_data.Value) + ")";
                    }
                    break;
            }

            // Feature type string generation

            string feature_type_label = "";
            string additional_data_hexstring2 = "";
            string additional_data_hexstring3 = "";
            string additional_data_hexstring4 = "";
            string additional_data_hexstring5 = "";
            string additional_data_hexstring6 = "";
            string additional_data_hexstring7 = "";

            // The length check keeps Substring(0, 6) from throwing on short names. FT332 SET
            // FEEDBACK TIMING gives ft = 332 - 300 = 32 and leaves SET FEEDBACK TIMING; names
            // without the prefix, such as OPCODE, get no feature-type text.
            if (command.Length >= 6)
            {
                int? ft = null;

                if (command.Substring(0, 6) == "FT332 ")
                {
                    ft = Convert.ToInt32(command.Substring(2, 3));
                    ft = ft - 300;
                    command = command.Substring(6);
                    command = command.Trim();
                }

                if (ft.HasValue)
                {
                    additional_data_hexstring2 = " (feature type " + ft.ToString() + " / " + GetFeatureType((byte)ft.Value, false) + ")";
                    additional_data_hexstring3 = " (feature type " + ft.ToString() + ")";
                    additional_data_hexstring4 = "Feature Type " + ft.ToString() + " / " + GetFeatureType((byte)ft.Value, false) + " ";
                    additional_data_hexstring5 = "FT" + (ft + 300).ToString() + " / " + GetFeatureType((byte)ft.Value, false) + " ";
                    additional_data_hexstring6 = "Feature Type " + ft.ToString() + " ";
                    additional_data_hexstring7 = "FT" + (ft + 300).ToString() + " ";
                }
            }

            // Taking FT332 SET FEEDBACK TIMING as the name, the default appends " (feature type 32
            // / feedback)" and mode 1 appends " (feature type 32)". Mode 2 prefixes "Feature Type
            // 32 / feedback ", mode 3 "FT332 / feedback ", mode 4 "Feature Type 32 " and mode 5
            // "FT332 ". The data suffix always follows the command name.
            if (feature_type_string_mode == 1)
            {
                command += additional_data_hexstring + additional_data_hexstring3;
            }
            else if (feature_type_string_mode == 2)
            {
                command = additional_data_hexstring4 + command + additional_data_hexstring;
            }
            else if (feature_type_string_mode == 3)
            {
                command = additional_data_hexstring5 + command + additional_data_hexstring;
            }
            else if (feature_type_string_mode == 4)
            {
                command = additional_data_hexstring6 + command + additional_data_hexstring;
            }
            else if (feature_type_string_mode == 5)
            {
                command = additional_data_hexstring7 + command + additional_data_hexstring;
            }
            else
            {
                command += additional_data_hexstring + additional_data_hexstring2;
            }

            return command;
        }

        /// <summary>
        /// Names a feature type number: 32 is feedback and 33..96 are numbered generically. 254 and
        /// 255 mean none and multiple only when as_answer is true, and everything else is unknown.
        /// </summary>
        public static string GetFeatureType(byte data_byte, bool as_answer)
        {
            if ((data_byte >= 32) && (data_byte <= 96))
            {
                if (data_byte == 32)
                {
                    return "feedback";
                }
                else
                {
                    return "feature type " + data_byte.ToString();
                }
            }

            if ((data_byte == 254) && as_answer)
            {
                return "none";
            }

            if ((data_byte == 255) && (as_answer))
            {
                return "multiple";
            }

            return "unknown";
        }

        /// <summary>
        /// Display text for a command element. Bit-pattern test frames print their size and pattern
        /// in hex or binary; other commands print their decoded name in the default mode; a null
        /// command gives an empty string.
        /// </summary>
        public static string GetCommandName(Constants2.cCommandElement5 command, bool exclude_start_bit_when_bitpattern, bool force_hex_print = false)
        {
            string hexstring = "";

            if (command != null)
            {
                if (command.m_is_test_bitpattern_frame)
                {
                    string bit_string = command.m_bitpattern_size.ToString() + " bit";

                    // When a start bit was added and is excluded from display, a 25-bit pattern is
                    // labelled start bit + 24 bit. The same flag is passed on to the pattern
                    // formatter.
                    if (command.m_start_bit_added)
                    {
                        if (exclude_start_bit_when_bitpattern)
                        {
                            bit_string = "start bit + " + (command.m_bitpattern_size - 1).ToString() + " bit";
                        }
                    }

                    // force_hex_print overrides a binary preference; m_print_prefix only adds the
                    // 0x or 0b marker.
                    if ((command.m_print_as_hex) || force_hex_print)
                    {
                        if (command.m_print_prefix)
                        {
                            hexstring = "hexpattern (" + bit_string + "): 0x" + cDALIHelper.GetHexPatternString(command, exclude_start_bit_when_bitpattern);
                        }
                        else
                        {
                            hexstring = "hexpattern (" + bit_string + "): " + cDALIHelper.GetHexPatternString(command, exclude_start_bit_when_bitpattern);
                        }
                    }
                    else
                    {
                        if (command.m_print_prefix)
                        {
                            hexstring = "bitpattern (" + bit_string + "): 0b" + cDALIHelper.GetBitPatternString(command, exclude_start_bit_when_bitpattern);
                        }
                        else
                        {
                            hexstring = "bitpattern (" + bit_string + "): " + cDALIHelper.GetBitPatternString(command, exclude_start_bit_when_bitpattern);
                        }
                    }
                }
                else
                {
                    string address = "-";
                    string text = "-";

                    // Only the command text is used; the address text computed alongside it is
                    // dropped.
                    GetCommandName(command.m_command, command.m_additional_data, command.m_address_info, ref address, ref text);

                    hexstring = text;
                }
            }

            return hexstring;
        }

        /// <summary>
        /// Short form used by PreProcessCommand for the stored name: the start bit is excluded, and
        /// hex is used only when the command asks for it.
        /// </summary>
        public static string GetCommandName(Constants2.cCommandElement5 command)
        {
            return GetCommandName(command, true, false);
        }

        /// <summary>
        /// Decodes a forward frame for display; address and command both stay "-" when decoding
        /// fails.
        /// </summary>
        public static void PrintForwardFrame(uint frame_data, ref string address, ref string command)
        {
            Constants2.eDALICommand5 dali_command = Constants2.eDALICommand5.RESERVED_FEATURE_COMMAND;
            int? additional_data = null;
            Constants2.cAddressInformation5 address_info = null;
            bool success = GetCommandFromFrame(frame_data, ref dali_command, ref additional_data, ref address_info);
            address = "-";
            command = "-";

            if (success)
            {
                GetCommandName(dali_command, additional_data, address_info, ref address, ref command);
            }
        }

        /// <summary>
        /// Backward frames carry one data byte, so only the low 8 bits are shown, as value and
        /// binary, and the address stays "-".
        /// </summary>
        public static void PrintBackwardFrame(uint frame_data, ref string address, ref string command)
        {
            byte opcode = Convert.ToByte(frame_data & 0xFF);
            address = "-";
            command = "-";
            command = cDALIHelper.GetValueAndValueBinary(opcode);
        }

        /// <summary>
        /// Interprets an answer byte using the forward frame sent before it. prev_frame_data is
        /// decoded to find which query was asked, and the byte is split by that query's layout.
        /// Frames that do not decode, or that decode to a command with no case here, leave
        /// evaluation empty.
        /// </summary>
        public static void PrintBackwardFrameEvaluation(uint bf_frame_data, uint prev_frame_data, ref string evaluation)
        {
            byte value_byte = Convert.ToByte(bf_frame_data & 0xFF);
            Constants2.eDALICommand5 command = Constants2.eDALICommand5.RESERVED_FEATURE_COMMAND;
            int? additional_data = null;
            Constants2.cAddressInformation5 address = null;
            bool success = GetCommandFromFrame(prev_frame_data, ref command, ref additional_data, ref address);
            // evaluation is cleared before decoding, so the cases that use += build from an empty
            // string.
            evaluation = "";

            if (success)
            {
                switch (command)
                {
                    // Capability bits 0 to 5, in order: visible, brightness, colour, audible,
                    // volume, pitch. Higher bits are not shown.
                    case Constants2.eDALICommand5.FT332_QUERY_FEEDBACK_CAPABILITY:
                        evaluation += "visible feedback support = " + cDALIHelper.GetYesNoBits(value_byte, 0b_0000_0001) + ", ";
                        evaluation += "feedback brightness support = " + cDALIHelper.GetYesNoBits(value_byte, 0b_0000_0010) + ", ";
                        evaluation += "feedback colour support = " + cDALIHelper.GetYesNoBits(value_byte, 0b_0000_0100) + ", ";
                        evaluation += "audible feedback support = " + cDALIHelper.GetYesNoBits(value_byte, 0b_0000_1000) + ", ";
                        evaluation += "feedback volume support = " + cDALIHelper.GetYesNoBits(value_byte, 0b_0001_0000) + ", ";
                        evaluation += "feedback pitch support = " + cDALIHelper.GetYesNoBits(value_byte, 0b_0010_0000);
                        break;
                    case Constants2.eDALICommand5.FT332_QUERY_FEEDBACK_ACTIVE:
                        evaluation = "active = " + cDALIHelper.GetYes(value_byte);
                        break;
                    case Constants2.eDALICommand5.FT332_QUERY_FEEDBACK_TIMING:
                        // Bits 0..2, 3..5 and 6..7 each pick one text from their own table. For
                        // example, 0xD1 (11 010 001) gives endless, 1,4s to 1,6s and 24 % to 25 %
                        // (2/8).
                        int repetitions = ((value_byte >> 0) & 0b_0000_0111);
                        int duration = ((value_byte >> 3) & 0b_0000_0111);
                        int interval = ((value_byte >> 6) & 0b_000011);
                        string repetitions_str = "";
                        string duration_str = "";
                        string interval_str = "";

                        switch (repetitions)
                        {
                            case 0:
                                repetitions_str = "12 % to 13 % (1/8)";
                                break;
                            case 1:
                                repetitions_str = "24 % to 25 % (2/8)";
                                break;
                            case 2:
                                repetitions_str = "36 % to 39 % (3/8)";
                                break;
                            case 3:
                                repetitions_str = "48 % to 53 % (4/8)";
                                break;
                            case 4:
                                repetitions_str = "59 % to 66 % (5/8)";
                                break;
                            case 5:
                                repetitions_str = "71 % to 79 % (6/8)";
                                break;
                            case 6:
                                repetitions_str = "83 % to 92 % (7/8)";
                                break;
                            case 7:
                                repetitions_str = "100 % (8/8)";
                                break;
                            default:
                                repetitions_str = "invalid";
                                break;
                        }

                        switch (duration)
                        {
                            case 0:
                                duration_str = "0,4s to 0,6s";
                                break;
                            case 1:
                                duration_str = "0,9s to 1,1s";
                                break;
                            case 2:
                                duration_str = "1,4s to 1,6s";
                                break;
                            case 3:
                                duration_str = "1,9s to 2,1s";
                                break;
                            case 4:
                                duration_str = "2,3s to 2,7s";
                                break;
                            case 5:
                                duration_str = "2,8s to 3,2s";
                                break;
                            case 6:
                                duration_str = "3,3s to 3,7s";
                                break;
                            case 7:
                                duration_str = "3,8s to 4,2s";
                                break;
                            default:
                                duration_str = "invalid";
                                break;
                        }

                        switch (interval)
                        {
                            case 0:
                                interval_str = "one cycle";
                                break;
                            case 1:
                                interval_str = "two cycles";
                                break;
                            case 2:
                                interval_str = "three cycles";
                                break;
                            case 3:
                                interval_str = "endless";
                                break;
                            default:
                                interval_str = "invalid";
                                break;
                        }

                        // Output order is interval, duration, then the bits 0..2 text, which is
                        // the reverse of the bit order.
                        evaluation = "feedback timing = " + interval_str + ", " + duration_str + ", " + repetitions_str;
                        break;
                    // Value queries show the raw byte via GetValueAndValueBinary, with no scaling.
                    case Constants2.eDALICommand5.FT332_QUERY_ACTIVE_FEEDBACK_BRIGHTNESS:
                        evaluation = "active feedback brightness = " + cDALIHelper.GetValueAndValueBinary(value_byte);
                        break;
                    case Constants2.eDALICommand5.FT332_QUERY_ACTIVE_FEEDBACK_COLOUR:
                        evaluation = "active feedback colour = " + cDALIHelper.GetValueAndValueBinary(value_byte);
                        break;
                    case Constants2.eDALICommand5.FT332_QUERY_INACTIVE_FEEDBACK_BRIGHTNESS:
                        evaluation = "inactive feedback brightness = " + cDALIHelper.GetValueAndValueBinary(value_byte);
                        break;
                    case Constants2.eDALICommand5.FT332_QUERY_INACTIVE_FEEDBACK_COLOUR:
                        evaluation = "inactive feedback colour = " + cDALIHelper.GetValueAndValueBinary(value_byte);
                        break;
                    case Constants2.eDALICommand5.FT332_QUERY_ACTIVE_FEEDBACK_VOLUME:
                        evaluation = "feedback volume = " + cDALIHelper.GetValueAndValueBinary(value_byte);
                        break;
                    case Constants2.eDALICommand5.FT332_QUERY_ACTIVE_FEEDBACK_PITCH:
                        evaluation = "feedback pitch = " + cDALIHelper.GetValueAndValueBinary(value_byte);
                        break;
                    case Constants2.eDALICommand5.FT332_QUERY_FEEDBACK_COLOUR_CAPABILITY:
                        // Bits 0 to 2 flag R, G and B, bit 3 selects 2-bit over 1-bit resolution,
                        // and bit 4 flags mixing; higher bits are ignored.
                        evaluation += "R present = " + cDALIHelper.GetYesNoBits(value_byte, 0b_0000_0001) + ", ";
                        evaluation += "G present = " + cDALIHelper.GetYesNoBits(value_byte, 0b_0000_0010) + ", ";
                        evaluation += "B present = " + cDALIHelper.GetYesNoBits(value_byte, 0b_0000_0100) + ", ";

                        if ((value_byte & 0b_0000_1000) != 0)
                        {
                            evaluation += "RGB resolution = 2-bit, ";
                        }
                        else
                        {
                            evaluation += "RGB resolution = 1-bit, ";
                        }

                        evaluation += "RGB mixing = " + cDALIHelper.GetYesNoBits(value_byte, 0b_0001_0000);
                        break;
                    default:
                        break;
                }
            }
        }
    }
}
