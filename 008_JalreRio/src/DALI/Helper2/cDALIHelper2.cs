/*
 * Converts between DALI command objects and 16-bit forward frames, and renders commands and
 * answers as text. PreProcessCommand gets a profile from GetCommandMetaInfo, validates data and
 * address in CommandMetaCheck, and packs the address byte and opcode byte into m_preprocessed_data
 * together with a transmit count. GetCommandFromFrame reverses this and returns unknown frames as
 * RESERVED_COMMAND tagged with one of the three flag constants. Both directions rely on the
 * numeric layout of eDALICommand2: numbered families are contiguous, and device-type values are
 * ((device type + 1) << 28) plus the opcode's offset from 0xE0. A backward frame is evaluated only
 * against the forward frame that preceded it.
 */
using System;
using System.Collections.Generic;
using SupportLibrary.Enum;
using JalreRio.DALI.Constants2;

namespace JalreRio.DALI.Helper2
{
    /// <summary>
    /// Every member is static and the only fields are constants. Each method depends only on its
    /// arguments and these values, so nothing carries over from one call to the next except what
    /// callers pass back in through ref parameters.
    /// </summary>
    public static class cDALIHelper2
    {

        /// <summary>
        /// Top-byte tag put into additional_data of a RESERVED_COMMAND when the address byte fits
        /// no known form (address type VALUE). Because the tag is zero, the stored value is just
        /// the raw 16-bit frame: frame 0xD012 is kept as 0x0000D012, and GetCommandName prints it
        /// as "address / opcode byte reserved 0xD012".
        /// </summary>
        public const int ADDRESS_RESERVED_COMMAND_FLAG = 0x00000000;

        /// <summary>
        /// Top-byte tag for frames in the special command range 0xA0..0xCB that match no known
        /// special command. It is ORed with the whole 16-bit frame, so 0xA1 with data 0x05 becomes
        /// 0x0100A105. PreProcessCommand also subtracts this value from the enum values of
        /// unaddressed commands to recover their address byte.
        /// </summary>
        public const int SPECIAL_RESERVED_COMMAND_FLAG = 0x01000000;

        /// <summary>
        /// Top-byte tag for addressed frames whose opcode is unknown, or whose device-type opcode
        /// has no enum member. Only the opcode byte is kept: opcode 0x0D becomes 0x0200000D and
        /// prints as "command reserved 0x0D". GetCommandName adds a DT prefix when this tag is
        /// paired with an opcode in 0xE0..0xFE.
        /// </summary>
        public const int NORMAL_RESERVED_COMMAND_FLAG = 0x02000000;

        public const byte DALI_OFF = 0; // illegal level, used internally
        public const byte DALI_MIN_LEVEL = 1;
        /// <summary>
        /// Usable dim levels run from DALI_MIN_LEVEL up to this value, which leaves 255 free for
        /// DALI_MASK and DALI_YES.
        /// </summary>
        public const byte DALI_MAX_LEVEL = 254;
        /// <summary>
        /// PrintBackwardFrameEvaluation reports an answer equal to this value as invalid for
        /// physical minimum, max level and min level, and does the same for an answer of 0.
        /// </summary>
        public const byte DALI_MASK = 255;
        /// <summary>
        /// PrintBackwardFrameEvaluation prints a QUERY ACTUAL LEVEL answer equal to this value as
        /// "actual level = unknown".
        /// </summary>
        public const byte DALI_YES = 255; // illegal level, used internally

        /// <summary>
        /// The default actual level equals DALI_MAX_LEVEL.
        /// </summary>
        public const byte DALI_DEFAULT_ACTUAL_DIM_LEVEL = 254;

        /// <summary>
        /// Power-on level settings accept the whole byte 0..255, unlike min and max level, which
        /// stay within 1..254. The evaluation of a power-on answer accordingly marks no value
        /// invalid.
        /// </summary>
        public const byte DALI_MIN_POWER_ON_LEVEL = 0;
        public const byte DALI_MAX_POWER_ON_LEVEL = 255;
        public const byte DALI_DEFAULT_POWER_ON_LEVEL = 254;

        /// <summary>
        /// System failure level uses the same full 0..255 byte range as power-on level, and its
        /// default is also 254.
        /// </summary>
        public const byte DALI_MIN_SYSTEM_FAILURE_LEVEL = 0;
        public const byte DALI_MAX_SYSTEM_FAILURE_LEVEL = 255;
        public const byte DALI_DEFAULT_SYSTEM_FAILURE_LEVEL = 254;

        /// <summary>
        /// Bounds for the min level setting keep it inside the usable 1..254 range, and the default
        /// sits at the bottom.
        /// </summary>
        public const byte DALI_MIN_MIN_LEVEL = 1;
        public const byte DALI_MAX_MIN_LEVEL = 254;
        public const byte DALI_DEFAULT_MIN_LEVEL = 1;

        /// <summary>
        /// Bounds for the max level setting. With defaults of 1 for min and 254 for max, the
        /// default configuration spans the whole usable range.
        /// </summary>
        public const byte DALI_MIN_MAX_LEVEL = 1;
        public const byte DALI_MAX_MAX_LEVEL = 254;
        public const byte DALI_DEFAULT_MAX_LEVEL = 254;

        /// <summary>
        /// GetFadeRate turns the low nibble 1..15 into steps per second and 0 into "not
        /// applicable". The default 7 therefore renders as "44.7 steps/s".
        /// </summary>
        public const byte DALI_MIN_FADE_RATE = 1;
        public const byte DALI_MAX_FADE_RATE = 15;
        public const byte DALI_DEFAULT_FADE_RATE = 7;

        /// <summary>
        /// GetFadeTime turns the high nibble 0..15 into seconds. The default 0 renders as "no
        /// fade".
        /// </summary>
        public const byte DALI_MIN_FADE_TIME = 0;
        public const byte DALI_MAX_FADE_TIME = 15;
        public const byte DALI_DEFAULT_FADE_TIME = 0;

        /// <summary>
        /// GetDeviceType names types 0..8 and treats 0xFE and 0xFF specially, so 255 lies above
        /// this range.
        /// </summary>
        public const byte DALI_MIN_DEVICE_TYPE = 0;
        public const byte DALI_MAX_DEVICE_TYPE = 254;

        /// <summary>
        /// The default scene level equals DALI_MASK.
        /// </summary>
        public const byte DALI_DEFAULT_SCENE_LEVEL = 255;

        /// <summary>
        /// The physical minimum default equals DALI_MIN_LEVEL. An extended fade time of 0 renders
        /// through GetExtendedFadeTime as "0 ms", because multiplier 0 scales any base to zero.
        /// </summary>
        public const byte DALI_PHYSICAL_MIN_LEVEL = 1;
        public const byte DALI_DEFAULT_OPERATING_MODE = 0;
        public const byte DALI_DEFAULT_EXTENDED_FADE_TIME = 0;

        /// <summary>
        /// Validates a command against its profile and extracts what PreProcessCommand needs to
        /// encode it. It returns true only when the command is known, its additional data is
        /// present and inside the profile's inclusive bounds (if the profile uses data), and an
        /// address byte could be derived (if the profile uses an address). A false result can still
        /// leave meta_info, additional_data, address_data and address_info partly filled, so
        /// callers must not rely on them after a failure.
        /// </summary>
        private static bool CommandMetaCheck(cCommandElement2 command, cAddressInformation2 standard_address, ref cDALICommand2MetaInfo meta_info, ref int? additional_data, ref byte? address_data, ref string address_info)
        {
            // A null command fails before GetCommandMetaInfo runs, so meta_info keeps whatever the
            // caller passed in, which is null when PreProcessCommand calls.
            if (command == null)
            {
                return false;
            }

            // GetCommandMetaInfo allocates meta_info when it is null, so meta_info is never null
            // after this call. For a command missing from its table it returns false, and the
            // object holds no values for this command.
            if (!GetCommandMetaInfo(command.m_command, ref meta_info))
            {
                return false;
            }

            // check starts false and only turns true inside the block below. Each later rule can
            // only clear it, so one failing rule is enough to reject the command.
            bool check = false;

            // Both outputs are cleared so that a command without data or without address returns
            // null for them rather than the caller's old values. address_info is not cleared; it
            // keeps the caller's value unless the address branch runs.
            additional_data = null;
            address_data = null;

            if (command != null && meta_info != null)
            {
                check = true;
                // Commands whose profile uses data must carry m_additional_data; these include
                // DAPC, DTR0..DTR2, INITIALISE, the search address bytes and OPCODE. Every such
                // profile in GetCommandMetaInfo uses the bounds 0 and 255, so a DAPC level of 256
                // fails the maximum test and -1 fails the minimum test.
                if (meta_info.use_additional_data)
                {
                    if (command.m_additional_data.HasValue)
                    {
                        additional_data = command.m_additional_data;

                        if (meta_info.additional_data_min.HasValue)
                        {
                            // Both bounds are inclusive, so a value equal to additional_data_min
                            // passes. A failing bound only clears check and execution continues,
                            // so the address outputs below are still computed for a rejected
                            // command.
                            if (additional_data < meta_info.additional_data_min && additional_data.HasValue && meta_info.additional_data_min.HasValue)
                            {
                                check = false;
                            }
                        }

                        if (meta_info.additional_data_max.HasValue)
                        {
                            // Same inclusive rule for the upper bound: with the maximum of 255
                            // used by every data profile, 255 passes and 256 fails.
                            if (additional_data > meta_info.additional_data_max && additional_data.HasValue && meta_info.additional_data_max.HasValue)
                            {
                                check = false;
                            }
                        }
                    }
                    else
                    {
                        // A data command that carries no data is rejected, even though the address
                        // part below may still succeed and fill address_info.
                        check = false;
                    }
                }

                // Addressed commands need standard_address even when the command carries its own
                // m_address_info, because the command's own address is always merged with the
                // standard one. If standard_address is null the command fails regardless.
                if (meta_info.use_address)
                {
                    // Only when a standard address exists does address resolution run at all.
                    if (standard_address != null)
                    {
                        cAddressInformation2 address_info_used = null;
                        // A command without an address of its own is sent to a new
                        // cAddressInformation2 built from standard_address.
                        if (command.m_address_info == null)
                        {
                            address_info_used = new cAddressInformation2(standard_address);
                        }
                        else
                        {
                            // A command with its own address gets a new cAddressInformation2 built
                            // from that address, and ReplaceIfNeeded receives the standard
                            // address. The call acts on this new instance, not on the instance the
                            // command holds.
                            address_info_used = new cAddressInformation2(command.m_address_info);
                            address_info_used.ReplaceIfNeeded(standard_address);
                        }
                        // The display string is captured before GetAddressData runs. address_info
                        // is therefore set even when no address byte can be derived and the method
                        // returns false.
                        address_info = address_info_used.ToString();
                        // selectorbit_set comes from the profile; among addressed commands only
                        // DAPC has it false. GetAddressData receives the flag. In
                        // GetCommandFromFrame, bit 0 of the address byte clear means DAPC and set
                        // means a command opcode follows.
                        address_data = cAddressInformation2.GetAddressData(address_info_used, meta_info.selectorbit_set);
                        // &= keeps an earlier data failure: a valid address cannot turn check back
                        // to true, while a null address_data rejects an otherwise valid command.
                        check &= address_data.HasValue;
                    }
                    else
                    {
                        // An addressed command with no standard_address is rejected, and
                        // address_info stays as the caller passed it.
                        check = false;
                    }
                }

            }
            return check;
        }

        /// <summary>
        /// Decides how many times the encoded frame is sent. Profiles with use_send_twice give 2
        /// and all others give 1; an explicit m_number_of_transmits on the command's transmit info
        /// replaces either value. meta_info may be null, as it is for test bit-pattern frames, and
        /// those start from 1.
        /// </summary>
        private static ushort GetNumberOfTransmits(cCommandElement2 command, cDALICommand2MetaInfo meta_info)
        {
            if (command != null)
            {
                // Traced examples: RESET with no transmit info gives 2; QUERY_STATUS gives 1; a
                // bit-pattern frame with meta_info null gives 1; RESET with m_number_of_transmits
                // set to 5 gives 5.
                ushort number_of_transmits = 1;
                if (meta_info != null && meta_info.use_send_twice)
                {
                    number_of_transmits = 2;
                }

                // The explicit value has no limits applied, so it can lower a send-twice command
                // to 1 or even to 0.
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
                // A null command yields 0 rather than the default of 1.
                return 0;
            }
        }

        /// <summary>
        /// Public entry that resolves the profile itself before counting. Bit-pattern frames skip
        /// the lookup and keep meta_info null, so they count 1 unless overridden. A command missing
        /// from GetCommandMetaInfo returns 0, the same answer as a null command, so callers cannot
        /// tell these two cases apart from the result.
        /// </summary>
        public static ushort GetNumberOfTransmits(cCommandElement2 command)
        {
            if (command == null)
            {
                return 0;
            }

            cDALICommand2MetaInfo meta_info = null;
            // Test frames have no command profile, so they must not reach the lookup, which would
            // fail for them.
            if (!command.m_is_test_bitpattern_frame)
            {
                if (!GetCommandMetaInfo(command.m_command, ref meta_info))
                {
                    return 0;
                }
            }

            // The private overload applies the send-twice rule and the explicit override.
            return GetNumberOfTransmits(command, meta_info);
        }

        /// <summary>
        /// Fills meta_info with the encoding profile of one command and returns false for commands
        /// it does not list. The profile decides whether data and address are needed, how often the
        /// frame is sent, which DTRs the command reads and which device type it belongs to. Every
        /// listed case assigns those fields. is_query and use_yes_no_query_answer, however, are
        /// assigned only in query cases, so a reused object keeps their earlier values for other
        /// commands.
        /// </summary>
        public static bool GetCommandMetaInfo(eDALICommand2 command, ref cDALICommand2MetaInfo meta_info)
        {
            // The caller may pass null. The new object is handed back through ref even when the
            // command is unknown and false is returned.
            if (meta_info == null)
            {
                meta_info = new cDALICommand2MetaInfo();
            }

            // Cases are grouped by identical profiles; moving a member between groups changes how
            // PreProcessCommand encodes it and how often it is sent.
            switch (command)
            {
                // Level commands without data: addressed with the selector bit set, sent once, and
                // reading no DTR. PreProcessCommand encodes them as the address byte followed by
                // the opcode taken from the enum value.
                case eDALICommand2.OFF:
                case eDALICommand2.UP:
                case eDALICommand2.DOWN:
                case eDALICommand2.STEP_UP:
                case eDALICommand2.STEP_DOWN:
                case eDALICommand2.RECALL_MAX_LEVEL:
                case eDALICommand2.RECALL_MIN_LEVEL:
                case eDALICommand2.STEP_DOWN_AND_OFF:
                case eDALICommand2.ON_AND_STEP_UP:
                case eDALICommand2.ENABLE_DAPC_SEQUENCE:
                case eDALICommand2.GO_TO_LAST_ACTIVE_LEVEL:
                case eDALICommand2.CONTINUOUS_UP:
                case eDALICommand2.CONTINUOUS_DOWN:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // Scene recall shares the profile of the level commands above. GetCommandFromFrame
                // maps opcodes 0x10..0x1F onto these 16 members by offset, so they must stay
                // contiguous in the enum.
                case eDALICommand2.GO_TO_SCENE_0:
                case eDALICommand2.GO_TO_SCENE_1:
                case eDALICommand2.GO_TO_SCENE_2:
                case eDALICommand2.GO_TO_SCENE_3:
                case eDALICommand2.GO_TO_SCENE_4:
                case eDALICommand2.GO_TO_SCENE_5:
                case eDALICommand2.GO_TO_SCENE_6:
                case eDALICommand2.GO_TO_SCENE_7:
                case eDALICommand2.GO_TO_SCENE_8:
                case eDALICommand2.GO_TO_SCENE_9:
                case eDALICommand2.GO_TO_SCENE_10:
                case eDALICommand2.GO_TO_SCENE_11:
                case eDALICommand2.GO_TO_SCENE_12:
                case eDALICommand2.GO_TO_SCENE_13:
                case eDALICommand2.GO_TO_SCENE_14:
                case eDALICommand2.GO_TO_SCENE_15:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // These are the first profiles with use_send_twice, so GetNumberOfTransmits gives
                // them 2 unless the command overrides it.
                case eDALICommand2.RESET:
                case eDALICommand2.STORE_ACTUAL_LEVEL_IN_DTR0:
                case eDALICommand2.SAVE_PERSISTENT_VARIABLES:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // SET_OPERATING_MODE is sent twice and flagged as reading DTR0. The flag is only
                // recorded; PreProcessCommand encodes just the address and opcode, so the mode
                // value must reach DTR0 through a separate DTR0 command element.
                case eDALICommand2.SET_OPERATING_MODE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // RESET_MEMORY_BANK and IDENTIFY_DEVICE are sent twice but are listed as reading
                // no DTR.
                case eDALICommand2.RESET_MEMORY_BANK:
                case eDALICommand2.IDENTIFY_DEVICE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // These setters take their value from DTR0, not from m_additional_data. Setting
                // max level to 200, for example, takes a DTR0 element with data 200 followed by a
                // SET_MAX_LEVEL element. The latter encodes to just the address byte plus opcode
                // and is sent twice.
                case eDALICommand2.SET_MAX_LEVEL:
                case eDALICommand2.SET_MIN_LEVEL:
                case eDALICommand2.SET_SYSTEM_FAILURE_LEVEL:
                case eDALICommand2.SET_POWER_ON_LEVEL:
                case eDALICommand2.SET_FADE_TIME:
                case eDALICommand2.SET_FADE_RATE:
                case eDALICommand2.SET_EXTENDED_FADE_TIME:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // SET_SCENE_n also stores the DTR0 value and is sent twice. GetCommandFromFrame
                // reaches these 16 members by offset from opcode 0x40.
                case eDALICommand2.SET_SCENE_0:
                case eDALICommand2.SET_SCENE_1:
                case eDALICommand2.SET_SCENE_2:
                case eDALICommand2.SET_SCENE_3:
                case eDALICommand2.SET_SCENE_4:
                case eDALICommand2.SET_SCENE_5:
                case eDALICommand2.SET_SCENE_6:
                case eDALICommand2.SET_SCENE_7:
                case eDALICommand2.SET_SCENE_8:
                case eDALICommand2.SET_SCENE_9:
                case eDALICommand2.SET_SCENE_10:
                case eDALICommand2.SET_SCENE_11:
                case eDALICommand2.SET_SCENE_12:
                case eDALICommand2.SET_SCENE_13:
                case eDALICommand2.SET_SCENE_14:
                case eDALICommand2.SET_SCENE_15:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // Scene removal is sent twice and reads no DTR. Opcodes 0x50..0x5F decode to these
                // members by offset.
                case eDALICommand2.REMOVE_FROM_SCENE_0:
                case eDALICommand2.REMOVE_FROM_SCENE_1:
                case eDALICommand2.REMOVE_FROM_SCENE_2:
                case eDALICommand2.REMOVE_FROM_SCENE_3:
                case eDALICommand2.REMOVE_FROM_SCENE_4:
                case eDALICommand2.REMOVE_FROM_SCENE_5:
                case eDALICommand2.REMOVE_FROM_SCENE_6:
                case eDALICommand2.REMOVE_FROM_SCENE_7:
                case eDALICommand2.REMOVE_FROM_SCENE_8:
                case eDALICommand2.REMOVE_FROM_SCENE_9:
                case eDALICommand2.REMOVE_FROM_SCENE_10:
                case eDALICommand2.REMOVE_FROM_SCENE_11:
                case eDALICommand2.REMOVE_FROM_SCENE_12:
                case eDALICommand2.REMOVE_FROM_SCENE_13:
                case eDALICommand2.REMOVE_FROM_SCENE_14:
                case eDALICommand2.REMOVE_FROM_SCENE_15:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // Group membership changes are sent twice. Opcodes 0x60..0x6F decode to
                // ADD_TO_GROUP_0..15 by offset.
                case eDALICommand2.ADD_TO_GROUP_0:
                case eDALICommand2.ADD_TO_GROUP_1:
                case eDALICommand2.ADD_TO_GROUP_2:
                case eDALICommand2.ADD_TO_GROUP_3:
                case eDALICommand2.ADD_TO_GROUP_4:
                case eDALICommand2.ADD_TO_GROUP_5:
                case eDALICommand2.ADD_TO_GROUP_6:
                case eDALICommand2.ADD_TO_GROUP_7:
                case eDALICommand2.ADD_TO_GROUP_8:
                case eDALICommand2.ADD_TO_GROUP_9:
                case eDALICommand2.ADD_TO_GROUP_10:
                case eDALICommand2.ADD_TO_GROUP_11:
                case eDALICommand2.ADD_TO_GROUP_12:
                case eDALICommand2.ADD_TO_GROUP_13:
                case eDALICommand2.ADD_TO_GROUP_14:
                case eDALICommand2.ADD_TO_GROUP_15:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // Opcodes 0x70..0x7F decode to these members by offset; same profile as adding to
                // a group.
                case eDALICommand2.REMOVE_FROM_GROUP_0:
                case eDALICommand2.REMOVE_FROM_GROUP_1:
                case eDALICommand2.REMOVE_FROM_GROUP_2:
                case eDALICommand2.REMOVE_FROM_GROUP_3:
                case eDALICommand2.REMOVE_FROM_GROUP_4:
                case eDALICommand2.REMOVE_FROM_GROUP_5:
                case eDALICommand2.REMOVE_FROM_GROUP_6:
                case eDALICommand2.REMOVE_FROM_GROUP_7:
                case eDALICommand2.REMOVE_FROM_GROUP_8:
                case eDALICommand2.REMOVE_FROM_GROUP_9:
                case eDALICommand2.REMOVE_FROM_GROUP_10:
                case eDALICommand2.REMOVE_FROM_GROUP_11:
                case eDALICommand2.REMOVE_FROM_GROUP_12:
                case eDALICommand2.REMOVE_FROM_GROUP_13:
                case eDALICommand2.REMOVE_FROM_GROUP_14:
                case eDALICommand2.REMOVE_FROM_GROUP_15:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // SET_SHORT_ADDRESS takes the new address from DTR0 and is sent twice.
                case eDALICommand2.SET_SHORT_ADDRESS:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // ENABLE_WRITE_MEMORY is sent twice and reads no DTR.
                case eDALICommand2.ENABLE_WRITE_MEMORY:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // First query profile. is_query is set, and use_yes_no_query_answer is false
                // because the answer is a status bit field, which PrintBackwardFrameEvaluation
                // splits into eight flags.
                case eDALICommand2.QUERY_STATUS:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // Queries answered with yes or no, so use_yes_no_query_answer is true.
                // PrintBackwardFrameEvaluation renders these answers through cDALIHelper.GetYes.
                case eDALICommand2.QUERY_CONTROL_GEAR_PRESENT:
                case eDALICommand2.QUERY_LAMP_FAILURE:
                case eDALICommand2.QUERY_LAMP_POWER_ON:
                case eDALICommand2.QUERY_LIMIT_ERROR:
                case eDALICommand2.QUERY_RESET_STATE:
                case eDALICommand2.QUERY_MISSING_SHORT_ADDRESS:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;

                // Queries answered with a value byte: version, DTR0 content, device type and
                // physical minimum.
                case eDALICommand2.QUERY_VERSION_NUMBER:
                case eDALICommand2.QUERY_CONTENT_DTR0:
                case eDALICommand2.QUERY_DEVICE_TYPE:
                case eDALICommand2.QUERY_PHYSICAL_MINIMUM:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // QUERY_POWER_FAILURE is a yes/no query like the group above, kept as a case of
                // its own.
                case eDALICommand2.QUERY_POWER_FAILURE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;

                // Value queries for DTR1, DTR2, operating mode, light source type and stored
                // levels. The QUERY_FADE_TIME_FADE_RATE answer holds two nibbles, decoded by
                // GetFadeTime and GetFadeRate.
                case eDALICommand2.QUERY_CONTENT_DTR1:
                case eDALICommand2.QUERY_CONTENT_DTR2:
                case eDALICommand2.QUERY_OPERATING_MODE:
                case eDALICommand2.QUERY_LIGHT_SOURCE_TYPE:
                case eDALICommand2.QUERY_ACTUAL_LEVEL:
                case eDALICommand2.QUERY_MAX_LEVEL:
                case eDALICommand2.QUERY_MIN_LEVEL:
                case eDALICommand2.QUERY_POWER_ON_LEVEL:
                case eDALICommand2.QUERY_SYSTEM_FAILURE_LEVEL:
                case eDALICommand2.QUERY_FADE_TIME_FADE_RATE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // Yes/no query for manufacturer specific mode.
                case eDALICommand2.QUERY_MANUFACTURER_SPECIFIC_MODE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;

                // Value queries. The extended fade time answer is decoded by GetExtendedFadeTime.
                case eDALICommand2.QUERY_NEXT_DEVICE_TYPE:
                case eDALICommand2.QUERY_EXTENDED_FADE_TIME:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // Yes/no query for control gear failure.
                case eDALICommand2.QUERY_CONTROL_GEAR_FAILURE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;

                // Scene level queries answer with a level. Opcodes 0xB0..0xBF decode to these
                // members by offset, and the evaluation recovers the scene index in the same way.
                case eDALICommand2.QUERY_SCENE_LEVEL_0:
                case eDALICommand2.QUERY_SCENE_LEVEL_1:
                case eDALICommand2.QUERY_SCENE_LEVEL_2:
                case eDALICommand2.QUERY_SCENE_LEVEL_3:
                case eDALICommand2.QUERY_SCENE_LEVEL_4:
                case eDALICommand2.QUERY_SCENE_LEVEL_5:
                case eDALICommand2.QUERY_SCENE_LEVEL_6:
                case eDALICommand2.QUERY_SCENE_LEVEL_7:
                case eDALICommand2.QUERY_SCENE_LEVEL_8:
                case eDALICommand2.QUERY_SCENE_LEVEL_9:
                case eDALICommand2.QUERY_SCENE_LEVEL_10:
                case eDALICommand2.QUERY_SCENE_LEVEL_11:
                case eDALICommand2.QUERY_SCENE_LEVEL_12:
                case eDALICommand2.QUERY_SCENE_LEVEL_13:
                case eDALICommand2.QUERY_SCENE_LEVEL_14:
                case eDALICommand2.QUERY_SCENE_LEVEL_15:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // Group mask and random address queries answer with a value byte. The two group
                // answers are split bit by bit in PrintBackwardFrameEvaluation.
                case eDALICommand2.QUERY_GROUPS_0_7:
                case eDALICommand2.QUERY_GROUPS_8_15:
                case eDALICommand2.QUERY_RANDOM_ADDRESS_H:
                case eDALICommand2.QUERY_RANDOM_ADDRESS_M:
                case eDALICommand2.QUERY_RANDOM_ADDRESS_L:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // READ_MEMORY_LOCATION is the only standard addressed query that reads both DTR0
                // and DTR1; it answers with a value byte.
                case eDALICommand2.READ_MEMORY_LOCATION:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = true;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // Application extended commands are flagged with use_enable_device_type but carry
                // no device_type. PreProcessCommand therefore applies no device-type offset and
                // takes the opcode from the enum value itself. GetCommandFromFrame produces these
                // members for opcodes 0xE0..0xFE when no device type between 0 and 8 is given.
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_0:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_1:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_2:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_3:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_4:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_5:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_6:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_7:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_8:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_9:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_10:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_11:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_12:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_13:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_14:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_15:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_16:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_17:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_18:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_19:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_20:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_21:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_22:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_23:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_24:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_25:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_26:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_27:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_28:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_29:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_30:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = null;
                    break;

                // Decoded from opcode 0xFF whatever the device type; it answers with a value byte.
                case eDALICommand2.QUERY_EXTENDED_VERSION_NUMBER:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = null;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;


                // DAPC is the only addressed profile that carries data and the only one with
                // selectorbit_set false. PreProcessCommand puts the level (0..255) in the low byte
                // and the address byte from GetAddressData in the high byte.
                case eDALICommand2.DAPC:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0;
                    meta_info.additional_data_max = 255;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // TERMINATE uses no device address and no data. PreProcessCommand takes the high
                // byte from the enum value and sends 0 as the low byte, which GetCommandFromFrame
                // requires when it recognises TERMINATE.
                case eDALICommand2.TERMINATE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = false;
                    meta_info.selectorbit_set = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // DTR0 carries its data byte as the low byte and takes its high byte from the enum
                // value. The 0..255 bounds make any byte valid.
                case eDALICommand2.DTR0:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0;
                    meta_info.additional_data_max = 255;
                    meta_info.use_address = false;
                    meta_info.selectorbit_set = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // INITIALISE carries a selection byte and is sent twice. GetInitialiseValue
                // explains that byte when the command is named.
                case eDALICommand2.INITIALISE:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0;
                    meta_info.additional_data_max = 255;
                    meta_info.use_address = false;
                    meta_info.selectorbit_set = false;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // RANDOMISE has no data, so its low byte is encoded as 0; it is sent twice.
                case eDALICommand2.RANDOMISE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = false;
                    meta_info.selectorbit_set = false;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // COMPARE is an unaddressed yes/no query with low byte 0.
                case eDALICommand2.COMPARE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = false;
                    meta_info.selectorbit_set = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;

                // WITHDRAW and PING are unaddressed, carry no data and are sent once.
                case eDALICommand2.WITHDRAW:
                case eDALICommand2.PING:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = false;
                    meta_info.selectorbit_set = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // The search address bytes and PROGRAM_SHORT_ADDRESS carry a data byte, are
                // unaddressed and are sent once.
                case eDALICommand2.SEARCHADDRH:
                case eDALICommand2.SEARCHADDRM:
                case eDALICommand2.SEARCHADDRL:
                case eDALICommand2.PROGRAM_SHORT_ADDRESS:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0;
                    meta_info.additional_data_max = 255;
                    meta_info.use_address = false;
                    meta_info.selectorbit_set = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // VERIFY_SHORT_ADDRESS carries the short address byte and is a yes/no query.
                case eDALICommand2.VERIFY_SHORT_ADDRESS:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0;
                    meta_info.additional_data_max = 255;
                    meta_info.use_address = false;
                    meta_info.selectorbit_set = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;

                // QUERY_SHORT_ADDRESS is an unaddressed value query. Its answer is shown through
                // GetShiftedShortAddress.
                case eDALICommand2.QUERY_SHORT_ADDRESS:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = false;
                    meta_info.selectorbit_set = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // These carry a data byte and no address. The ENABLE_DEVICE_TYPE byte is the
                // device type that later extended commands refer to; PreProcessCommand does not
                // emit it on their behalf.
                case eDALICommand2.ENABLE_DEVICE_TYPE:
                case eDALICommand2.DTR1:
                case eDALICommand2.DTR2:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0;
                    meta_info.additional_data_max = 255;
                    meta_info.use_address = false;
                    meta_info.selectorbit_set = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // WRITE_MEMORY_LOCATION carries data, reads DTR0 and DTR1, and is marked as a
                // value query.
                case eDALICommand2.WRITE_MEMORY_LOCATION:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0;
                    meta_info.additional_data_max = 255;
                    meta_info.use_address = false;
                    meta_info.selectorbit_set = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = true;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // Same as WRITE_MEMORY_LOCATION except that is_query is not set.
                case eDALICommand2.WRITE_MEMORY_LOCATION_NO_REPLY:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0;
                    meta_info.additional_data_max = 255;
                    meta_info.use_address = false;
                    meta_info.selectorbit_set = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = true;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // OPCODE sends an arbitrary opcode: the data byte becomes the low byte and the
                // resolved address byte the high byte. GetDALICommandList leaves it out unless
                // generic commands are requested.
                case eDALICommand2.OPCODE:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0;
                    meta_info.additional_data_max = 255;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // RESERVED_COMMAND has a complete profile that needs neither data nor address, so
                // CommandMetaCheck accepts it; PreProcessCommand rejects it separately afterwards.
                case eDALICommand2.RESERVED_COMMAND:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = false;
                    meta_info.selectorbit_set = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = false;
                    meta_info.device_type = null;
                    break;

                // Device-type commands record device_type as the DT number minus 201, here 1 for
                // DT202. PreProcessCommand subtracts (device_type + 1) << 28 from the enum value
                // and adds 0xE0 to rebuild the opcode. These DT202 commands are sent twice.
                case eDALICommand2.DT202_REST:
                case eDALICommand2.DT202_INHIBIT:
                case eDALICommand2.DT202_RE_LIGHT_RESET_INHIBIT:
                case eDALICommand2.DT202_START_FUNCTION_TEST:
                case eDALICommand2.DT202_START_DURATION_TEST:
                case eDALICommand2.DT202_STOP_TEST:
                case eDALICommand2.DT202_RESET_FUNCTION_TEST_DONE_FLAG:
                case eDALICommand2.DT202_RESET_DURATION_TEST_DONE_FLAG:
                case eDALICommand2.DT202_RESET_LAMP_TIME:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 1;
                    break;

                // DT202 store commands read DTR0 and are sent twice.
                case eDALICommand2.DT202_STORE_DTR_AS_EMERGENCY_LEVEL:
                case eDALICommand2.DT202_STORE_TEST_DELAY_TIMING_HIGH_BYTE:
                case eDALICommand2.DT202_STORE_TEST_DELAY_TIMING_LOW_BYTE:
                case eDALICommand2.DT202_STORE_FUNCTION_TEST_INTERVAL:
                case eDALICommand2.DT202_STORE_DURATION_TEST_INTERVAL:
                case eDALICommand2.DT202_STORE_TEST_EXECUTION_TIMEOUT:
                case eDALICommand2.DT202_STORE_PROLONG_TIME:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 1;
                    break;

                // Sent twice with no DTR.
                case eDALICommand2.DT202_START_IDENTIFICATION:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 1;
                    break;

                // DT202 battery charge query is sent once and answers with a value.
                case eDALICommand2.DT202_QUERY_BATTERY_CHARGE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 1;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // DT202_QUERY_TEST_TIMING is the only DT202 query that also reads DTR0.
                case eDALICommand2.DT202_QUERY_TEST_TIMING:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 1;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // DT202 value queries, sent once.
                case eDALICommand2.DT202_QUERY_DURATION_TEST_RESULT:
                case eDALICommand2.DT202_QUERY_LAMP_EMERGENCY_TIME:
                case eDALICommand2.DT202_QUERY_LAMP_TOTAL_OPERATION_TIME:
                case eDALICommand2.DT202_QUERY_EMERGENCY_LEVEL:
                case eDALICommand2.DT202_QUERY_EMERGENCY_MIN_LEVEL:
                case eDALICommand2.DT202_QUERY_EMERGENCY_MAX_LEVEL:
                case eDALICommand2.DT202_QUERY_RATED_DURATION:
                case eDALICommand2.DT202_QUERY_EMERGENCY_MODE:
                case eDALICommand2.DT202_QUERY_FEATURES:
                case eDALICommand2.DT202_QUERY_FAILURE_STATUS:
                case eDALICommand2.DT202_QUERY_EMERGENCY_STATUS:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 1;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // Reads DTR0 and is sent twice.
                case eDALICommand2.DT202_PERFORM_DTR_SELECTED_FUNCTION:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 1;
                    break;

                // DT203 commands use device_type 2; these two are sent twice.
                case eDALICommand2.DT203_RESET_STORED_HID_FAILURE:
                case eDALICommand2.DT203_START_IDENTIFICATION:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 2;
                    break;

                // DT203 value queries.
                case eDALICommand2.DT203_QUERY_THERMAL_LOAD:
                case eDALICommand2.DT203_QUERY_THERMAL_OVERLOAD_TIME_HB:
                case eDALICommand2.DT203_QUERY_THERMAL_OVERLOAD_TIME_LB:
                case eDALICommand2.DT203_QUERY_HID_FEATURES:
                case eDALICommand2.DT203_QUERY_ACTUAL_HID_FAILURE:
                case eDALICommand2.DT203_QUERY_STORED_HID_FAILURE:
                case eDALICommand2.DT203_QUERY_HID_STATUS:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 2;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // DT204 uses device_type 3; these three are sent twice.
                case eDALICommand2.DT204_REFERENCE_SYSTEM_POWER:
                case eDALICommand2.DT204_ENABLE_CURRENT_PROTECTOR:
                case eDALICommand2.DT204_DISABLE_CURRENT_PROTECTOR:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 3;
                    break;

                // DT204 value queries.
                case eDALICommand2.DT204_QUERY_FEATURES:
                case eDALICommand2.DT204_QUERY_FAILURE_STATUS:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 3;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // DT204 yes/no queries.
                case eDALICommand2.DT204_QUERY_SHORT_CIRCUIT:
                case eDALICommand2.DT204_QUERY_OPEN_CIRCUIT:
                case eDALICommand2.DT204_QUERY_LOAD_DECREASE:
                case eDALICommand2.DT204_QUERY_LOAD_INCREASE:
                case eDALICommand2.DT204_QUERY_CURRENT_PROTECTOR_ACTIVE:
                case eDALICommand2.DT204_QUERY_THERMAL_SHUT_DOWN:
                case eDALICommand2.DT204_QUERY_THERMAL_OVERLOAD:
                case eDALICommand2.DT204_QUERY_REFERENCE_RUNNING:
                case eDALICommand2.DT204_QUERY_REFERENCE_MEASUREMENT_FAILED:
                case eDALICommand2.DT204_QUERY_CURRENT_PROTECTOR_ENABLED:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 3;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;

                // DT205 uses device_type 4. Members named with __DISCARDED still have full
                // profiles, so they can be encoded like any other.
                case eDALICommand2.DT205_REFERENCE_SYSTEM_POWER__DISCARDED:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 4;
                    break;

                // Reads DTR0 and is sent twice.
                case eDALICommand2.DT205_SELECT_DIMMING_CURVE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 4;
                    break;

                // DT205 value queries.
                case eDALICommand2.DT205_QUERY_DIMMING_CURVE:
                case eDALICommand2.DT205_QUERY_DIMMER_STATUS:
                case eDALICommand2.DT205_QUERY_FEATURES:
                case eDALICommand2.DT205_QUERY_FAILURE_STATUS:
                case eDALICommand2.DT205_QUERY_DIMMER_TEMPERATURE:
                case eDALICommand2.DT205_QUERY_RMS_SUPPLY_VOLTAGE:
                case eDALICommand2.DT205_QUERY_SUPPLY_FREQUENCY:
                case eDALICommand2.DT205_QUERY_RMS_LOAD_VOLTAGE:
                case eDALICommand2.DT205_QUERY_RMS_LOAD_CURRENT:
                case eDALICommand2.DT205_QUERY_REAL_LOAD_POWER:
                case eDALICommand2.DT205_QUERY_LOAD_RATING:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 4;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // Discarded DT205 yes/no queries.
                case eDALICommand2.DT205_QUERY_REFERENCE_RUNNING__DISCARDED:
                case eDALICommand2.DT205_QUERY_REFERENCE_MEASUREMENT_FAILED__DISCARDED:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 4;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;

                // DT206 uses device_type 5; these configuration commands are sent twice.
                case eDALICommand2.DT206_SET_OUTPUT_RANGE_TO_1_10V:
                case eDALICommand2.DT206_SET_OUTPUT_RANGE_TO_0_10V:
                case eDALICommand2.DT206_SWITCH_ON_INTERNAL_PULL_UP:
                case eDALICommand2.DT206_SWITCH_OFF_INTERNAL_PULL_UP:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 5;
                    break;

                // Read DTR0 and sent twice.
                case eDALICommand2.DT206_STORE_DTR_AS_PHYSICAL_MINIMUM:
                case eDALICommand2.DT206_SELECT_DIMMING_CURVE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 5;
                    break;

                case eDALICommand2.DT206_RESET_CONVERTER_SETTINGS:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 5;
                    break;

                // DT206 value queries.
                case eDALICommand2.DT206_QUERY_DIMMING_CURVE:
                case eDALICommand2.DT206_QUERY_OUTPUT_LEVEL:
                case eDALICommand2.DT206_QUERY_CONVERTER_FEATURES:
                case eDALICommand2.DT206_QUERY_FAILURE_STATUS:
                case eDALICommand2.DT206_QUERY_CONVERTER_STATUS:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 5;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // DT207 uses device_type 6; these three are sent twice.
                case eDALICommand2.DT207_REFERENCE_SYSTEM_POWER:
                case eDALICommand2.DT207_ENABLE_CURRENT_PROTECTOR:
                case eDALICommand2.DT207_DISABLE_CURRENT_PROTECTOR:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 6;
                    break;

                // Read DTR0 and sent twice.
                case eDALICommand2.DT207_SELECT_DIMMING_CURVE:
                case eDALICommand2.DT207_STORE_DTR_AS_FAST_FADE_TIME:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 6;
                    break;

                // DT207 value queries.
                case eDALICommand2.DT207_QUERY_GEAR_TYPE:
                case eDALICommand2.DT207_QUERY_DIMMING_CURVE:
                case eDALICommand2.DT207_QUERY_POSSIBLE_OPERATING_MODES:
                case eDALICommand2.DT207_QUERY_FEATURES:
                case eDALICommand2.DT207_QUERY_FAILURE_STATUS:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 6;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // DT207 yes/no queries.
                case eDALICommand2.DT207_QUERY_SHORT_CIRCUIT:
                case eDALICommand2.DT207_QUERY_OPEN_CIRCUIT:
                case eDALICommand2.DT207_QUERY_LOAD_DECREASE:
                case eDALICommand2.DT207_QUERY_LOAD_INCREASE:
                case eDALICommand2.DT207_QUERY_CURRENT_PROTECTOR_ACTIVE:
                case eDALICommand2.DT207_QUERY_THERMAL_SHUT_DOWN:
                case eDALICommand2.DT207_QUERY_THERMAL_OVERLOAD:
                case eDALICommand2.DT207_QUERY_REFERENCE_RUNNING:
                case eDALICommand2.DT207_QUERY_REFERENCE_MEASUREMENT_FAILED:
                case eDALICommand2.DT207_QUERY_CURRENT_PROTECTOR_ENABLED:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 6;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;

                // DT207 value queries for operating mode and fast fade times.
                case eDALICommand2.DT207_QUERY_OPERATING_MODE:
                case eDALICommand2.DT207_QUERY_FAST_FADE_TIME:
                case eDALICommand2.DT207_QUERY_MIN_FAST_FADE_TIME:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 6;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // DT208 uses device_type 7.
                case eDALICommand2.DT208_REFERENCE_SYSTEM_POWER__DISCARDED:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 7;
                    break;

                // DT208 threshold stores read DTR0 and are sent twice.
                case eDALICommand2.DT208_STORE_DTR_AS_UP_SWITCH_ON_THRESHOLD:
                case eDALICommand2.DT208_STORE_DTR_AS_UP_SWITCH_OFF_THRESHOLD:
                case eDALICommand2.DT208_STORE_DTR_AS_DOWN_SWITCH_ON_THRESHOLD:
                case eDALICommand2.DT208_STORE_DTR_AS_DOWN_SWITCH_OFF_THRESHOLD:
                case eDALICommand2.DT208_STORE_DTR_AS_ERROR_HOLD_OFF_TIME__DISCARDED:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 7;
                    break;

                // DT208 value queries.
                case eDALICommand2.DT208_QUERY_FEATURES:
                case eDALICommand2.DT208_QUERY_SWITCH_STATUS:
                case eDALICommand2.DT208_QUERY_UP_SWITCH_ON_THRESHOLD:
                case eDALICommand2.DT208_QUERY_UP_SWITCH_OFF_THRESHOLD:
                case eDALICommand2.DT208_QUERY_DOWN_SWITCH_ON_THRESHOLD:
                case eDALICommand2.DT208_QUERY_DOWN_SWITCH_OFF_THRESHOLD:
                case eDALICommand2.DT208_QUERY_ERROR_HOLD_OFF_TIME__DISCARDED:
                case eDALICommand2.DT208_QUERY_GEAR_TYPE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 7;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // Discarded DT208 yes/no queries.
                case eDALICommand2.DT208_QUERY_REFERENCE_RUNNING__DISCARDED:
                case eDALICommand2.DT208_QUERY_REFERENCE_MEASUREMENT_FAILED__DISCARDED:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 7;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;

                // DT209 uses device_type 8; these stepping and activation commands are sent once
                // with no DTR.
                case eDALICommand2.DT209_ACTIVATE:
                case eDALICommand2.DT209_x_COORDINATE_STEP_UP:
                case eDALICommand2.DT209_x_COORDINATE_STEP_DOWN:
                case eDALICommand2.DT209_y_COORDINATE_STEP_UP:
                case eDALICommand2.DT209_y_COORDINATE_STEP_DOWN:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 8;
                    break;

                // Temporary coordinates read DTR0 and DTR1 and are sent once.
                case eDALICommand2.DT209_SET_TEMPORARY_x_COORDINATE:
                case eDALICommand2.DT209_SET_TEMPORARY_y_COORDINATE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = true;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 8;
                    break;

                // Temporary colour temperature also reads DTR0 and DTR1.
                case eDALICommand2.DT209_SET_TEMPORARY_COLOUR_TEMPERATURE_Tc:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = true;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 8;
                    break;

                // Colour temperature steps are sent once with no DTR.
                case eDALICommand2.DT209_COLOUR_TEMPERATURE_Tc_STEP_COOLER:
                case eDALICommand2.DT209_COLOUR_TEMPERATURE_Tc_STEP_WARMER:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 8;
                    break;

                // These read all three DTRs.
                case eDALICommand2.DT209_SET_TEMPORARY_PRIMARY_N_DIMLEVEL:
                case eDALICommand2.DT209_SET_TEMPORARY_RGB_DIMLEVEL:
                case eDALICommand2.DT209_SET_TEMPORARY_WAF_DIMLEVEL:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = true;
                    meta_info.use_dtr2 = true;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 8;
                    break;

                // Reads DTR0 only.
                case eDALICommand2.DT209_SET_TEMPORARY_RGBWAF_CONTROL:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 8;
                    break;

                // No DTR, sent once.
                case eDALICommand2.DT209_COPY_REPORT_TO_TEMPORARY:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 8;
                    break;

                // Stores are sent twice and read DTR0.
                case eDALICommand2.DT209_STORE_COLOUR_TEMPERATURE_Tc_STEP_INCREMENT:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 8;
                    break;

                // Reads DTR0 and is sent twice.
                case eDALICommand2.DT209_STORE_ENABLED_CHANNELS:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 8;
                    break;

                // Reads all three DTRs and is sent twice.
                case eDALICommand2.DT209_STORE_TY_PRIMARY_N__DISCARDED:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = true;
                    meta_info.use_dtr2 = true;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 8;
                    break;

                // This profile reads only DTR2.
                case eDALICommand2.DT209_STORE_xy_COORDINATE_PRIMARY_N__DISCARDED:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = true;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 8;
                    break;

                // Reads all three DTRs and is sent twice.
                case eDALICommand2.DT209_STORE_COLOUR_TEMPERATURE_Tc_LIMIT:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = true;
                    meta_info.use_dtr2 = true;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 8;
                    break;

                // Read DTR0 and sent twice.
                case eDALICommand2.DT209_STORE_GEAR_FEATURES_STATUS:
                case eDALICommand2.DT209_ASSIGN_COLOUR_TO_LINKED_CHANNEL__DISCARDED:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 8;
                    break;

                // Reads DTR0 and DTR1 and is sent twice.
                case eDALICommand2.DT209_START_AUTO_CALIBRATION__DISCARDED:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = true;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 8;
                    break;

                // DT209 value queries.
                case eDALICommand2.DT209_QUERY_GEAR_FEATURES_STATUS:
                case eDALICommand2.DT209_QUERY_COLOUR_STATUS:
                case eDALICommand2.DT209_QUERY_COLOUR_TYPE_FEATURES:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 8;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // DT209_QUERY_COLOUR_VALUE reads DTR0.
                case eDALICommand2.DT209_QUERY_COLOUR_VALUE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 8;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // DT209 value queries.
                case eDALICommand2.DT209_QUERY_RGBWAF_CONTROL:
                case eDALICommand2.DT209_QUERY_ASSIGNED_COLOUR__DISCARDED:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.selectorbit_set = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.use_enable_device_type = true;
                    meta_info.device_type = 8;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;

                // Any member not listed returns false, which makes CommandMetaCheck,
                // PreProcessCommand and the public GetNumberOfTransmits reject it.
                default:
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Encodes a command into m_preprocessed_data: transmit count, frame bits, frame size, a
        /// bit-pattern flag, the display name and the address text. Test bit-pattern frames are
        /// copied as they are; other commands are validated and packed into a 16-bit frame of
        /// address byte then data byte. It returns false, leaving m_preprocessed_data untouched,
        /// for a null, unknown, invalid or RESERVED_COMMAND element. The element is updated in
        /// place; the reference itself is never replaced.
        /// </summary>
        public static bool PreProcessCommand(ref cCommandElement2 command, cAddressInformation2 standard_address)
        {
            if (command == null)
            {
                return false;
            }

            bool success = false;

            // Raw test frames carry their own m_bitpattern and m_bitpattern_size, so no profile
            // lookup, validation or address resolution happens. The true argument marks the data
            // as a bit pattern.
            if (command.m_is_test_bitpattern_frame)
            {
                // With meta_info null the frame is sent once, unless the command's transmit info
                // overrides the count.
                ushort number_of_transmits = GetNumberOfTransmits(command, null);
                command.m_preprocessed_data = new cPreProcessedData(number_of_transmits, command.m_bitpattern, command.m_bitpattern_size, true, GetCommandName(command), null);
                success = true;
                return success;
            }

            // meta_info starts null, so GetCommandMetaInfo always allocates a fresh object and
            // is_query cannot carry over from an earlier call.
            cDALICommand2MetaInfo meta_info = null;
            int? additional_data = null;
            byte? address_data = null;
            string address_info = null;

            // Any validation failure returns before m_preprocessed_data is written, so an earlier
            // preprocessed result on the element stays in place.
            if (!CommandMetaCheck(command, standard_address, ref meta_info, ref additional_data, ref address_data, ref address_info))
            {
                return success;
            }

            // Counted after validation, so the profile's send-twice flag is known.
            ushort number_of_transmits_2 = GetNumberOfTransmits(command, meta_info);

            // This check comes after CommandMetaCheck, which accepts RESERVED_COMMAND because its
            // profile needs neither data nor address.
            if (command.m_command == eDALICommand2.RESERVED_COMMAND)
            {
                // do not allow to emit reserved command
                return success;
            }

            // Starts from the enum value. For standard addressed commands the opcode is taken from
            // it directly; the branches below correct or replace it for device-type, data and
            // unaddressed commands.
            UInt64 lower_part = (UInt32)command.m_command;

            // Device-type values hold ((device_type + 1) << 28) plus the opcode's offset from
            // 0xE0. For a DT207 member with device_type 6 and value 0x70000002, subtracting
            // 0x70000000 and adding 0xE0 gives opcode 0xE2. This is the inverse of the lookup in
            // GetCommandFromFrame.
            if (meta_info.device_type.HasValue)
            {
                UInt64 device_type = (UInt64)(meta_info.device_type.Value + 1) << 28;
                UInt64 base_val = 0xE0;
                lower_part = lower_part - device_type + base_val;
            }

            // Data commands send their data byte as the low byte instead of an opcode: DAPC sends
            // the level, DTR0 its value, OPCODE the raw opcode. m_additional_data has a value here
            // because CommandMetaCheck rejects data commands without it.
            if (meta_info.use_additional_data)
            {
                lower_part = (UInt64)command.m_additional_data.Value;
            }
            else if (!meta_info.use_address)
            {
                // Unaddressed commands without data, such as TERMINATE, RANDOMISE, COMPARE and
                // QUERY_SHORT_ADDRESS, send 0 as the low byte. GetCommandFromFrame checks for that
                // value when decoding them.
                lower_part = 0;
            }

            UInt64 upper_part = 0;
            if (!meta_info.use_address)
            {
                // Unaddressed commands have no device address, so the high byte is read from bits
                // 8..15 of the enum value after removing SPECIAL_RESERVED_COMMAND_FLAG. A value of
                // 0x0100A100, for instance, yields 0xA1.
                upper_part = ((((UInt32)command.m_command) - SPECIAL_RESERVED_COMMAND_FLAG) >> 8) & 0xFF;
            }
            else
            {
                // address_data has a value here, since CommandMetaCheck ANDs its HasValue into the
                // result for every addressed command.
                upper_part = (UInt64)address_data.Value;
            }

            // The frame is the high byte shifted left by 8, ORed with the low byte and masked to
            // 16 bits, and it is sent as a 16-bit pattern. An address byte of 0x05 with opcode
            // 0x90 gives 0x0590. The name comes from GetCommandName and the address text from
            // CommandMetaCheck.
            command.m_preprocessed_data = new cPreProcessedData(number_of_transmits_2, ((upper_part << 8) | lower_part) & 0xFFFF, 16, false, GetCommandName(command), address_info);
            success = true;
            return success;
        }

        /// <summary>
        /// Lists the commands a caller may choose from: every eDALICommand2 member except
        /// RESERVED_COMMAND, and except OPCODE unless include_generic_commands is true.
        /// </summary>
        public static List<eDALICommand2> GetDALICommandList(bool include_generic_commands)
        {
            List<eDALICommand2> list = new List<eDALICommand2>();

            // Enum.GetValues returns members sorted by their unsigned numeric value, so the list
            // follows the numeric layout of the enum rather than its declaration order.
            Array arr_data = Enum.GetValues(typeof(eDALICommand2));
            if (arr_data != null)
            {
                for (int i = 0; i < arr_data.GetLength(0); i++)
                {
                    eDALICommand2 command = (eDALICommand2)arr_data.GetValue(i);
                    // Every member starts as included; the two checks below can only exclude.
                    bool inlcude = true;
                    if (command == eDALICommand2.RESERVED_COMMAND)
                    {
                        inlcude = false;
                    }

                    // OPCODE is generic because it sends whatever opcode byte its data holds.
                    if (!include_generic_commands && command == eDALICommand2.OPCODE)
                    {
                        inlcude = false;
                    }

                    if (inlcude)
                    {
                        list.Add(command);
                    }

                }
            }

            return list;
        }

        /// <summary>
        /// Steps through numbered command families by adding offset to the enum's numeric value, so
        /// families such as GO_TO_SCENE_0..15 must be contiguous. RESERVED_COMMAND is the fallback
        /// passed to cEnum.GetEnum, and the device-type lookup in GetCommandFromFrame compares its
        /// result against RESERVED_COMMAND in the same way. With contiguous members, GO_TO_SCENE_0
        /// plus 3 gives GO_TO_SCENE_3.
        /// </summary>
        public static eDALICommand2 GetCommandOffset(eDALICommand2 base_command, int offset)
        {
            return cEnum.GetEnum<eDALICommand2>(((int)base_command) + offset, eDALICommand2.RESERVED_COMMAND);
        }

        /// <summary>
        /// Decodes a forward frame into a new cCommandElement2. The private overload returns true
        /// on every path, so this method always returns true and command is always replaced;
        /// unknown frames arrive as RESERVED_COMMAND with flagged additional data. device_type
        /// decides how opcodes 0xE0..0xFE are read.
        /// </summary>
        public static bool GetCommandFromFrame(UInt32 frame_data, int? device_type, ref cCommandElement2 command)
        {
            eDALICommand2 l_command = eDALICommand2.RESERVED_COMMAND;
            int? l_additional_data = null;
            cAddressInformation2 address = null;

            if (GetCommandFromFrame(frame_data, device_type, ref l_command, ref l_additional_data, ref address))
            {
                command = new cCommandElement2(l_command, l_additional_data, address, null);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Splits the low 16 bits into an address byte and a data byte, then classifies the address
        /// byte: short address, group, broadcast, broadcast unaddressed, special command range, or
        /// an unmatched VALUE. Special commands are identified by the address byte alone; other
        /// addressed frames by the selector bit and then the opcode. Every path assigns all three
        /// outputs and returns true.
        /// </summary>
        private static bool GetCommandFromFrame(UInt32 frame_data, int? device_type, ref eDALICommand2 command, ref int? additional_data, ref cAddressInformation2 address)
        {
            // Outputs are reset first; every path below assigns them again before returning.
            command = eDALICommand2.RESERVED_COMMAND;
            additional_data = null;
            address = null;

            // Only bits 0..15 are decoded; the mask drops anything above bit 15 in frame_data.
            UInt16 data = Convert.ToUInt16(frame_data & 0xFFFF);
            Byte address_byte = Convert.ToByte((data >> 8) & 0xFF);
            Byte data_byte = Convert.ToByte((data) & 0xFF);

            bool is_special_command = false;

            eDeviceAddressType address_type = eDeviceAddressType.BROADCAST;
            int? address_value = null;

            if ((address_byte & 0x80) == 0)
            {
                // short address
                address_type = eDeviceAddressType.SHORT_ADDRESS;
                // With bit 7 clear the address byte is 0AAAAAAS, so the short address is bits
                // 1..6. 0x05 gives short address 2 with the selector bit set; 0x04 gives the same
                // address for a DAPC.
                address_value = ((address_byte) >> 1) & 0x3F;
            }
            else if ((address_byte & 0xE0) == 0x80)
            {
                // group address
                address_type = eDeviceAddressType.GROUP_ADDRESS;
                // The group form 100GGGGS covers 0x80..0x9F, because the 0xE0 mask excludes the
                // special range and the broadcast bytes. 0x83 gives group 1 with the selector bit
                // set.
                address_value = ((address_byte) >> 1) & 0xF;
            }
            else if ((address_byte == 0xFC) || (address_byte == 0xFD))
            {
                // broadcast, unaddressed
                address_type = eDeviceAddressType.BROADCAST_UNADDRESSED;
                // 0xFC and 0xFD address all gear without a short address; bit 0 still separates
                // DAPC from commands below.
                address_value = null;
            }
            else if ((address_byte == 0xFE) || (address_byte == 0xFF))
            {
                // broadcast
                address_type = eDeviceAddressType.BROADCAST;
                // 0xFE and 0xFF are broadcast. 0xFE, with bit 0 clear, decodes as DAPC; 0xFF
                // decodes as a command.
                address_value = null;
            }
            else if ((address_byte >= 0xA0) && (address_byte <= 0xCB))
            {
                // special commands
                is_special_command = true;
                // For 0xA0..0xCB, address_type and address_value are set here, but the special
                // branch below returns a null address for every one of them.
                address_type = eDeviceAddressType.BROADCAST;
                address_value = null;
            }
            else
            {
                // The remaining bytes, 0xCC..0xFB, match no address form; they end as a
                // RESERVED_COMMAND that keeps the whole frame.
                address_type = eDeviceAddressType.VALUE;
                address_value = address_byte;
            }

            if (is_special_command)
            {
                // Special commands without data are recognised only when the data byte is 0.
                // TERMINATE with data 0x05, for example, falls through to the reserved branch at
                // the end.
                if ((address_byte == 0xA1) && (data_byte == 0))
                {
                    command = eDALICommand2.TERMINATE;
                    additional_data = null;
                    address = null;
                    return true;
                }
                else if (address_byte == 0xA3)
                {
                    // Data-carrying special commands accept any data byte and pass it on as
                    // additional_data.
                    command = eDALICommand2.DTR0;
                    additional_data = data_byte;
                    address = null;
                    return true;
                }
                else if (address_byte == 0xA5)
                {
                    command = eDALICommand2.INITIALISE;
                    additional_data = data_byte;
                    address = null;
                    return true;
                }
                else if ((address_byte == 0xA7) && (data_byte == 0))
                {
                    command = eDALICommand2.RANDOMISE;
                    additional_data = null;
                    address = null;
                    return true;
                }
                else if ((address_byte == 0xA9) && (data_byte == 0))
                {
                    command = eDALICommand2.COMPARE;
                    additional_data = null;
                    address = null;
                    return true;
                }
                else if ((address_byte == 0xAB) && (data_byte == 0))
                {
                    command = eDALICommand2.WITHDRAW;
                    additional_data = null;
                    address = null;
                    return true;
                }
                else if ((address_byte == 0xAD) && (data_byte == 0))
                {
                    command = eDALICommand2.PING;
                    additional_data = null;
                    address = null;
                    return true;
                }
                else if (address_byte == 0xB1)
                {
                    command = eDALICommand2.SEARCHADDRH;
                    additional_data = data_byte;
                    address = null;
                    return true;
                }
                else if (address_byte == 0xB3)
                {
                    command = eDALICommand2.SEARCHADDRM;
                    additional_data = data_byte;
                    address = null;
                    return true;
                }
                else if (address_byte == 0xB5)
                {
                    command = eDALICommand2.SEARCHADDRL;
                    additional_data = data_byte;
                    address = null;
                    return true;
                }
                else if (address_byte == 0xB7)
                {
                    command = eDALICommand2.PROGRAM_SHORT_ADDRESS;
                    additional_data = data_byte;
                    address = null;
                    return true;
                }
                else if (address_byte == 0xB9)
                {
                    command = eDALICommand2.VERIFY_SHORT_ADDRESS;
                    additional_data = data_byte;
                    address = null;
                    return true;
                }
                else if ((address_byte == 0xBB) && (data_byte == 0))
                {
                    command = eDALICommand2.QUERY_SHORT_ADDRESS;
                    additional_data = null;
                    address = null;
                    return true;
                }
                else if (address_byte == 0xC1)
                {
                    // The ENABLE_DEVICE_TYPE data byte is the device type. Decoding it does not
                    // change the device_type argument the caller uses for later frames.
                    command = eDALICommand2.ENABLE_DEVICE_TYPE;
                    additional_data = data_byte;
                    address = null;
                    return true;
                }
                else if (address_byte == 0xC3)
                {
                    command = eDALICommand2.DTR1;
                    additional_data = data_byte;
                    address = null;
                    return true;
                }
                else if (address_byte == 0xC5)
                {
                    command = eDALICommand2.DTR2;
                    additional_data = data_byte;
                    address = null;
                    return true;
                }
                else if (address_byte == 0xC7)
                {
                    command = eDALICommand2.WRITE_MEMORY_LOCATION;
                    additional_data = data_byte;
                    address = null;
                    return true;
                }
                else if (address_byte == 0xC9)
                {
                    command = eDALICommand2.WRITE_MEMORY_LOCATION_NO_REPLY;
                    additional_data = data_byte;
                    address = null;
                    return true;
                }
                else
                {
                    // Unmatched special frames keep the whole 16-bit frame, tagged with
                    // SPECIAL_RESERVED_COMMAND_FLAG. This covers even bytes such as 0xA0, 0xCB,
                    // and non-zero data on commands that take none: 0xA1 with data 0x05 becomes
                    // 0x0100A105.
                    command = eDALICommand2.RESERVED_COMMAND;
                    additional_data = data | SPECIAL_RESERVED_COMMAND_FLAG;
                    address = null;
                    return true;
                }
            }

            // Reached for short, group and broadcast forms; VALUE addresses skip to the end.
            if (address_type != eDeviceAddressType.VALUE)
            {
                // Bit 0 of the address byte is the selector. When it is clear, the data byte is a
                // level and the frame decodes as DAPC, with additional_data holding that level.
                if ((address_byte & 0x01) == 0)
                {
                    command = eDALICommand2.DAPC;
                    additional_data = data_byte;
                    address = new cAddressInformation2(address_type, address_value);
                    return true;
                }
                else
                {
                    // With the selector set, the data byte is an opcode. Bytes without a case,
                    // such as 0x0D..0x0F, 0x26..0x29, 0x31..0x3F, 0x82..0x8F, 0xA9, 0xAB..0xAF and
                    // 0xC6..0xDF, reach the default and become reserved.
                    switch (data_byte)
                    {
                        case 0x00:
                            command = eDALICommand2.OFF;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x01:
                            command = eDALICommand2.UP;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x02:
                            command = eDALICommand2.DOWN;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x03:
                            command = eDALICommand2.STEP_UP;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x04:
                            command = eDALICommand2.STEP_DOWN;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x05:
                            command = eDALICommand2.RECALL_MAX_LEVEL;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x06:
                            command = eDALICommand2.RECALL_MIN_LEVEL;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x07:
                            command = eDALICommand2.STEP_DOWN_AND_OFF;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x08:
                            command = eDALICommand2.ON_AND_STEP_UP;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x09:
                            command = eDALICommand2.ENABLE_DAPC_SEQUENCE;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x0A:
                            command = eDALICommand2.GO_TO_LAST_ACTIVE_LEVEL;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x0B:
                            command = eDALICommand2.CONTINUOUS_UP;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x0C:
                            command = eDALICommand2.CONTINUOUS_DOWN;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;

                        case 0x10:
                        case 0x11:
                        case 0x12:
                        case 0x13:
                        case 0x14:
                        case 0x15:
                        case 0x16:
                        case 0x17:
                        case 0x18:
                        case 0x19:
                        case 0x1A:
                        case 0x1B:
                        case 0x1C:
                        case 0x1D:
                        case 0x1E:
                        case 0x1F:
                            // Numbered families decode by offset: opcode 0x13 gives GO_TO_SCENE_0
                            // plus 3 through GetCommandOffset.
                            command = GetCommandOffset(eDALICommand2.GO_TO_SCENE_0, data_byte - 0x10);
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x20:
                            command = eDALICommand2.RESET;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x21:
                            command = eDALICommand2.STORE_ACTUAL_LEVEL_IN_DTR0;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x22:
                            command = eDALICommand2.SAVE_PERSISTENT_VARIABLES;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x23:
                            command = eDALICommand2.SET_OPERATING_MODE;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x24:
                            command = eDALICommand2.RESET_MEMORY_BANK;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x25:
                            command = eDALICommand2.IDENTIFY_DEVICE;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x2A:
                            command = eDALICommand2.SET_MAX_LEVEL;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x2B:
                            command = eDALICommand2.SET_MIN_LEVEL;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x2C:
                            command = eDALICommand2.SET_SYSTEM_FAILURE_LEVEL;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x2D:
                            command = eDALICommand2.SET_POWER_ON_LEVEL;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x2E:
                            command = eDALICommand2.SET_FADE_TIME;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x2F:
                            command = eDALICommand2.SET_FADE_RATE;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x30:
                            command = eDALICommand2.SET_EXTENDED_FADE_TIME;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;

                        case 0x40:
                        case 0x41:
                        case 0x42:
                        case 0x43:
                        case 0x44:
                        case 0x45:
                        case 0x46:
                        case 0x47:
                        case 0x48:
                        case 0x49:
                        case 0x4A:
                        case 0x4B:
                        case 0x4C:
                        case 0x4D:
                        case 0x4E:
                        case 0x4F:
                            // Opcode 0x4A gives SET_SCENE_0 plus 10.
                            command = GetCommandOffset(eDALICommand2.SET_SCENE_0, data_byte - 0x40);
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;

                        case 0x50:
                        case 0x51:
                        case 0x52:
                        case 0x53:
                        case 0x54:
                        case 0x55:
                        case 0x56:
                        case 0x57:
                        case 0x58:
                        case 0x59:
                        case 0x5A:
                        case 0x5B:
                        case 0x5C:
                        case 0x5D:
                        case 0x5E:
                        case 0x5F:
                            // Offset from 0x50 selects the scene to remove.
                            command = GetCommandOffset(eDALICommand2.REMOVE_FROM_SCENE_0, data_byte - 0x50);
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;

                        case 0x60:
                        case 0x61:
                        case 0x62:
                        case 0x63:
                        case 0x64:
                        case 0x65:
                        case 0x66:
                        case 0x67:
                        case 0x68:
                        case 0x69:
                        case 0x6A:
                        case 0x6B:
                        case 0x6C:
                        case 0x6D:
                        case 0x6E:
                        case 0x6F:
                            // Offset from 0x60 selects the group.
                            command = GetCommandOffset(eDALICommand2.ADD_TO_GROUP_0, data_byte - 0x60);
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;

                        case 0x70:
                        case 0x71:
                        case 0x72:
                        case 0x73:
                        case 0x74:
                        case 0x75:
                        case 0x76:
                        case 0x77:
                        case 0x78:
                        case 0x79:
                        case 0x7A:
                        case 0x7B:
                        case 0x7C:
                        case 0x7D:
                        case 0x7E:
                        case 0x7F:
                            // Offset from 0x70 selects the group.
                            command = GetCommandOffset(eDALICommand2.REMOVE_FROM_GROUP_0, data_byte - 0x70);
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;

                        case 0x80:
                            command = eDALICommand2.SET_SHORT_ADDRESS;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x81:
                            command = eDALICommand2.ENABLE_WRITE_MEMORY;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;

                        case 0x90:
                            command = eDALICommand2.QUERY_STATUS;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x91:
                            command = eDALICommand2.QUERY_CONTROL_GEAR_PRESENT;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x92:
                            command = eDALICommand2.QUERY_LAMP_FAILURE;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x93:
                            command = eDALICommand2.QUERY_LAMP_POWER_ON;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x94:
                            command = eDALICommand2.QUERY_LIMIT_ERROR;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x95:
                            command = eDALICommand2.QUERY_RESET_STATE;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x96:
                            command = eDALICommand2.QUERY_MISSING_SHORT_ADDRESS;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x97:
                            command = eDALICommand2.QUERY_VERSION_NUMBER;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x98:
                            command = eDALICommand2.QUERY_CONTENT_DTR0;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x99:
                            command = eDALICommand2.QUERY_DEVICE_TYPE;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x9A:
                            command = eDALICommand2.QUERY_PHYSICAL_MINIMUM;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x9B:
                            command = eDALICommand2.QUERY_POWER_FAILURE;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x9C:
                            command = eDALICommand2.QUERY_CONTENT_DTR1;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x9D:
                            command = eDALICommand2.QUERY_CONTENT_DTR2;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x9E:
                            command = eDALICommand2.QUERY_OPERATING_MODE;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0x9F:
                            command = eDALICommand2.QUERY_LIGHT_SOURCE_TYPE;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0xA0:
                            command = eDALICommand2.QUERY_ACTUAL_LEVEL;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0xA1:
                            command = eDALICommand2.QUERY_MAX_LEVEL;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0xA2:
                            command = eDALICommand2.QUERY_MIN_LEVEL;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0xA3:
                            command = eDALICommand2.QUERY_POWER_ON_LEVEL;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0xA4:
                            command = eDALICommand2.QUERY_SYSTEM_FAILURE_LEVEL;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0xA5:
                            command = eDALICommand2.QUERY_FADE_TIME_FADE_RATE;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0xA6:
                            command = eDALICommand2.QUERY_MANUFACTURER_SPECIFIC_MODE;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0xA7:
                            command = eDALICommand2.QUERY_NEXT_DEVICE_TYPE;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0xA8:
                            command = eDALICommand2.QUERY_EXTENDED_FADE_TIME;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0xAA:
                            command = eDALICommand2.QUERY_CONTROL_GEAR_FAILURE;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;

                        case 0xB0:
                        case 0xB1:
                        case 0xB2:
                        case 0xB3:
                        case 0xB4:
                        case 0xB5:
                        case 0xB6:
                        case 0xB7:
                        case 0xB8:
                        case 0xB9:
                        case 0xBA:
                        case 0xBB:
                        case 0xBC:
                        case 0xBD:
                        case 0xBE:
                        case 0xBF:
                            // Opcode 0xB5 gives QUERY_SCENE_LEVEL_5.
                            command = GetCommandOffset(eDALICommand2.QUERY_SCENE_LEVEL_0, data_byte - 0xB0);
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0xC0:
                            command = eDALICommand2.QUERY_GROUPS_0_7;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0xC1:
                            command = eDALICommand2.QUERY_GROUPS_8_15;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0xC2:
                            command = eDALICommand2.QUERY_RANDOM_ADDRESS_H;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0xC3:
                            command = eDALICommand2.QUERY_RANDOM_ADDRESS_M;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0xC4:
                            command = eDALICommand2.QUERY_RANDOM_ADDRESS_L;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                        case 0xC5:
                            command = eDALICommand2.READ_MEMORY_LOCATION;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;

                        // Extended opcodes whose meaning depends on the device type enabled
                        // before; the caller supplies that type as device_type.
                        case 0xE0:
                        case 0xE1:
                        case 0xE2:
                        case 0xE3:
                        case 0xE4:
                        case 0xE5:
                        case 0xE6:
                        case 0xE7:
                        case 0xE8:
                        case 0xE9:
                        case 0xEA:
                        case 0xEB:
                        case 0xEC:
                        case 0xED:
                        case 0xEE:
                        case 0xEF:
                        case 0xF0:
                        case 0xF1:
                        case 0xF2:
                        case 0xF3:
                        case 0xF4:
                        case 0xF5:
                        case 0xF6:
                        case 0xF7:
                        case 0xF8:
                        case 0xF9:
                        case 0xFA:
                        case 0xFB:
                        case 0xFC:
                        case 0xFD:
                        case 0xFE:
                            {
                                // i is the offset 0..30 from 0xE0, the same offset
                                // PreProcessCommand adds back.
                                int i = data_byte - 0xE0;

                                // Comparisons with a null device_type are false, so null falls to
                                // the application-extended branch, as do values outside 0..8.
                                if (device_type >= 0 && device_type <= 8)
                                {
                                    // The enum value for a device-type opcode is i + ((device_type
                                    // + 1) << 28): device_type 6 with opcode 0xE2 gives 2 +
                                    // 0x70000000 = 0x70000002.
                                    eDALICommand2 dev_command = cEnum.GetEnum<eDALICommand2>((i + (((device_type.Value) + 1) << 28)), eDALICommand2.RESERVED_COMMAND);
                                    // When no member has that value, the opcode is kept as
                                    // reserved and tagged with NORMAL_RESERVED_COMMAND_FLAG, which
                                    // lets GetCommandName prefix it with the DT number.
                                    if (dev_command == eDALICommand2.RESERVED_COMMAND)
                                    {
                                        command = eDALICommand2.RESERVED_COMMAND;
                                        additional_data = data_byte | NORMAL_RESERVED_COMMAND_FLAG;
                                        address = new cAddressInformation2(address_type, address_value);
                                        return true;
                                    }
                                    else
                                    {
                                        command = dev_command;
                                        additional_data = null;
                                        address = new cAddressInformation2(address_type, address_value);
                                        return true;
                                    }
                                }
                                else
                                {
                                    // Without a usable device type the frame becomes
                                    // APPLICATION_EXTENDED_COMMAND_0 plus i, with i itself as
                                    // additional_data: opcode 0xE5 gives
                                    // APPLICATION_EXTENDED_COMMAND_5 and data 5.
                                    command = GetCommandOffset(eDALICommand2.APPLICATION_EXTENDED_COMMAND_0, i);
                                    additional_data = i;
                                    address = new cAddressInformation2(address_type, address_value);
                                    return true;
                                }
                            }

                        case 0xFF:
                            // 0xFF decodes the same way whatever device_type says.
                            command = eDALICommand2.QUERY_EXTENDED_VERSION_NUMBER;
                            additional_data = null;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;

                        default:
                            // Unknown opcodes keep only the opcode byte, tagged with
                            // NORMAL_RESERVED_COMMAND_FLAG, together with the address: opcode 0x0D
                            // becomes 0x0200000D.
                            command = eDALICommand2.RESERVED_COMMAND;
                            additional_data = data_byte | NORMAL_RESERVED_COMMAND_FLAG;
                            address = new cAddressInformation2(address_type, address_value);
                            return true;
                    }
                }
            }



            // Unmatched address bytes 0xCC..0xFB keep the whole frame under the zero
            // ADDRESS_RESERVED_COMMAND_FLAG, and the address is the raw byte as a VALUE.
            command = eDALICommand2.RESERVED_COMMAND;
            additional_data = data | ADDRESS_RESERVED_COMMAND_FLAG;
            address = new cAddressInformation2(eDeviceAddressType.VALUE, address_byte);
            return true;



        }

        /// <summary>
        /// Produces the address and command texts for PrintForwardFrame. address is replaced only
        /// when address_info exists, so special commands keep the caller's placeholder. The command
        /// name uses the default device-type mode.
        /// </summary>
        private static void GetCommandName(eDALICommand2 dali_command, int? additional_data, int? device_type, cAddressInformation2 address_info, ref string address, ref string command)
        {
            if (address_info != null)
            {
                address = address_info.ToString();
            }

            command = GetCommandName(dali_command, additional_data, device_type, null);
        }

        /// <summary>
        /// Builds a display name in three passes: a base text from the command, a suffix from
        /// additional_data, and device-type information split off any leading "DT20x " prefix and
        /// placed according to device_type_string_mode. device_type matters only for
        /// RESERVED_COMMAND values tagged as extended opcodes; other device-type commands carry
        /// their DT number in the enum name.
        /// </summary>
        public static string GetCommandName(eDALICommand2 dali_command, int? additional_data, int? device_type, int? device_type_string_mode)
        {
            string text = "";

            // First pass, the base text. Members without a case fall to the default, which derives
            // the text from the enum name.
            switch (dali_command)
            {
                case eDALICommand2.OFF:
                    text = "OFF";
                    break;

                case eDALICommand2.UP:
                    text = "UP";
                    break;

                case eDALICommand2.DOWN:
                    text = "DOWN";
                    break;

                case eDALICommand2.STEP_UP:
                    text = "STEP UP";
                    break;

                case eDALICommand2.STEP_DOWN:
                    text = "STEP DOWN";
                    break;

                case eDALICommand2.RECALL_MAX_LEVEL:
                    text = "RECALL MAX LEVEL";
                    break;

                case eDALICommand2.RECALL_MIN_LEVEL:
                    text = "RECALL MIN LEVEL";
                    break;

                case eDALICommand2.STEP_DOWN_AND_OFF:
                    text = "STEP DOWN AND OFF";
                    break;

                case eDALICommand2.ON_AND_STEP_UP:
                    text = "ON AND STEP UP";
                    break;

                case eDALICommand2.ENABLE_DAPC_SEQUENCE:
                    text = "ENABLE DAPC SEQUENCE";
                    break;

                case eDALICommand2.GO_TO_LAST_ACTIVE_LEVEL:
                    text = "GO TO LAST ACTIVE LEVEL";
                    break;

                case eDALICommand2.CONTINUOUS_UP:
                    text = "CONTINUOUS UP";
                    break;

                case eDALICommand2.CONTINUOUS_DOWN:
                    text = "CONTINUOUS DOWN";
                    break;

                case eDALICommand2.GO_TO_SCENE_0:
                case eDALICommand2.GO_TO_SCENE_1:
                case eDALICommand2.GO_TO_SCENE_2:
                case eDALICommand2.GO_TO_SCENE_3:
                case eDALICommand2.GO_TO_SCENE_4:
                case eDALICommand2.GO_TO_SCENE_5:
                case eDALICommand2.GO_TO_SCENE_6:
                case eDALICommand2.GO_TO_SCENE_7:
                case eDALICommand2.GO_TO_SCENE_8:
                case eDALICommand2.GO_TO_SCENE_9:
                case eDALICommand2.GO_TO_SCENE_10:
                case eDALICommand2.GO_TO_SCENE_11:
                case eDALICommand2.GO_TO_SCENE_12:
                case eDALICommand2.GO_TO_SCENE_13:
                case eDALICommand2.GO_TO_SCENE_14:
                case eDALICommand2.GO_TO_SCENE_15:
                    // The scene number is the distance from GO_TO_SCENE_0, relying on the same
                    // contiguous layout as GetCommandOffset: GO_TO_SCENE_7 gives "GO TO SCENE 7".
                    int scene_number = (int)dali_command - (int)eDALICommand2.GO_TO_SCENE_0;
                    text = "GO TO SCENE " + scene_number.ToString();
                    break;

                case eDALICommand2.RESET:
                    text = "RESET";
                    break;

                case eDALICommand2.STORE_ACTUAL_LEVEL_IN_DTR0:
                    text = "STORE ACTUAL LEVEL IN DTR0";
                    break;

                case eDALICommand2.SAVE_PERSISTENT_VARIABLES:
                    text = "SAVE PERSISTENT VARIABLES";
                    break;

                case eDALICommand2.SET_OPERATING_MODE:
                    text = "SET OPERATING MODE";
                    break;

                case eDALICommand2.RESET_MEMORY_BANK:
                    text = "RESET MEMORY BANK";
                    break;

                case eDALICommand2.IDENTIFY_DEVICE:
                    text = "IDENTIFY DEVICE";
                    break;

                case eDALICommand2.SET_MAX_LEVEL:
                    text = "SET MAX LEVEL";
                    break;

                case eDALICommand2.SET_MIN_LEVEL:
                    text = "SET MIN LEVEL";
                    break;

                case eDALICommand2.SET_SYSTEM_FAILURE_LEVEL:
                    text = "SET SYSTEM FAILURE LEVEL";
                    break;

                case eDALICommand2.SET_POWER_ON_LEVEL:
                    text = "SET POWER ON LEVEL";
                    break;

                case eDALICommand2.SET_FADE_TIME:
                    text = "SET FADE TIME";
                    break;

                case eDALICommand2.SET_FADE_RATE:
                    text = "SET FADE RATE";
                    break;

                case eDALICommand2.SET_EXTENDED_FADE_TIME:
                    text = "SET EXTENDED FADE TIME";
                    break;

                case eDALICommand2.SET_SCENE_0:
                case eDALICommand2.SET_SCENE_1:
                case eDALICommand2.SET_SCENE_2:
                case eDALICommand2.SET_SCENE_3:
                case eDALICommand2.SET_SCENE_4:
                case eDALICommand2.SET_SCENE_5:
                case eDALICommand2.SET_SCENE_6:
                case eDALICommand2.SET_SCENE_7:
                case eDALICommand2.SET_SCENE_8:
                case eDALICommand2.SET_SCENE_9:
                case eDALICommand2.SET_SCENE_10:
                case eDALICommand2.SET_SCENE_11:
                case eDALICommand2.SET_SCENE_12:
                case eDALICommand2.SET_SCENE_13:
                case eDALICommand2.SET_SCENE_14:
                case eDALICommand2.SET_SCENE_15:
                    // Same offset rule counted from SET_SCENE_0.
                    int scene_number2 = (int)dali_command - (int)eDALICommand2.SET_SCENE_0;
                    text = "SET SCENE " + scene_number2.ToString();
                    break;

                case eDALICommand2.REMOVE_FROM_SCENE_0:
                case eDALICommand2.REMOVE_FROM_SCENE_1:
                case eDALICommand2.REMOVE_FROM_SCENE_2:
                case eDALICommand2.REMOVE_FROM_SCENE_3:
                case eDALICommand2.REMOVE_FROM_SCENE_4:
                case eDALICommand2.REMOVE_FROM_SCENE_5:
                case eDALICommand2.REMOVE_FROM_SCENE_6:
                case eDALICommand2.REMOVE_FROM_SCENE_7:
                case eDALICommand2.REMOVE_FROM_SCENE_8:
                case eDALICommand2.REMOVE_FROM_SCENE_9:
                case eDALICommand2.REMOVE_FROM_SCENE_10:
                case eDALICommand2.REMOVE_FROM_SCENE_11:
                case eDALICommand2.REMOVE_FROM_SCENE_12:
                case eDALICommand2.REMOVE_FROM_SCENE_13:
                case eDALICommand2.REMOVE_FROM_SCENE_14:
                case eDALICommand2.REMOVE_FROM_SCENE_15:
                    int scene_number3 = (int)dali_command - (int)eDALICommand2.REMOVE_FROM_SCENE_0;
                    text = "REMOVE FROM SCENE " + scene_number3.ToString();
                    break;

                case eDALICommand2.ADD_TO_GROUP_0:
                case eDALICommand2.ADD_TO_GROUP_1:
                case eDALICommand2.ADD_TO_GROUP_2:
                case eDALICommand2.ADD_TO_GROUP_3:
                case eDALICommand2.ADD_TO_GROUP_4:
                case eDALICommand2.ADD_TO_GROUP_5:
                case eDALICommand2.ADD_TO_GROUP_6:
                case eDALICommand2.ADD_TO_GROUP_7:
                case eDALICommand2.ADD_TO_GROUP_8:
                case eDALICommand2.ADD_TO_GROUP_9:
                case eDALICommand2.ADD_TO_GROUP_10:
                case eDALICommand2.ADD_TO_GROUP_11:
                case eDALICommand2.ADD_TO_GROUP_12:
                case eDALICommand2.ADD_TO_GROUP_13:
                case eDALICommand2.ADD_TO_GROUP_14:
                case eDALICommand2.ADD_TO_GROUP_15:
                    int group_number = (int)dali_command - (int)eDALICommand2.ADD_TO_GROUP_0;
                    text = "ADD TO GROUP " + group_number.ToString();
                    break;

                case eDALICommand2.REMOVE_FROM_GROUP_0:
                case eDALICommand2.REMOVE_FROM_GROUP_1:
                case eDALICommand2.REMOVE_FROM_GROUP_2:
                case eDALICommand2.REMOVE_FROM_GROUP_3:
                case eDALICommand2.REMOVE_FROM_GROUP_4:
                case eDALICommand2.REMOVE_FROM_GROUP_5:
                case eDALICommand2.REMOVE_FROM_GROUP_6:
                case eDALICommand2.REMOVE_FROM_GROUP_7:
                case eDALICommand2.REMOVE_FROM_GROUP_8:
                case eDALICommand2.REMOVE_FROM_GROUP_9:
                case eDALICommand2.REMOVE_FROM_GROUP_10:
                case eDALICommand2.REMOVE_FROM_GROUP_11:
                case eDALICommand2.REMOVE_FROM_GROUP_12:
                case eDALICommand2.REMOVE_FROM_GROUP_13:
                case eDALICommand2.REMOVE_FROM_GROUP_14:
                case eDALICommand2.REMOVE_FROM_GROUP_15:
                    int group_number2 = (int)dali_command - (int)eDALICommand2.REMOVE_FROM_GROUP_0;
                    text = "REMOVE FROM GROUP " + group_number2.ToString();
                    break;

                case eDALICommand2.SET_SHORT_ADDRESS:
                    text = "SET SHORT ADDRESS";
                    break;

                case eDALICommand2.ENABLE_WRITE_MEMORY:
                    text = "ENABLE WRITE MEMORY";
                    break;

                case eDALICommand2.QUERY_STATUS:
                    text = "QUERY STATUS";
                    break;

                case eDALICommand2.QUERY_CONTROL_GEAR_PRESENT:
                    text = "QUERY CONTROL GEAR PRESENT";
                    break;

                case eDALICommand2.QUERY_LAMP_FAILURE:
                    text = "QUERY LAMP FAILURE";
                    break;

                case eDALICommand2.QUERY_LAMP_POWER_ON:
                    text = "QUERY LAMP POWER ON";
                    break;

                case eDALICommand2.QUERY_LIMIT_ERROR:
                    text = "QUERY LIMIT ERROR";
                    break;

                case eDALICommand2.QUERY_RESET_STATE:
                    text = "QUERY RESET STATE";
                    break;

                case eDALICommand2.QUERY_MISSING_SHORT_ADDRESS:
                    text = "QUERY MISSING SHORT ADDRESS";
                    break;

                case eDALICommand2.QUERY_VERSION_NUMBER:
                    text = "QUERY VERSION NUMBER";
                    break;

                case eDALICommand2.QUERY_CONTENT_DTR0:
                    text = "QUERY CONTENT DTR0";
                    break;

                case eDALICommand2.QUERY_DEVICE_TYPE:
                    text = "QUERY DEVICE TYPE";
                    break;

                case eDALICommand2.QUERY_PHYSICAL_MINIMUM:
                    text = "QUERY PHYSICAL MINIMUM";
                    break;

                case eDALICommand2.QUERY_POWER_FAILURE:
                    text = "QUERY POWER FAILURE";
                    break;

                case eDALICommand2.QUERY_CONTENT_DTR1:
                    text = "QUERY CONTENT DTR1";
                    break;

                case eDALICommand2.QUERY_CONTENT_DTR2:
                    text = "QUERY CONTENT DTR2";
                    break;

                case eDALICommand2.QUERY_OPERATING_MODE:
                    text = "QUERY OPERATING MODE";
                    break;

                case eDALICommand2.QUERY_LIGHT_SOURCE_TYPE:
                    text = "QUERY LIGHT SOURCE TYPE";
                    break;

                case eDALICommand2.QUERY_ACTUAL_LEVEL:
                    text = "QUERY ACTUAL LEVEL";
                    break;

                case eDALICommand2.QUERY_MAX_LEVEL:
                    text = "QUERY MAX LEVEL";
                    break;

                case eDALICommand2.QUERY_MIN_LEVEL:
                    text = "QUERY MIN LEVEL";
                    break;

                case eDALICommand2.QUERY_POWER_ON_LEVEL:
                    text = "QUERY POWER ON LEVEL";
                    break;

                case eDALICommand2.QUERY_SYSTEM_FAILURE_LEVEL:
                    text = "QUERY SYSTEM FAILURE LEVEL";
                    break;

                case eDALICommand2.QUERY_FADE_TIME_FADE_RATE:
                    text = "QUERY FADE TIME/FADE RATE";
                    break;

                case eDALICommand2.QUERY_MANUFACTURER_SPECIFIC_MODE:
                    text = "QUERY MANUFACTURER SPECIFIC MODE";
                    break;

                case eDALICommand2.QUERY_NEXT_DEVICE_TYPE:
                    text = "QUERY NEXT DEVICE TYPE";
                    break;

                case eDALICommand2.QUERY_EXTENDED_FADE_TIME:
                    text = "QUERY EXTENDED FADE TIME";
                    break;

                case eDALICommand2.QUERY_CONTROL_GEAR_FAILURE:
                    text = "QUERY CONTROL GEAR FAILURE";
                    break;

                case eDALICommand2.QUERY_SCENE_LEVEL_0:
                case eDALICommand2.QUERY_SCENE_LEVEL_1:
                case eDALICommand2.QUERY_SCENE_LEVEL_2:
                case eDALICommand2.QUERY_SCENE_LEVEL_3:
                case eDALICommand2.QUERY_SCENE_LEVEL_4:
                case eDALICommand2.QUERY_SCENE_LEVEL_5:
                case eDALICommand2.QUERY_SCENE_LEVEL_6:
                case eDALICommand2.QUERY_SCENE_LEVEL_7:
                case eDALICommand2.QUERY_SCENE_LEVEL_8:
                case eDALICommand2.QUERY_SCENE_LEVEL_9:
                case eDALICommand2.QUERY_SCENE_LEVEL_10:
                case eDALICommand2.QUERY_SCENE_LEVEL_11:
                case eDALICommand2.QUERY_SCENE_LEVEL_12:
                case eDALICommand2.QUERY_SCENE_LEVEL_13:
                case eDALICommand2.QUERY_SCENE_LEVEL_14:
                case eDALICommand2.QUERY_SCENE_LEVEL_15:
                    // Same offset rule counted from QUERY_SCENE_LEVEL_0.
                    int scene_number4 = (int)dali_command - (int)eDALICommand2.QUERY_SCENE_LEVEL_0;
                    text = "QUERY SCENE LEVEL " + scene_number4.ToString();
                    break;

                case eDALICommand2.QUERY_GROUPS_0_7:
                    text = "QUERY GROUPS 0-7";
                    break;

                case eDALICommand2.QUERY_GROUPS_8_15:
                    text = "QUERY GROUPS 8-15";
                    break;

                case eDALICommand2.QUERY_RANDOM_ADDRESS_H:
                    text = "QUERY RANDOM ADDRESS (H)";
                    break;

                case eDALICommand2.QUERY_RANDOM_ADDRESS_M:
                    text = "QUERY RANDOM ADDRESS (M)";
                    break;

                case eDALICommand2.QUERY_RANDOM_ADDRESS_L:
                    text = "QUERY RANDOM ADDRESS (L)";
                    break;

                case eDALICommand2.READ_MEMORY_LOCATION:
                    text = "READ MEMORY LOCATION";
                    break;

                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_0:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_1:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_2:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_3:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_4:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_5:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_6:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_7:                    
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_8:                 
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_9:                    
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_10:                   
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_11:                   
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_12:                  
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_13:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_14:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_15:                    
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_16:                    
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_17:                    
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_18:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_19:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_20:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_21:                   
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_22:                    
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_23:                    
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_24:                   
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_25:                    
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_26:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_27:                   
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_28:
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_29:                 
                case eDALICommand2.APPLICATION_EXTENDED_COMMAND_30:
                    // The appended number is the enum member's own numeric value, not the 0..30
                    // index taken from the frame.
                    text = "APPLICATION EXTENDED COMMAND " + ((uint)dali_command).ToString();
                    break;

                case eDALICommand2.WRITE_MEMORY_LOCATION_NO_REPLY:
                    text = "WRITE MEMORY LOCATION - NO REPLY";
                    break;

                // Explicit texts for names whose punctuation the enum name cannot hold, such as
                // the slash in RE-LIGHT/RESET or the hyphen in 1-10V.
                case eDALICommand2.DT202_RE_LIGHT_RESET_INHIBIT:
                    text = "DT202 RE-LIGHT/RESET INHIBIT";
                    break;

                case eDALICommand2.DT206_SET_OUTPUT_RANGE_TO_1_10V:
                    text = "DT206 SET OUTPUT RANGE TO 1-10V";
                    break;

                case eDALICommand2.DT206_SET_OUTPUT_RANGE_TO_0_10V:
                    text = "DT206 SET OUTPUT RANGE TO 0-10V";
                    break;

                case eDALICommand2.DT206_SWITCH_ON_INTERNAL_PULL_UP:
                    text = "DT206 SWITCH ON INTERNAL PULL-UP";
                    break;

                case eDALICommand2.DT206_SWITCH_OFF_INTERNAL_PULL_UP:
                    text = "DT206 SWITCH OFF INTERNAL PULL-UP";
                    break;

                case eDALICommand2.DT208_STORE_DTR_AS_UP_SWITCH_ON_THRESHOLD:
                    text = "DT208 STORE DTR AS UP SWITCH-ON THRESHOLD";
                    break;

                case eDALICommand2.DT208_STORE_DTR_AS_UP_SWITCH_OFF_THRESHOLD:
                    text = "DT208 STORE DTR AS UP SWITCH-OFF THRESHOLD";
                    break;

                case eDALICommand2.DT208_STORE_DTR_AS_DOWN_SWITCH_ON_THRESHOLD:
                    text = "DT208 STORE DTR AS DOWN SWITCH-ON THRESHOLD";
                    break;

                case eDALICommand2.DT208_STORE_DTR_AS_DOWN_SWITCH_OFF_THRESHOLD:
                    text = "DT208 STORE DTR AS DOWN SWITCH-OFF THRESHOLD";
                    break;

                case eDALICommand2.DT208_STORE_DTR_AS_ERROR_HOLD_OFF_TIME__DISCARDED:
                    text = "DT208 STORE DTR AS ERROR HOLD-OFF TIME - DISCARDED";
                    break;

                case eDALICommand2.DT208_QUERY_UP_SWITCH_ON_THRESHOLD:
                    text = "DT208 QUERY UP SWITCH-ON THRESHOLD";
                    break;

                case eDALICommand2.DT208_QUERY_UP_SWITCH_OFF_THRESHOLD:
                    text = "DT208 QUERY UP SWITCH-OFF THRESHOLD";
                    break;

                case eDALICommand2.DT208_QUERY_DOWN_SWITCH_ON_THRESHOLD:
                    text = "DT208 QUERY DOWN SWITCH-ON THRESHOLD";
                    break;

                case eDALICommand2.DT208_QUERY_DOWN_SWITCH_OFF_THRESHOLD:
                    text = "DT208 QUERY DOWN SWITCH-OFF THRESHOLD";
                    break;

                case eDALICommand2.DT208_QUERY_ERROR_HOLD_OFF_TIME__DISCARDED:
                    text = "DT208 QUERY ERROR HOLD-OFF TIME - DISCARDED";
                    break;

                case eDALICommand2.DT209_SET_TEMPORARY_x_COORDINATE:
                    text = "DT209 SET TEMPORARY x-COORDINATE";
                    break;

                case eDALICommand2.DT209_SET_TEMPORARY_y_COORDINATE:
                    text = "DT209 SET TEMPORARY y-COORDINATE";
                    break;

                case eDALICommand2.DT209_x_COORDINATE_STEP_UP:
                    text = "DT209 x-COORDINATE STEP UP";
                    break;

                case eDALICommand2.DT209_x_COORDINATE_STEP_DOWN:
                    text = "DT209 x-COORDINATE STEP DOWN";
                    break;

                case eDALICommand2.DT209_y_COORDINATE_STEP_UP:
                    text = "DT209 y-COORDINATE STEP UP";
                    break;

                case eDALICommand2.DT209_y_COORDINATE_STEP_DOWN:
                    text = "DT209 y-COORDINATE STEP DOWN";
                    break;

                case eDALICommand2.DT209_STORE_xy_COORDINATE_PRIMARY_N__DISCARDED:
                    text = "DT209 STORE xy-COORDINATE PRIMARY N - DISCARDED";
                    break;

                case eDALICommand2.DT209_QUERY_GEAR_FEATURES_STATUS:
                    text = "DT209 QUERY GEAR FEATURES/STATUS";
                    break;

                // Reserved commands start from the converted enum name. Frames tagged as extended
                // opcodes 0xE0..0xFE then get a device-type prefix or an application-extended
                // text.
                case eDALICommand2.RESERVED_COMMAND:
                    text = dali_command.ToString();
                    text = text.Replace("__", " - ");
                    text = text.Replace("_", " ");
                    text = text.Trim();

                    // Only additional data built by the device-type branch of GetCommandFromFrame
                    // matches: top byte NORMAL_RESERVED_COMMAND_FLAG and low byte 0xE0..0xFE.
                    // 0x020000E5 matches; 0x0200000D does not.
                    if(additional_data.HasValue && (additional_data.Value & 0xFF000000) == NORMAL_RESERVED_COMMAND_FLAG && (additional_data.Value & 0xFF) >= 0xE0 && (additional_data.Value & 0xFF) <= 0xFE)
                    {
                        // device_type 0..8 becomes the prefix "DT201 ".."DT209 ". The third pass
                        // below strips it again and turns it into device-type text.
                        if (device_type.HasValue && device_type >= 0 && device_type <= 8)
                        {
                            switch (device_type)
                            {
                                case 0:
                                    text = "DT201 " + text;
                                    break;
                                case 1:
                                    text = "DT202 " + text;
                                    break;
                                case 2:
                                    text = "DT203 " + text;
                                    break;
                                case 3:
                                    text = "DT204 " + text;
                                    break;
                                case 4:
                                    text = "DT205 " + text;
                                    break;
                                case 5:
                                    text = "DT206 " + text;
                                    break;
                                case 6:
                                    text = "DT207 " + text;
                                    break;
                                case 7:
                                    text = "DT208 " + text;
                                    break;
                                case 8:
                                    text = "DT209 " + text;
                                    break;
                            }
                        }
                        else
                        {
                            // Without a device type in 0..8 the text becomes the application
                            // extended text followed by the low byte in decimal, 229 for
                            // 0x020000E5.
                            text = "APPLICATION EXTENDEND COMMAND " + ((additional_data) & 0xFF).ToString();
                        }
                    }
                    break;

                // "__" is replaced before "_" so that a double underscore becomes " - " rather
                // than two spaces: DT205_QUERY_REFERENCE_RUNNING__DISCARDED becomes "DT205 QUERY
                // REFERENCE RUNNING - DISCARDED".
                default:
                    text = dali_command.ToString();
                    text = text.Replace("__", " - ");
                    text = text.Replace("_", " ");
                    text = text.Trim();
                    break;


            }

            // Second pass: a suffix describing additional_data, empty when it is null. The (byte)
            // casts below keep only the low 8 bits in the default unchecked context.
            string data_text = ""; 


            switch (dali_command)
            {

                case eDALICommand2.INITIALISE:
                    if (additional_data != null)
                    {
                        // GetInitialiseValue explains the selection byte, e.g. 0x0B as "short
                        // address 5".
                        data_text = " (device = " + cDALIHelper.GetValueAndValueBinary((byte)(additional_data.Value)) + " / " + (GetInitialiseValue((byte)(additional_data.Value))) + ")";
                    }
                    break;

                case eDALICommand2.ENABLE_DEVICE_TYPE:                
                    if (additional_data != null)
                    {
                        // The device type byte is named with as_answer false, so 0xFE and 0xFF
                        // show as "unknown".
                        data_text = " (data = " + cDALIHelper.GetValue((byte)(additional_data.Value)) +  " / " + (GetDeviceType((byte)(additional_data.Value), false)) + ")";
                    }
                    break;

                case eDALICommand2.DTR0:
                case eDALICommand2.DTR1:
                case eDALICommand2.DTR2:
                case eDALICommand2.SEARCHADDRH:
                case eDALICommand2.SEARCHADDRM:
                case eDALICommand2.SEARCHADDRL:
                case eDALICommand2.WRITE_MEMORY_LOCATION:
                case eDALICommand2.WRITE_MEMORY_LOCATION_NO_REPLY:
                    if (additional_data != null)
                    {
                        data_text = " (data = " + cDALIHelper.GetValueAndValueBinary((byte)(additional_data.Value)) + ")";
                    }
                    break;                

                case eDALICommand2.PROGRAM_SHORT_ADDRESS:
                    if (additional_data != null)
                    {
                        // GetProgramShortAddressValue adds "MASK", a short address or "no change".
                        data_text = " (data = " + cDALIHelper.GetValueAndValueBinary((byte)(additional_data.Value)) + " / " + (GetProgramShortAddressValue((byte)(additional_data.Value))) + ")";
                    }
                    break;

                case eDALICommand2.VERIFY_SHORT_ADDRESS:
                    {
                        if (additional_data != null)
                        {
                            // GetVerifyShortAddressValue adds the short address or "unknown".
                            data_text = " (data = " + cDALIHelper.GetValueAndValueBinary((byte)(additional_data.Value)) + " / " + (GetVerifyShortAddressValue((byte)(additional_data.Value))) + ")";
                        }
                        break;
                    }

                case eDALICommand2.DAPC:
                    if (additional_data != null)
                    {
                        // DAPC data is a level, labelled as such.
                        data_text = " (level = " + cDALIHelper.GetValue((byte)(additional_data.Value)) + ")";
                    }
                    break;

                case eDALICommand2.RESERVED_COMMAND:
                    if (additional_data != null)
                    {
                        // The flag in the top byte selects the format: special and
                        // address-reserved frames show all 16 bits, normal reserved ones only the
                        // opcode. SPECIAL is tested first, and any value with a zero top byte
                        // matches ADDRESS_RESERVED_COMMAND_FLAG.
                        if ((additional_data.Value & 0xFF000000) == SPECIAL_RESERVED_COMMAND_FLAG)
                        {
                            data_text = " (special command reserved 0x" + (additional_data.Value & 0xFFFF).ToString("X4") + ")";
                        }
                        else if ((additional_data.Value & 0xFF000000) == ADDRESS_RESERVED_COMMAND_FLAG)
                        {
                            // 0x0000D012 prints as "address / opcode byte reserved 0xD012".
                            data_text = " (address / opcode byte reserved 0x" + (additional_data.Value & 0xFFFF).ToString("X4") + ")";
                        }
                        else if ((additional_data.Value & 0xFF000000) == NORMAL_RESERVED_COMMAND_FLAG)
                        {
                            // 0x020000E5 prints as "command reserved 0xE5".
                            data_text = " (command reserved 0x" + (additional_data.Value & 0xFF).ToString("X2") + ")";
                        }
                        else
                        {
                            // Any other top byte still shows the low 16 bits.
                            data_text = " (0x" + (additional_data.Value & 0xFFFF).ToString("X4") + ")";
                        }
                    }
                    break;

                // Other commands with data, such as OPCODE or application extended commands
                // decoded with their index, show the byte in the generic data form.
                default:
                    if (additional_data != null)
                    {
                        data_text = " (data = " + cDALIHelper.GetValueAndValueBinary((byte)(additional_data.Value)) + ")";
                    }
                    break;
                    
            }

            // Third pass: a leading "DT20x " in the base text is removed and turned into
            // device-type strings for the chosen mode.
            string device_info = "";
            string device_type_2_info = "";
            string device_type_3_info = "";
            string device_type_4_info = "";
            string device_type_5_info = "";
            string device_type_6_info = "";

            // Texts shorter than six characters cannot hold the prefix and skip this pass.
            if (text.Length >= 6)
            {
                int? device_type_var = null;

                string submode = text.Substring(0, 6);

                switch (submode)
                {
                    case "DT201 ":
                    case "DT202 ":
                    case "DT203 ":
                    case "DT204 ":
                    case "DT205 ":
                    case "DT206 ":
                    case "DT207 ":
                    case "DT208 ":
                    case "DT209 ":
                        // The three digits after "DT", minus 0xC9 (201), give the device type:
                        // "DT207 " gives 6.
                        device_type_var = Convert.ToInt32(text.Substring(2, 3)) - 0xC9;
                        // The prefix is removed so that modes which place the device information
                        // elsewhere do not show it twice.
                        text = text.Substring(6);
                        text = text.Trim();
                        break;

                    default:
                        break;

                }

                // For device type 6 the six strings are " (device type 6 / LED)", " (device type
                // 6)", "Device Type 6 / LED ", "DT207 / LED ", "Device Type 6 " and "DT207 ".
                // Commands without a prefix leave all of them empty.
                if (device_type_var.HasValue)
                {
                    device_info = " (device type " + device_type_var.ToString() + " / " + GetDeviceType((byte)device_type_var.Value, false) + ")";

                    device_type_2_info = " (device type " + device_type_var.ToString() + ")";

                    device_type_3_info = "Device Type " + device_type_var.ToString() + " / " + GetDeviceType((byte)device_type_var.Value, false) + " ";

                    device_type_4_info = "DT" + (device_type_var + 201).ToString() + " / " + GetDeviceType((byte)device_type_var.Value, false) + " ";

                    device_type_5_info = "Device Type " + device_type_var.ToString() + " ";

                    device_type_6_info = "DT" + (device_type_var + 201).ToString() + " ";


                }



            }

            // Modes 1..5 select a format; null or any other value uses the default suffix form.
            // With base "QUERY FEATURES", no data and device type 6: mode 1 gives "QUERY FEATURES
            // (device type 6)", mode 3 gives "DT207 / LED QUERY FEATURES", and the default gives
            // "QUERY FEATURES (device type 6 / LED)".
            if (device_type_string_mode == 1)
            {
                text = text + data_text + device_type_2_info;
            }
            else if (device_type_string_mode == 2)
            {
                text = device_type_3_info + text + data_text;
            }
            else if (device_type_string_mode == 3)
            {
                text = device_type_4_info + text + data_text;
            }
            else if (device_type_string_mode == 4)
            {
                text = device_type_5_info + text + data_text;
            }
            else if (device_type_string_mode == 5)
            {
                text = device_type_6_info + text + data_text;
            }
            else
            {
                // Default form: name, then data, then device type with its name.
                text = text + data_text + device_info;
            }

            return text;
        }

        /// <summary>
        /// Explains an INITIALISE data byte: 0 selects all control gear, 0xFF only gear without a
        /// short address, a byte of the form 0AAAAAA1 one short address, and any other byte matches
        /// none.
        /// </summary>
        public static string GetInitialiseValue(byte data_byte)
        {
            if (data_byte == 0)
            {
                return "all control gears";
            }
            else if (data_byte == 0xFF)
            {
                return "all control gears without short address";
            }
            else if ((data_byte & 0x81) == 0x01)
            {
                // 0x0B has bit 0 set and bit 7 clear, so it gives "short address 5".
                return "short address " + GetShiftedShortAddress(data_byte);
            }
            else
            {
                return "none";
            }
        }

        /// <summary>
        /// Explains a PROGRAM_SHORT_ADDRESS byte: 0xFF is MASK, 0AAAAAA1 is a short address, and
        /// any other byte reads "no change".
        /// </summary>
        public static string GetProgramShortAddressValue(byte data_byte)
        {
            if (data_byte == 0xFF)
            {
                return "MASK";
            }
            else if ((data_byte & 0x81) == 0x01)
            {
                return "short address " + GetShiftedShortAddress(data_byte);
            }
            else
            {
                return "no change";
            }
        }


        /// <summary>
        /// Only the 0AAAAAA1 form is meaningful here; other bytes, 0xFF included, read "unknown".
        /// </summary>
        public static string GetVerifyShortAddressValue(byte data_byte)
        {
            if ((data_byte & 0x81) == 0x01)
            {
                return "short address " + GetShiftedShortAddress(data_byte);
            }
            else
            {
                return "unknown";
            }
        }


        /// <summary>
        /// Maps a light source type answer to text.
        /// </summary>
        public static string GetLightSourceType(byte data_byte)
        {
            if (data_byte == 0x00)
            {
                return "low pressure fluorescent";
            }
            else if (data_byte == 0x02)
            {
                return "HID";
            }
            else if (data_byte == 0x03)
            {
                return "low voltage halogen";
            }
            else if (data_byte == 0x04)
            {
                return "incandescent";
            }
            else if (data_byte == 0x06)
            {
                return "LED";
            }
            else if (data_byte == 0x07)
            {
                return "OLED";
            }
            else if (data_byte == 0xFC)
            {
                return "other";
            }
            else if (data_byte == 0xFD)
            {
                return "unknown light source type";
            }
            else if (data_byte == 0xFE)
            {
                return "no light source";
            }
            else if (data_byte == 0xFF)
            {
                return "multiple light source types";
            }
            else
            {
                // Codes without a case, namely 0x01, 0x05 and 0x08..0xFB, read "reserved".
                return "reserved";
            }
        }

        /// <summary>
        /// Reads a short address stored in bits 1..6, with bit 0 set and bit 7 clear. 0xFF is
        /// "MASK", and every other byte is "invalid", including 0x0A, whose bit 0 is clear.
        /// </summary>
        public static string GetShiftedShortAddress(byte data_byte)
        {
            if (data_byte == 0xFF)
            {
                return "MASK";
            }
            else if ((data_byte & 0x81) == 0x01)
            {
                // 0x0B gives "5" and 0x7F gives "63".
                return (((data_byte & 0x7E) >> 1).ToString());
            }
            else
            {
                return "invalid";
            }
        }

        /// <summary>
        /// Names device types 0..8. For 0xFE and 0xFF the text depends on as_answer: as a query
        /// answer they read "none" and "multiple", as command data "unknown". GetCommandName passes
        /// false; PrintBackwardFrameEvaluation passes true.
        /// </summary>
        public static string GetDeviceType(byte data_byte, bool as_answer)
        {
            switch (data_byte)
            {
                case 0x00:
                    return "flourescent";
                case 0x01:
                    return "self-contained emergency";
                case 0x02:
                    return "HID";
                case 0x03:
                    return "halogen";
                case 0x04:
                    return "dimmer";
                case 0x05:
                    return "1-10V";
                case 0x06:
                    return "LED";
                case 0x07:
                    return "switching";
                case 0x08:
                    return "colour";

                // 0xFE as an answer means no device type.
                case 0xFE:
                    if (as_answer)
                    {
                        return "none";
                    }
                    else
                    {
                        return "unknown";
                    }



                case 0xFF:
                    if (as_answer)
                    {
                        return "multiple";
                    }
                    else
                    {
                        return "unknown";
                    }

                default:
                    return "unknown";
            }
        }


        /// <summary>
        /// Reads the fade time from the high nibble of a combined answer byte.
        /// </summary>
        public static string GetFadeTime(byte value)
        {
            // 0x47 has high nibble 4 and gives "2.0 s".
            switch ((value >> 4) & 0x0F)
            {
                case 0:
                    return "no fade";
                case 1:
                    return "0.7 s";
                case 2:
                    return "1.0 s";
                case 3:
                    return "1.4 s";
                case 4:
                    return "2.0 s";
                case 5:
                    return "2.8 s";
                case 6:
                    return "4.0 s";
                case 7:
                    return "5.7 s";
                case 8:
                    return "8.0 s";
                case 9:
                    return "11.3 s";
                case 10:
                    return "16.0 s";
                case 11:
                    return "22.6 s";
                case 12:
                    return "32.0 s";
                case 13:
                    return "45.3 s";
                case 14:
                    return "64.0 s";
                case 15:
                    return "90.5 s";
                default:
                    return "unknown";
            }
        }

        /// <summary>
        /// Reads the fade rate from the low nibble of the same combined byte.
        /// </summary>
        public static string GetFadeRate(byte value)
        {
            // 0x47 has low nibble 7 and gives "44.7 steps/s"; 0 reads "not applicable".
            switch (value & 0x0F)
            {
                case 0:
                    return "not applicable";
                case 1:
                    return "358 steps/s";
                case 2:
                    return "253 steps/s";
                case 3:
                    return "179 steps/s";
                case 4:
                    return "127 steps/s";
                case 5:
                    return "89.4 steps/s";
                case 6:
                    return "63.3 steps/s";
                case 7:
                    return "44.7 steps/s";
                case 8:
                    return "31.6 steps/s";
                case 9:
                    return "22.4 steps/s";
                case 10:
                    return "15.8 steps/s";
                case 11:
                    return "11.2 steps/s";
                case 12:
                    return "7.9 steps/s";
                case 13:
                    return "5.6 steps/s";
                case 14:
                    return "4.0 steps/s";
                case 15:
                    return "2.8 steps/s";
                default:
                    return "unknown";
            }
        }


        /// <summary>
        /// Decodes an extended fade time byte: bits 4..6 select a multiplier and bits 0..3 a base
        /// of 1..16. The 0x07 mask ignores bit 7.
        /// </summary>
        public static string GetExtendedFadeTime(byte value)
        {
            int multiplier = ((value >> 4) & 0x07);
            // The base is the low nibble plus one, so nibble 0xB gives 12.
            double result = (((value) & 0x0F) + 1);

            switch (multiplier)
            {
                // Multiplier 0 always gives "0 ms", whatever the base. Other traced values: 0x13
                // gives 4 × 100 = "400 ms", 0x2B gives "12 s", 0x31 gives "20 s", 0x40 gives "1
                // min".
                case 0:
                    result *= 0;
                    return result.ToString() + " ms";
                case 1:
                    result *= 100;
                    return result.ToString() + " ms";
                case 2:
                    result *= 1;
                    return result.ToString() + " s";
                case 3:
                    result *= 10;
                    return result.ToString() + " s";
                case 4:
                    result *= 1;
                    return result.ToString() + " min";
                case 5:
                case 6:
                case 7:
                    // Multipliers 5..7 have no unit and read "reserved".
                    return "reserved";
                default:
                    return "unknown";
            }
        }


        /// <summary>
        /// Names a command element. Bit-pattern frames are described by their size and pattern.
        /// Other commands are named through the enum-based GetCommandName with no device type and
        /// the default mode, and the address text is dropped. A null command gives an empty string.
        /// </summary>
        public static string GetCommandName(cCommandElement2 command, bool exclude_start_bit_when_bitpattern, bool force_hex_print = false)
        {
            string text = "";
            if (command != null)
            {

                if (command.m_is_test_bitpattern_frame)
                {
                    // The size counts every bit of the pattern, including a start bit when one was
                    // added.
                    string bit_text = command.m_bitpattern_size.ToString() + " bit";
                    if (command.m_start_bit_added)
                    {
                        if (exclude_start_bit_when_bitpattern)
                        {
                            // With a start bit added and excluded from display, a 17-bit pattern
                            // is labelled "start bit + 16 bit"; the same flag goes to the
                            // cDALIHelper formatters.
                            bit_text = "start bit + " + (command.m_bitpattern_size-1).ToString() + " bit";
                        }
                    }

                    // force_hex_print overrides the element's binary choice; m_print_prefix
                    // decides whether "0x" or "0b" precedes the pattern.
                    if (command.m_print_as_hex | force_hex_print)
                    {
                        if (command.m_print_prefix)
                        {
                            text = "hexpattern (" + bit_text + "): 0x" + cDALIHelper.GetHexPatternString(command, exclude_start_bit_when_bitpattern);
                        }
                        else
                        {
                            text = "hexpattern (" + bit_text + "): " + cDALIHelper.GetHexPatternString(command, exclude_start_bit_when_bitpattern);
                        }
                    }
                    else
                    {
                        if (command.m_print_prefix)
                        {
                            text = "bitpattern (" + bit_text + "): 0b" + cDALIHelper.GetBitPatternString(command, exclude_start_bit_when_bitpattern);
                        }
                        else
                        {
                            text = "bitpattern (" + bit_text + "): " + cDALIHelper.GetBitPatternString(command, exclude_start_bit_when_bitpattern);
                        }
                    }

                }
                else
                {
                    // Placeholders that the private overload may overwrite; only the command text
                    // is kept.
                    string dummy1 = "-";
                    string command_name = "-";

                    // device_type is null, so RESERVED_COMMAND values with extended opcodes are
                    // named as application extended commands rather than with a DT prefix.
                    GetCommandName(command.m_command, command.m_additional_data, null, command.m_address_info, ref dummy1, ref command_name);

                    text = command_name;
                }          

            }

            return text;
        }


        /// <summary>
        /// Short form used by PreProcessCommand: it excludes the start bit from bit-pattern labels
        /// and keeps the element's own hex or binary choice.
        /// </summary>
        public static string GetCommandName(cCommandElement2 command)
        {
            return GetCommandName(command, true, false);
        }



        /// <summary>
        /// Describes a captured forward frame as address and command texts. Decoding succeeds on
        /// every path, so the command text is always replaced, while the address text stays "-" for
        /// special commands, whose decoded address is null. device_type plays the same role as in
        /// GetCommandFromFrame.
        /// </summary>
        public static void PrintForwardFrame(UInt32 frame_data, int? device_type, ref string address, ref string command)
        {
            eDALICommand2 l_command = eDALICommand2.RESERVED_COMMAND;
            int? l_additional_data = null;
            cAddressInformation2 address_info = null;

            bool result = GetCommandFromFrame(frame_data, device_type, ref l_command, ref l_additional_data, ref address_info);
            // Set after decoding, so they replace whatever the caller passed in.
            address = "-";
            command = "-";
            if (result)
            {
                // The same device_type is used for naming, so reserved extended opcodes get the
                // matching DT prefix.
                GetCommandName(l_command, l_additional_data, device_type, address_info, ref address, ref command);
            }
        }

        /// <summary>
        /// A backward frame holds a single answer byte with no address. Only bits 0..7 are shown,
        /// and the address stays "-".
        /// </summary>
        public static void PrintBackwardFrame(UInt32 frame_data, ref string address, ref string command)
        {
            Byte data_byte = Convert.ToByte(frame_data & 0xFF);

            address = "-";
            command = "-";
            command = cDALIHelper.GetValueAndValueBinary(data_byte);
        }

        /// <summary>
        /// Explains a backward-frame answer using the forward frame that caused it. prev_frame_data
        /// is decoded with the same device_type, and the answer byte is read according to that
        /// command. Commands without a case leave evaluation empty; this includes every device-type
        /// query and every non-query.
        /// </summary>
        public static void PrintBackwardFrameEvaluation(UInt32 bf_frame_data, UInt32 prev_frame_data, int? device_type, ref string evaluation)
        {
            Byte data_byte = Convert.ToByte(bf_frame_data & 0xFF);


            eDALICommand2 l_prev_command = eDALICommand2.RESERVED_COMMAND;
            int? l_prev_additional_data = null;
            cAddressInformation2 l_presv_address_info = null;
            // Decoding succeeds on every path, so result is always true; an unknown previous frame
            // decodes to RESERVED_COMMAND, which has no case below.
            bool result = GetCommandFromFrame(prev_frame_data, device_type, ref l_prev_command, ref l_prev_additional_data, ref l_presv_address_info);
            // Cleared before the switch so that unmatched commands return an empty string rather
            // than the caller's text.
            evaluation = "";
            if (result)
            {
                switch (l_prev_command)
                {
                    // The status answer is split LSB first, from bit 0 (control gear failure) to
                    // bit 7 (power cycle seen). 0x05 has bits 0 and 2 set, the masks for control
                    // gear failure and lamp on.
                    case eDALICommand2.QUERY_STATUS:
                        evaluation = evaluation + "control gear failure = " + cDALIHelper.GetYesNoBits(data_byte, 0x01) + ", ";
                        evaluation = evaluation + "lamp failure = " + cDALIHelper.GetYesNoBits(data_byte, 0x02) + ", ";
                        evaluation = evaluation + "lamp on = " + cDALIHelper.GetYesNoBits(data_byte, 0x04) + ", ";
                        evaluation = evaluation + "limit error = " + cDALIHelper.GetYesNoBits(data_byte, 0x08) + ", ";
                        evaluation = evaluation + "fade running = " + cDALIHelper.GetYesNoBits(data_byte, 0x10) + ", ";
                        evaluation = evaluation + "reset state = " + cDALIHelper.GetYesNoBits(data_byte, 0x20) + ", ";
                        evaluation = evaluation + "missing short address = " + cDALIHelper.GetYesNoBits(data_byte, 0x40) + ", ";
                        evaluation = evaluation + "power cycle seen = " + cDALIHelper.GetYesNoBits(data_byte, 0x80);
                        return;

                    // Yes/no answers go through cDALIHelper.GetYes.
                    case eDALICommand2.QUERY_CONTROL_GEAR_PRESENT:
                        evaluation = "control gear present = " + cDALIHelper.GetYes(data_byte);
                        return;

                    case eDALICommand2.QUERY_LAMP_FAILURE:
                        evaluation = "lamp failure = " + cDALIHelper.GetYes(data_byte);
                        return;

                    case eDALICommand2.QUERY_LAMP_POWER_ON:
                        evaluation = "lamp power on = " + cDALIHelper.GetYes(data_byte);
                        return;

                    case eDALICommand2.QUERY_LIMIT_ERROR:
                        evaluation = "limit error = " + cDALIHelper.GetYes(data_byte);
                        return;

                    case eDALICommand2.QUERY_RESET_STATE:
                        evaluation = "reset state = " + cDALIHelper.GetYes(data_byte);
                        return;

                    case eDALICommand2.QUERY_MISSING_SHORT_ADDRESS:
                        evaluation = "missing short address = " + cDALIHelper.GetYes(data_byte);
                        return;

                    case eDALICommand2.QUERY_VERSION_NUMBER:
                        evaluation = "version = " + cDALIHelper.GetValue(data_byte);
                        return;

                    case eDALICommand2.QUERY_CONTENT_DTR0:
                        evaluation = "DTR0 = " + cDALIHelper.GetValueAndValueBinary(data_byte);
                        return;

                    // as_answer true, so 0xFE reads "none" and 0xFF "multiple".
                    case eDALICommand2.QUERY_DEVICE_TYPE:
                        evaluation = "device type = " + cDALIHelper2.GetDeviceType(data_byte, true);
                        return;

                    case eDALICommand2.QUERY_PHYSICAL_MINIMUM:
                        // 0 and 255 (DALI_MASK) are reported as invalid before any level
                        // conversion; the max and min level answers follow the same rule.
                        if ((data_byte == DALI_MASK) || (data_byte == 0))
                        {
                            evaluation = "physical minimum = invalid";
                            return;
                        }
                        evaluation = "physical minimum = " + cDALIHelper.GetLevel(data_byte);
                        return;

                    case eDALICommand2.QUERY_POWER_FAILURE:
                        evaluation = "power failure = " + cDALIHelper.GetYes(data_byte);
                        return;

                    case eDALICommand2.QUERY_CONTENT_DTR1:
                        evaluation = "DTR1 = " + cDALIHelper.GetValueAndValueBinary(data_byte);
                        return;

                    case eDALICommand2.QUERY_CONTENT_DTR2:
                        evaluation = "DTR2 = " + cDALIHelper.GetValueAndValueBinary(data_byte);
                        return;

                    case eDALICommand2.QUERY_OPERATING_MODE:
                        evaluation = "operating mode = " + cDALIHelper.GetOperatingMode(data_byte);
                        return;

                    case eDALICommand2.QUERY_LIGHT_SOURCE_TYPE:
                        evaluation = "light source = " + cDALIHelper2.GetLightSourceType(data_byte);
                        return;

                    case eDALICommand2.QUERY_ACTUAL_LEVEL:
                        // 255 means the level is unknown. Unlike the max and min answers, 0 is
                        // passed on as a level.
                        if (data_byte == DALI_YES)
                        {
                            evaluation = "actual level = unknown";
                            return;
                        }
                        evaluation = "actual level = " + cDALIHelper.GetLevel(data_byte);
                        return;

                    case eDALICommand2.QUERY_MAX_LEVEL:
                        if ((data_byte == DALI_MASK) || (data_byte == 0))
                        {
                            evaluation = "maximum level = invalid";
                            return;
                        }
                        evaluation = "maximum level = " + cDALIHelper.GetLevel(data_byte);
                        return;

                    case eDALICommand2.QUERY_MIN_LEVEL:
                        if ((data_byte == DALI_MASK) || (data_byte == 0))
                        {
                            evaluation = "minimum level = invalid";
                            return;
                        }
                        evaluation = "minimum level = " + cDALIHelper.GetLevel(data_byte);
                        return;

                    // Power-on and system-failure levels accept every byte, matching their 0..255
                    // ranges above.
                    case eDALICommand2.QUERY_POWER_ON_LEVEL:
                        evaluation = "power on level = " + cDALIHelper.GetLevel(data_byte);
                        return;

                    case eDALICommand2.QUERY_SYSTEM_FAILURE_LEVEL:
                        evaluation = "system failure level = " + cDALIHelper.GetLevel(data_byte);
                        return;

                    // One answer byte carries both values: the high nibble is fade time, the low
                    // nibble fade rate.
                    case eDALICommand2.QUERY_FADE_TIME_FADE_RATE:
                        evaluation = "fade time = " + cDALIHelper2.GetFadeTime(data_byte) + ", ";
                        evaluation = evaluation + "fade rate = " + cDALIHelper2.GetFadeRate(data_byte);
                        return;

                    case eDALICommand2.QUERY_MANUFACTURER_SPECIFIC_MODE:
                        evaluation = "manufacturer specific mode = " + cDALIHelper.GetYes(data_byte);
                        return;

                    // Same naming as QUERY_DEVICE_TYPE, with answer semantics for 0xFE and 0xFF.
                    case eDALICommand2.QUERY_NEXT_DEVICE_TYPE:
                        evaluation = "next device type = " + cDALIHelper2.GetDeviceType(data_byte, true);
                        return;

                    // An answer of 0x2B reads "extended fade time = 12 s".
                    case eDALICommand2.QUERY_EXTENDED_FADE_TIME:
                        evaluation = "extended fade time = " + cDALIHelper2.GetExtendedFadeTime(data_byte);
                        return;

                    case eDALICommand2.QUERY_CONTROL_GEAR_FAILURE:
                        evaluation = "control gear failure = " + cDALIHelper.GetYes(data_byte);
                        return;

                    case eDALICommand2.QUERY_SCENE_LEVEL_0:
                    case eDALICommand2.QUERY_SCENE_LEVEL_1:
                    case eDALICommand2.QUERY_SCENE_LEVEL_2:
                    case eDALICommand2.QUERY_SCENE_LEVEL_3:
                    case eDALICommand2.QUERY_SCENE_LEVEL_4:
                    case eDALICommand2.QUERY_SCENE_LEVEL_5:
                    case eDALICommand2.QUERY_SCENE_LEVEL_6:
                    case eDALICommand2.QUERY_SCENE_LEVEL_7:
                    case eDALICommand2.QUERY_SCENE_LEVEL_8:
                    case eDALICommand2.QUERY_SCENE_LEVEL_9:
                    case eDALICommand2.QUERY_SCENE_LEVEL_10:
                    case eDALICommand2.QUERY_SCENE_LEVEL_11:
                    case eDALICommand2.QUERY_SCENE_LEVEL_12:
                    case eDALICommand2.QUERY_SCENE_LEVEL_13:
                    case eDALICommand2.QUERY_SCENE_LEVEL_14:
                    case eDALICommand2.QUERY_SCENE_LEVEL_15:
                        // The scene index is the offset from QUERY_SCENE_LEVEL_0, so
                        // QUERY_SCENE_LEVEL_12 gives "scene level 12".
                        int scene_index = (int)l_prev_command - (int)eDALICommand2.QUERY_SCENE_LEVEL_0;
                        evaluation = "scene level " + scene_index.ToString() + " = " + cDALIHelper.GetLevel(data_byte);
                        return;

                    // Bit n of the answer is group n here, and group n + 8 in the next case.
                    case eDALICommand2.QUERY_GROUPS_0_7:
                        evaluation = "";
                        evaluation = evaluation + "group 0 = " + cDALIHelper.GetYesNoBits(data_byte, 0x01) + ", ";
                        evaluation = evaluation + "group 1 = " + cDALIHelper.GetYesNoBits(data_byte, 0x02) + ", ";
                        evaluation = evaluation + "group 2 = " + cDALIHelper.GetYesNoBits(data_byte, 0x04) + ", ";
                        evaluation = evaluation + "group 3 = " + cDALIHelper.GetYesNoBits(data_byte, 0x08) + ", ";
                        evaluation = evaluation + "group 4 = " + cDALIHelper.GetYesNoBits(data_byte, 0x10) + ", ";
                        evaluation = evaluation + "group 5 = " + cDALIHelper.GetYesNoBits(data_byte, 0x20) + ", ";
                        evaluation = evaluation + "group 6 = " + cDALIHelper.GetYesNoBits(data_byte, 0x40) + ", ";
                        evaluation = evaluation + "group 7 = " + cDALIHelper.GetYesNoBits(data_byte, 0x80);
                        return;

                    case eDALICommand2.QUERY_GROUPS_8_15:
                        evaluation = "";
                        evaluation = evaluation + "group 8 = " + cDALIHelper.GetYesNoBits(data_byte, 0x01) + ", ";
                        evaluation = evaluation + "group 9 = " + cDALIHelper.GetYesNoBits(data_byte, 0x02) + ", ";
                        evaluation = evaluation + "group 10 = " + cDALIHelper.GetYesNoBits(data_byte, 0x04) + ", ";
                        evaluation = evaluation + "group 11 = " + cDALIHelper.GetYesNoBits(data_byte, 0x08) + ", ";
                        evaluation = evaluation + "group 12 = " + cDALIHelper.GetYesNoBits(data_byte, 0x10) + ", ";
                        evaluation = evaluation + "group 13 = " + cDALIHelper.GetYesNoBits(data_byte, 0x20) + ", ";
                        evaluation = evaluation + "group 14 = " + cDALIHelper.GetYesNoBits(data_byte, 0x40) + ", ";
                        evaluation = evaluation + "group 15 = " + cDALIHelper.GetYesNoBits(data_byte, 0x80);
                        return;

                    case eDALICommand2.QUERY_RANDOM_ADDRESS_H:
                        evaluation = "random address (H) = " + cDALIHelper.GetValueAndValueBinary(data_byte);
                        return;

                    case eDALICommand2.QUERY_RANDOM_ADDRESS_M:
                        evaluation = "random address (M) = " + cDALIHelper.GetValueAndValueBinary(data_byte);
                        return;

                    case eDALICommand2.QUERY_RANDOM_ADDRESS_L:
                        evaluation = "random address (L) = " + cDALIHelper.GetValueAndValueBinary(data_byte);
                        return;

                    case eDALICommand2.READ_MEMORY_LOCATION:
                        evaluation = "memory value = " + cDALIHelper.GetValueAndValueBinary(data_byte);
                        return;

                    case eDALICommand2.QUERY_EXTENDED_VERSION_NUMBER:
                        evaluation = "extended version number = " + cDALIHelper.GetValue(data_byte);
                        return;

                    case eDALICommand2.COMPARE:
                        evaluation = "compare = " + cDALIHelper.GetYes(data_byte);
                        return;

                    case eDALICommand2.VERIFY_SHORT_ADDRESS:
                        evaluation = "verify short address = " + cDALIHelper.GetYes(data_byte);
                        return;

                    // QUERY_SHORT_ADDRESS answers use the shifted form, so 0x0B reads "short
                    // address = 5" and 0xFF reads "MASK".
                    case eDALICommand2.QUERY_SHORT_ADDRESS:
                        evaluation = "short address = " + GetShiftedShortAddress(data_byte);
                        return;

                    case eDALICommand2.WRITE_MEMORY_LOCATION:
                        evaluation = "memory value = " + cDALIHelper.GetValueAndValueBinary(data_byte);
                        return;

                }

                // Reached only for commands without a case, leaving evaluation empty.
                return;
            }
        }
    }

}
