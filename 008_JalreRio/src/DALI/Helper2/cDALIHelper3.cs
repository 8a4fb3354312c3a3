/*
 * Translates between 24-bit device command frames and cCommandElement3 objects, and turns both
 * directions into readable text. GetCommandMetaInfo is the single table of per-command rules:
 * payload range, whether an address is needed, how often the frame is sent, and what kind of query
 * it is. CommandMetaCheck and GetNumberOfTransmits read that table, and PreProcessCommand combines
 * them to store the encoded frame in command.m_preprocessed_data. In the other direction, the
 * private GetCommandFromFrame splits a frame into three bytes, classifies the first as a short,
 * group, broadcast, special or instance address, and maps the last byte (or the special sub-code)
 * to an eDALICommand3; unknown frames become RESERVED_DEVICE_COMMAND tagged with one of the three
 * *_RESERVED_COMMAND_FLAG values. The GetCommandName overloads and the Print* methods render
 * decoded commands and answer bytes, and PrintBackwardFrameEvaluation needs the preceding forward
 * frame to know how to read an answer byte.
 */
using System;
using System.Collections.Generic;
using JalreRio.DALI.Constants2;

namespace JalreRio.DALI.Helper2
{
    public static class cDALIHelper3
    {
        /// <summary>
        /// Tags are stored above bit 23 of additional_data for RESERVED_DEVICE_COMMAND so that
        /// GetCommandName can tell which decode path produced it. This zero tag marks a frame whose
        /// second byte made it an instance or opcode frame; the whole 24-bit frame is kept
        /// unchanged.
        /// </summary>
        public const int ADDRESS_RESERVED_COMMAND_FLAG = 0x000000;
        /// <summary>
        /// Set when the first byte selected a special command but the sub-code is not listed, e.g.
        /// frame 0xC1FF00 becomes 0x1C1FF00. PreProcessCommand also subtracts this value from an
        /// address-free command's enum value to recover its upper frame bytes.
        /// </summary>
        public const int SPECIAL_RESERVED_COMMAND_FLAG = 0x1000000;
        /// <summary>
        /// Set when a device-addressed frame carries an unlisted command byte; only that byte is
        /// kept, e.g. byte 0x50 becomes 0x2000050 and is printed as "device command reserved 0x50".
        /// </summary>
        public const int NORMAL_DEVICE_RESERVED_COMMAND_FLAG = 0x2000000;

        /// <summary>
        /// Validates a command against its meta-info entry and resolves its address. Returns false
        /// in these cases: a null command; an unknown command; a missing or out-of-range payload
        /// when one is required; an address requirement with a null standard_address; or a merged
        /// address that yields no address data. On success, additional_data holds the payload or
        /// null, and address_data holds the 16-bit address value. address_info is written only on
        /// the address path, and meta_info comes back filled through ref for the caller to reuse.
        /// </summary>
        private static bool CommandMetaCheck(cCommandElement3 command, cAddressInformation3 standard_address, ref cDALICommand3MetaInfo meta_info, ref int? additional_data, ref ushort? address_data, ref string address_info)
        {
            if (command == null)
            {
                return false;
            }
            // Fills meta_info, creating it if null; an enum value without a table entry stops the
            // check here.
            bool meta_get_result = GetCommandMetaInfo(command.m_command, ref meta_info);
            if (!meta_get_result)
            {
                return false;
            }
            bool return_value = false;
            // Reset so that a command whose entry takes no payload or no address reports null,
            // even when the element itself carries a value.
            additional_data = null;
            address_data = null;
            if ((command != null) && (meta_info != null))
            {
                return_value = true;
                if (meta_info.use_additional_data == true)
                {
                    // A required payload must be present; a null value fails the check instead of
                    // defaulting to zero.
                    if (command.m_additional_data != null)
                    {
                        additional_data = command.m_additional_data;
                        // Bounds are inclusive and each is skipped when null; for an entry with
                        // range 0..0xFF, a payload of 0xFF passes and 0x100 fails.
                        if ((meta_info.additional_data_min != null) && (additional_data < meta_info.additional_data_min))
                        {
                            return_value = false;
                        }
                        if ((meta_info.additional_data_max != null) && (additional_data > meta_info.additional_data_max))
                        {
                            return_value = false;
                        }
                    }
                    else
                    {
                        return_value = false;
                    }
                }
                // Address-free commands skip this whole block, leaving address_data null and
                // address_info untouched.
                if (meta_info.use_address == true)
                {
                    // standard_address must be non-null whenever the entry needs an address, even
                    // if the command carries its own; otherwise the check fails.
                    if (standard_address != null)
                    {
                        cAddressInformation3 final_address_info = null;
                        if (command.m_address_info == null)
                        {
                            // Without an address on the command, a new object built from the
                            // default is used rather than the default itself.
                            final_address_info = new cAddressInformation3(standard_address);
                        }
                        else
                        {
                            // Works on a new object built from the command's address and lets
                            // ReplaceIfNeeded consult the default; the merged object, not
                            // m_address_info, feeds the text and the address data.
                            final_address_info = new cAddressInformation3(command.m_address_info);
                            final_address_info.ReplaceIfNeeded(standard_address);
                        }
                        // The text is produced before the data, so address_info is set even when
                        // GetAddressData then yields null and the check fails.
                        address_info = final_address_info.ToString();
                        address_data = cAddressInformation3.GetAddressData(final_address_info);
                        // Uses &= so that an earlier payload failure is kept; a null address value
                        // fails the check as well.
                        return_value &= address_data != null;
                    }
                    else
                    {
                        return_value = false;
                    }
                }
            }
            return return_value;
        }

        /// <summary>
        /// Works out how many times a command is transmitted. The default is 1, or 2 when the entry
        /// has use_send_twice. Any m_number_of_transmits on m_transmit_info overrides both,
        /// including values such as 0 or 3. A null meta_info, as passed for bit pattern frames,
        /// only skips the send-twice rule; a null command gives 0.
        /// </summary>
        private static ushort GetNumberOfTransmits(cCommandElement3 command, cDALICommand3MetaInfo meta_info)
        {
            if (command != null)
            {
                ushort result = 1;
                if ((meta_info != null) && (meta_info.use_send_twice == true))
                {
                    result = 2;
                }
                if ((command.m_transmit_info != null) && (command.m_transmit_info.m_number_of_transmits != null))
                {
                    // The override is taken as given, so an entry that asks for two sends still
                    // goes out once if the transmit info says 1.
                    result = (ushort)(command.m_transmit_info.m_number_of_transmits);
                }
                return result;
            }
            return 0;
        }

        /// <summary>
        /// Public entry point that looks up the meta-info itself. Returns 0 for a null command or
        /// for a normal command with no table entry, so callers see 0 whenever the command cannot
        /// be resolved. Test bit pattern frames skip the lookup and get 1 unless their transmit
        /// info overrides it.
        /// </summary>
        public static ushort GetNumberOfTransmits(cCommandElement3 command)
        {
            if (command == null)
            {
                return 0;
            }
            cDALICommand3MetaInfo meta_info = null;
            // The && short-circuits, so bit pattern frames never reach GetCommandMetaInfo and
            // meta_info stays null.
            if ((command.m_is_test_bitpattern_frame == false) && !GetCommandMetaInfo(command.m_command, ref meta_info))
            {
                return 0;
            }
            else
            {
                return GetNumberOfTransmits(command, meta_info);
            }
        }

        /// <summary>
        /// Table of per-command encoding rules, written into meta_info, which is created when null.
        /// Each case sets the payload flag and inclusive bounds, whether a device address is
        /// needed, whether the frame goes out twice, and three DTR flags. Only query entries also
        /// set is_query and use_yes_no_query_answer; other cases leave those two fields as they
        /// were, which matters when one object is reused across lookups. Any enum value without a
        /// case returns false, and the object created for it is still handed back.
        /// </summary>
        public static bool GetCommandMetaInfo(eDALICommand3 command, ref cDALICommand3MetaInfo meta_info)
        {
            if (meta_info == null)
            {
                meta_info = new cDALICommand3MetaInfo();
            }
            switch (command)
            {
                // Addressed, no payload, sent twice; PreProcessCommand places the enum value
                // itself in the low byte under the resolved address.
                case eDALICommand3.IDENTIFY_DEVICE:
                case eDALICommand3.RESET_POWER_CYCLE_SEEN:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    break;
                // RESET uses the same settings as the two commands above: addressed, no payload,
                // repeated.
                case eDALICommand3.RESET:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    break;
                // Addressed and repeated like the reset group, but flagged as using DTR0. The DTR
                // flags are only recorded in this table; nothing in this class reads them.
                case eDALICommand3.RESET_MEMORY_BANK:
                case eDALICommand3.SET_SHORT_ADDRESS:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    break;
                // Write-enable and application-controller on/off entries: addressed, no payload,
                // repeated, no DTR flag.
                case eDALICommand3.ENABLE_WRITE_MEMORY:
                case eDALICommand3.ENABLE_APPLICATION_CONTROLLER:
                case eDALICommand3.DISABLE_APPLICATION_CONTROLLER:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    break;
                // Addressed and repeated, with DTR0 flagged and no payload.
                case eDALICommand3.SET_OPERATING_MODE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    break;
                // Group membership changes are addressed and repeated, and flag DTR1 and DTR2
                // rather than DTR0.
                case eDALICommand3.ADD_TO_DEVICE_GROUPS_0_15:
                case eDALICommand3.ADD_TO_DEVICE_GROUPS_16_31:
                case eDALICommand3.REMOVE_FROM_DEVICE_GROUPS_0_15:
                case eDALICommand3.REMOVE_FROM_DEVICE_GROUPS_16_31:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = true;
                    meta_info.use_dtr2 = true;
                    break;
                // Mode switches, notification switches and saving variables: addressed, repeated,
                // no payload.
                case eDALICommand3.START_QUIESCENT_MODE:
                case eDALICommand3.STOP_QUIESCENT_MODE:
                case eDALICommand3.ENABLE_POWER_CYCLE_NOTIFICATION:
                case eDALICommand3.DISABLE_POWER_CYCLE_NOTIFICATION:
                case eDALICommand3.SAVE_PERSISTENT_VARIABLES:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    break;
                // Queries are sent once and set is_query. This status answer is not marked as
                // yes/no; PrintBackwardFrameEvaluation splits it into single bits instead.
                case eDALICommand3.QUERY_DEVICE_STATUS:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;
                // Error queries are marked as yes/no answers; PrintBackwardFrameEvaluation renders
                // them with GetYesData.
                case eDALICommand3.QUERY_APPLICATION_CONTROLLER_ERROR:
                case eDALICommand3.QUERY_INPUT_DEVICE_ERROR:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;
                // Addressed yes/no query, sent once, no payload.
                case eDALICommand3.QUERY_MISSING_SHORT_ADDRESS:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;
                // Value queries sent once without payload; their answers are printed as numbers or
                // value-plus-binary by PrintBackwardFrameEvaluation.
                case eDALICommand3.QUERY_VERSION_NUMBER:
                case eDALICommand3.QUERY_NUMBER_OF_INSTANCES:
                case eDALICommand3.QUERY_CONTENT_DTR0:
                case eDALICommand3.QUERY_CONTENT_DTR1:
                case eDALICommand3.QUERY_CONTENT_DTR2:
                case eDALICommand3.QUERY_RANDOM_ADDRESS_H:
                case eDALICommand3.QUERY_RANDOM_ADDRESS_M:
                case eDALICommand3.QUERY_RANDOM_ADDRESS_L:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;
                // Sent once as an addressed value query, with DTR0 and DTR1 flagged.
                case eDALICommand3.READ_MEMORY_LOCATION:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = true;
                    meta_info.use_dtr2 = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;
                // Addressed yes/no queries; each answer is printed with GetYes.
                case eDALICommand3.QUERY_APPLICATION_CONTROLLER_ENABLED:
                case eDALICommand3.QUERY_MANUFACTURER_SPECIFIC_MODE:
                case eDALICommand3.QUERY_QUIESCENT_MODE:
                case eDALICommand3.QUERY_POWER_CYCLE_NOTIFICATION:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;
                // Operating mode and group queries; the group answers are split into eight bits
                // when evaluated.
                case eDALICommand3.QUERY_OPERATING_MODE:
                case eDALICommand3.QUERY_DEVICE_GROUPS_0_7:
                case eDALICommand3.QUERY_DEVICE_GROUPS_8_15:
                case eDALICommand3.QUERY_DEVICE_GROUPS_16_23:
                case eDALICommand3.QUERY_DEVICE_GROUPS_24_31:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;
                // Capabilities query; its answer is split into three bits when evaluated.
                case eDALICommand3.QUERY_DEVICE_CAPABILITIES:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;
                // Addressed value query with DTR0 flagged.
                case eDALICommand3.QUERY_EXTENDED_VERSION_NUMBER:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;
                // Addressed yes/no queries, sent once.
                case eDALICommand3.QUERY_RESET_STATE:
                case eDALICommand3.QUERY_APPLICATION_CONTROLLER_ALWAYS_ACTIVE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;
                // Addressed, repeated and DTR0-flagged, but not a query.
                case eDALICommand3.SET_EVENT_PRIORITY:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    break;
                // Addressed value query sent once; the answer is printed as a plain number.
                case eDALICommand3.QUERY_EVENT_PRIORITY:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;
                // Feature type queries; their answers are rendered by GetFeatureType with
                // as_answer true.
                case eDALICommand3.QUERY_FEATURE_TYPE:
                case eDALICommand3.QUERY_NEXT_FEATURE_TYPE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;
                // OPCODE is the only entry that needs both an address and an 8-bit payload; the
                // payload replaces the enum value as the low byte. GetDALICommandList hides it
                // unless generic commands are requested.
                case eDALICommand3.OPCODE:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0;
                    meta_info.additional_data_max = 0xFF;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    break;
                // From here on, entries take no device address, so PreProcessCommand builds the
                // two upper frame bytes from the enum value. TERMINATE has no payload, so its low
                // byte becomes 0.
                case eDALICommand3.TERMINATE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    break;
                // Address-free with an 8-bit payload, and the only such entry that is sent twice.
                case eDALICommand3.INITIALISE:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0;
                    meta_info.additional_data_max = 0xFF;
                    meta_info.use_address = false;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    break;
                // Address-free, no payload, repeated; the low byte becomes 0.
                case eDALICommand3.RANDOMISE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = false;
                    meta_info.use_send_twice = true;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    break;
                // Address-free yes/no query; the answer is printed with GetYes.
                case eDALICommand3.COMPARE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;
                // Address-free, no payload, sent once; the low byte becomes 0.
                case eDALICommand3.WITHDRAW:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    break;
                // Address-free entries whose 8-bit payload becomes the low frame byte.
                case eDALICommand3.SEARCHADDRH:
                case eDALICommand3.SEARCHADDRM:
                case eDALICommand3.SEARCHADDRL:
                case eDALICommand3.PROGRAM_SHORT_ADDRESS:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0;
                    meta_info.additional_data_max = 0xFF;
                    meta_info.use_address = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    break;
                // Encoded like the group above, but marked as a yes/no query.
                case eDALICommand3.VERIFY_SHORT_ADDRESS:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0;
                    meta_info.additional_data_max = 0xFF;
                    meta_info.use_address = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;
                // Address-free value query; its answer is decoded with GetShiftedShortAddress.
                case eDALICommand3.QUERY_SHORT_ADDRESS:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;
                // Address-free query with an 8-bit payload and DTR0/DTR1 flagged; its answer is
                // printed as a memory value.
                case eDALICommand3.WRITE_MEMORY_LOCATION:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0;
                    meta_info.additional_data_max = 0xFF;
                    meta_info.use_address = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = true;
                    meta_info.use_dtr2 = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;
                // Same encoding as WRITE_MEMORY_LOCATION, but not marked as a query.
                case eDALICommand3.WRITE_MEMORY_LOCATION_NO_REPLY:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0;
                    meta_info.additional_data_max = 0xFF;
                    meta_info.use_address = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = true;
                    meta_info.use_dtr2 = false;
                    break;
                // Address-free entries with an 8-bit payload and no DTR flags.
                case eDALICommand3.DTR0:
                case eDALICommand3.DTR1:
                case eDALICommand3.DTR2:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0x00;
                    meta_info.additional_data_max = 0xFF;
                    meta_info.use_address = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    break;
                // Address-free with an 8-bit payload and all three DTR flags set.
                case eDALICommand3.SEND_TESTFRAME:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0x00;
                    meta_info.additional_data_max = 0xFF;
                    meta_info.use_address = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = true;
                    meta_info.use_dtr1 = true;
                    meta_info.use_dtr2 = true;
                    break;
                // Takes a 16-bit payload. PreProcessCommand ORs it into the low 16 bits, so its
                // high byte is combined with the middle byte taken from the enum value.
                case eDALICommand3.DIRECT_WRITE_MEMORY:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0x0000;
                    meta_info.additional_data_max = 0xFFFF;
                    meta_info.use_address = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = true;
                    meta_info.use_dtr2 = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;
                // 16-bit payload entries encoded like DIRECT_WRITE_MEMORY, but not queries.
                case eDALICommand3.DTR1_DTR0:
                case eDALICommand3.DTR2_DTR1:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0x0000;
                    meta_info.additional_data_max = 0xFFFF;
                    meta_info.use_address = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    break;
                // Has an entry so that lookups succeed, but PreProcessCommand refuses to encode it
                // and GetDALICommandList leaves it out.
                case eDALICommand3.RESERVED_DEVICE_COMMAND:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = false;
                    meta_info.use_send_twice = false;
                    meta_info.use_dtr0 = false;
                    meta_info.use_dtr1 = false;
                    meta_info.use_dtr2 = false;
                    break;
                // Any other enum value has no rules; every caller then treats the command as
                // unknown.
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Encodes a command into command.m_preprocessed_data and returns whether it succeeded.
        /// Test bit pattern frames are stored as given, with their own bit count. Every other
        /// command must pass CommandMetaCheck and must not be RESERVED_DEVICE_COMMAND; it is packed
        /// into a 24-bit value together with its transmit count, display name and address text. On
        /// any false return the element is left unchanged, and the method never reassigns command
        /// itself.
        /// </summary>
        public static bool PreProcessCommand(ref cCommandElement3 command, cAddressInformation3 standard_address)
        {
            if (command != null)
            {
                bool result = false;
                // Bit pattern frames bypass all meta checks.
                if (command.m_is_test_bitpattern_frame == true)
                {
                    // Bit pattern frames have no meta entry, so only their transmit info can
                    // change the count from 1.
                    ushort transmits = GetNumberOfTransmits(command, null);
                    // The fourth argument is true here and false for encoded commands below, and
                    // no address text is attached.
                    command.m_preprocessed_data = new cPreProcessedData(transmits, command.m_bitpattern, command.m_bitpattern_size, true, GetCommandName(command), null);
                    result = true;
                }
                else
                {
                    cDALICommand3MetaInfo meta_info = null;
                    int? additional_data = null;
                    ushort? address_data = null;
                    string addres_info = null;
                    // meta_info comes back filled through ref and drives the packing below.
                    bool meta_check_result = CommandMetaCheck(command, standard_address, ref meta_info, ref additional_data, ref address_data, ref addres_info);
                    if (meta_check_result == false)
                    {
                        return false;
                    }
                    ushort transmits = GetNumberOfTransmits(command, meta_info);
                    // Checked after the meta check because a reserved command has a table entry,
                    // so CommandMetaCheck alone does not stop it.
                    if (command.m_command == eDALICommand3.RESERVED_DEVICE_COMMAND)
                    {
                        return false;
                    }
                    // Addressed commands without payload send their enum value as data; for
                    // example, if the value were 0x30 under address data 0x05FE, the result would
                    // be 0x05FE30.
                    ulong data = (ulong)(command.m_command);
                    if (meta_info.use_additional_data)
                    {
                        // The payload replaces the enum value; it cannot be null here because
                        // CommandMetaCheck fails when a required payload is missing.
                        data = (ulong)(command.m_additional_data.Value);
                    }
                    else if (!meta_info.use_address)
                    {
                        // Address-free commands without payload send a zero low byte.
                        data = 0x00;
                    }
                    ulong address = 0;
                    if (!meta_info.use_address)
                    {
                        // Address-free commands carry their upper two bytes in the enum value:
                        // subtracting the special flag and keeping bits 8..23 gives them. For an
                        // enum value of 0x1C10200 this yields 0xC102, which the shift below turns
                        // back into 0xC10200.
                        address = ((((ulong)(command.m_command)) - SPECIAL_RESERVED_COMMAND_FLAG) & 0x00FFFF00) >> 8;
                    }
                    else
                    {
                        // Addressed commands use the 16-bit value from GetAddressData as the top
                        // two frame bytes.
                        address = address_data.Value;
                    }
                    // Address and data are joined and cut to 24 bits; address 0xC102 with payload
                    // 0x07 gives 0xC10207. The bit count passed for encoded commands is 24.
                    command.m_preprocessed_data = new cPreProcessedData(transmits, ((address << 8) | data) & 0xFFFFFF, 24, false, GetCommandName(command), addres_info);
                    result = true;
                }
                return result;
            }
            return false;
        }

        /// <summary>
        /// Lists the enum values a user may pick, in Enum.GetValues order, which is sorted by
        /// underlying value. RESERVED_DEVICE_COMMAND is always dropped, and OPCODE is dropped when
        /// include_generic_commands is false.
        /// </summary>
        public static List<eDALICommand3> GetDALICommandList(bool include_generic_commands)
        {
            List<eDALICommand3> return_value = new List<eDALICommand3>();
            Array command_value_array = Enum.GetValues(typeof(eDALICommand3));
            if (command_value_array != null)
            {
                for (int i = 0; i < command_value_array.GetLength(0); i++)
                {
                    eDALICommand3 temp = (eDALICommand3)command_value_array.GetValue(i);
                    bool valid = true;
                    // Reserved commands cannot be encoded by PreProcessCommand, so they are not
                    // offered.
                    if (temp == eDALICommand3.RESERVED_DEVICE_COMMAND)
                    {
                        valid = false;
                    }
                    // OPCODE, the one entry that needs both an address and a payload, appears only
                    // when generic commands are wanted.
                    if ((include_generic_commands == false) && (temp == eDALICommand3.OPCODE))
                    {
                        valid = false;
                    }
                    if (valid == true)
                    {
                        return_value.Add(temp);
                    }
                }
            }
            return return_value;
        }

        /// <summary>
        /// True when the frame decodes to any command, reserved ones included. Decoding fails only
        /// when bit 16 is clear or the second byte is one of the rejected patterns. The decoded
        /// element is discarded.
        /// </summary>
        public static bool IsDeviceCommandFrame(ulong frame)
        {
            cCommandElement3 temp_command = null;
            // The cast keeps the low 32 bits, and the decoder itself then looks only at the low
            // 24.
            if (GetCommandFromFrame((uint)(frame & 0xFFFFFFFF), ref temp_command))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Wraps the private decoder and builds a cCommandElement3 from its parts; on failure,
        /// command is left untouched.
        /// </summary>
        public static bool GetCommandFromFrame(uint frame_data, ref cCommandElement3 command)
        {
            // Bit 16 is bit 0 of the first frame byte: 0x05FE30 has it set (first byte 0x05),
            // while 0x04FE30 does not and is rejected here.
            if ((frame_data & 0x00010000) == 0)
            {
                return false;
            }
            eDALICommand3 temp_command = eDALICommand3.RESERVED_DEVICE_COMMAND;
            int? temp_additional_data = null;
            cAddressInformation3 temp_address = null;
            if (GetCommandFromFrame(frame_data, ref temp_command, ref temp_additional_data, ref temp_address))
            {
                // The decoded address object is handed to the new element as is, and no fourth
                // argument is supplied.
                command = new cCommandElement3(temp_command, temp_additional_data, temp_address, null);
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Decodes the low 24 bits of frame_data as three bytes. The first byte must have bit 0 set
        /// and gives the address kind: bit 7 clear is a short address (bits 1..6), top bits 10 a
        /// group (bits 1..5), 0xFD and 0xFF broadcasts, top bits 110 a special command, and
        /// anything else an instance or opcode address. Unless the frame is special, a second byte
        /// of 0xFE keeps that address kind, while the other accepted values make it a VALUE frame.
        /// Returns false only for a clear bit 0 or a rejected second byte; every other frame gets a
        /// command, reserved if unknown.
        /// </summary>
        private static bool GetCommandFromFrame(uint frame_data, ref eDALICommand3 command, ref int? additional_data, ref cAddressInformation3 address)
        {
            // Outputs are reset first, so a false return never leaves values from a previous call.
            command = eDALICommand3.RESERVED_DEVICE_COMMAND;
            additional_data = null;
            address = null;

            // Bits above 23 are dropped; 0x12FFFE00 yields the bytes 0xFF, 0xFE and 0x00.
            uint tframe_data = Convert.ToUInt32(frame_data & 0x00FFFFFF);
            byte tframe_data1 = 0;
            byte tframe_data2 = 0;
            byte tframe_data3 = 0;
            tframe_data1 = Convert.ToByte((tframe_data >> 16) & 0xFF);
            tframe_data2 = Convert.ToByte((tframe_data >> 8) & 0xFF);
            tframe_data3 = Convert.ToByte(tframe_data & 0xFF);

            // special_command routes the frame to the 0xC1/0xC5/0xC7/0xC9 handling and skips the
            // second-byte checks.
            bool special_command = false;
            eDeviceAddressType dtype = eDeviceAddressType.VALUE;
            int? address_value = null;

            if ((tframe_data1 & 0x01) != 0)
            {
                // direct address
                if ((tframe_data1 & 0x80) == 0x00)
                {
                    // First byte 0x05 (binary 0000 0101) gives short address 2; the range is
                    // 0..63.
                    dtype = eDeviceAddressType.SHORT_ADDRESS;
                    address_value = (byte)((tframe_data1 >> 1) & 0x3F);
                }
                else if ((tframe_data1 & 0xC0) == 0x80)
                {
                    dtype = eDeviceAddressType.GROUP_ADDRESS;
                    // First byte 0x83 gives group 1; the range is 0..31. Bit 6 must be clear, so
                    // bytes from 0xC1 upward never land here.
                    address_value = (byte)((tframe_data1 >> 1) & 0x1F);
                }
                else if (tframe_data1 == 0xFD)
                {
                    dtype = eDeviceAddressType.BROADCAST_UNADDRESSED;
                    address_value = null;
                }
                else if (tframe_data1 == 0xFF)
                {
                    dtype = eDeviceAddressType.BROADCAST;
                    address_value = null;
                }
                else if ((tframe_data1 & 0xE0) == 0xC0)
                {
                    // Odd first bytes 0xC1..0xDF select a special command; each of these frames
                    // returns from the special block without a device address.
                    special_command = true;
                    dtype = eDeviceAddressType.BROADCAST;
                    address_value = null;
                }
                else
                { // instance / opcode address
                    // The remaining odd first bytes are 0xE1..0xFB; the value combines the first
                    // and second byte, e.g. 0xE5 and 0xFE give 0xE5FE.
                    dtype = eDeviceAddressType.VALUE;
                    address_value = (tframe_data1 << 8) | tframe_data2;
                }
            }
            else
            {
                // Frames with bit 0 of the first byte clear are not decoded at all.
                return false;
            }

            if (!special_command)
            {
                // instance or opcode address
                if (tframe_data2 != 0xFE)
                {
                    // instance or opcode
                    if (tframe_data2 == 0xFF)
                    {
                        // Together these tests reject second bytes 0x00..0x3F, 0x60..0xDF, 0xFC,
                        // 0xFD and 0xFF; only 0x40..0x5F and 0xE0..0xFB get past them.
                        return false; // invalid address value
                    }
                    else if ((tframe_data2 & 0xE0) == 0x00)
                    {
                        return false; // invalid address value
                    }
                    else if ((tframe_data2 & 0xE0) == 0x80)
                    {
                        return false; // invalid address value
                    }
                    else if ((tframe_data2 & 0xE0) == 0xC0)
                    {
                        return false; // invalid address value
                    }
                    else if (tframe_data2 == 0xFC)
                    {
                        return false; // invalid address value
                    }
                    else if (tframe_data2 == 0xFD)
                    {
                        return false; // invalid address value
                    }
                    else if ((tframe_data2 & 0xE0) == 0x20)
                    {
                        return false; // invalid address value
                    }
                    else if ((tframe_data2 & 0xE0) == 0xA0)
                    {
                        return false; // invalid address value
                    }
                    else if ((tframe_data2 & 0xE0) == 0x60)
                    {
                        return false; // invalid address value
                    }
                    else
                    {
                        // Any surviving second byte re-labels the frame as a VALUE address,
                        // replacing a short, group or broadcast kind; first byte 0x05 with 0x41
                        // gives 0x0541.
                        dtype = eDeviceAddressType.VALUE;
                        address_value = (ushort)((tframe_data1 << 8) | tframe_data2);
                    }
                }
            }

            if (special_command)
            {
                // First byte 0xC1 holds most special commands: the second byte selects the command
                // and the third carries its payload.
                if (tframe_data1 == 0xC1)
                {
                    // Commands without payload match only when the third byte is 0; 0xC10005 is
                    // therefore not TERMINATE and ends up in the reserved branch below.
                    if ((tframe_data2 == 0x00) && (tframe_data3 == 0x00))
                    {
                        command = eDALICommand3.TERMINATE;
                        additional_data = null;
                        address = null;
                        return true;
                    }
                    else if (tframe_data2 == 0x01)
                    {
                        command = eDALICommand3.INITIALISE;
                        // The third byte is kept as the payload whatever its value.
                        additional_data = tframe_data3;
                        address = null;
                        return true;
                    }
                    else if ((tframe_data2 == 0x02) && (tframe_data3 == 0x00))
                    {
                        command = eDALICommand3.RANDOMISE;
                        additional_data = null;
                        address = null;
                        return true;
                    }
                    else if ((tframe_data2 == 0x03) && (tframe_data3 == 0x00))
                    {
                        command = eDALICommand3.COMPARE;
                        additional_data = null;
                        address = null;
                        return true;
                    }
                    else if ((tframe_data2 == 0x04) && (tframe_data3 == 0x00))
                    {
                        command = eDALICommand3.WITHDRAW;
                        additional_data = null;
                        address = null;
                        return true;
                    }
                    else if (tframe_data2 == 0x05)
                    {
                        command = eDALICommand3.SEARCHADDRH;
                        additional_data = tframe_data3;
                        address = null;
                        return true;
                    }
                    else if (tframe_data2 == 0x06)
                    {
                        command = eDALICommand3.SEARCHADDRM;
                        additional_data = tframe_data3;
                        address = null;
                        return true;
                    }
                    else if (tframe_data2 == 0x07)
                    {
                        command = eDALICommand3.SEARCHADDRL;
                        additional_data = tframe_data3;
                        address = null;
                        return true;
                    }
                    else if (tframe_data2 == 0x08)
                    {
                        command = eDALICommand3.PROGRAM_SHORT_ADDRESS;
                        additional_data = tframe_data3;
                        address = null;
                        return true;
                    }
                    else if (tframe_data2 == 0x09)
                    {
                        command = eDALICommand3.VERIFY_SHORT_ADDRESS;
                        additional_data = tframe_data3;
                        address = null;
                        return true;
                    }
                    else if ((tframe_data2 == 0x0A) && (tframe_data3 == 0x00))
                    {
                        command = eDALICommand3.QUERY_SHORT_ADDRESS;
                        additional_data = null;
                        address = null;
                        return true;
                    }
                    else if (tframe_data2 == 0x20)
                    {
                        command = eDALICommand3.WRITE_MEMORY_LOCATION;
                        additional_data = tframe_data3;
                        address = null;
                        return true;
                    }
                    else if (tframe_data2 == 0x21)
                    {
                        command = eDALICommand3.WRITE_MEMORY_LOCATION_NO_REPLY;
                        additional_data = tframe_data3;
                        address = null;
                        return true;
                    }
                    else if (tframe_data2 == 0x30)
                    {
                        command = eDALICommand3.DTR0;
                        additional_data = tframe_data3;
                        address = null;
                        return true;
                    }
                    else if (tframe_data2 == 0x31)
                    {
                        command = eDALICommand3.DTR1;
                        additional_data = tframe_data3;
                        address = null;
                        return true;
                    }
                    else if (tframe_data2 == 0x32)
                    {
                        command = eDALICommand3.DTR2;
                        additional_data = tframe_data3;
                        address = null;
                        return true;
                    }
                    else if (tframe_data2 == 0x33)
                    {
                        command = eDALICommand3.SEND_TESTFRAME;
                        additional_data = tframe_data3;
                        address = null;
                        return true;
                    }
                    else
                    {
                        // Unlisted sub-codes keep the whole 24-bit frame, tagged with the special
                        // flag; 0xC1FF00 becomes 0x1C1FF00.
                        command = eDALICommand3.RESERVED_DEVICE_COMMAND;
                        additional_data = (int)tframe_data | (SPECIAL_RESERVED_COMMAND_FLAG);
                        address = null;
                        return true;
                    }
                }
                else if (tframe_data1 == 0xC5)
                {
                    command = eDALICommand3.DIRECT_WRITE_MEMORY;
                    // The second and third byte form a 16-bit payload: 0xC51234 gives 0x1234,
                    // which GetCommandName shows as data 0x34 and offset 0x12.
                    additional_data = (ushort)((tframe_data2 << 8) | tframe_data3);
                    address = null;
                    return true;
                }
                else if (tframe_data1 == 0xC7)
                {
                    command = eDALICommand3.DTR1_DTR0;
                    // 0xC7AB12 gives 0xAB12, printed as data0 0x12 and data1 0xAB.
                    additional_data = (ushort)((tframe_data2 << 8) | tframe_data3);
                    address = null;
                    return true;
                }
                else if (tframe_data1 == 0xC9)
                {
                    command = eDALICommand3.DTR2_DTR1;
                    additional_data = (ushort)((tframe_data2 << 8) | tframe_data3);
                    address = null;
                    return true;
                }
                else
                {
                    // Other special first bytes (0xC3 and the odd bytes 0xCB..0xDF) are kept
                    // whole, tagged with the special flag.
                    command = eDALICommand3.RESERVED_DEVICE_COMMAND;
                    additional_data = (int)tframe_data | SPECIAL_RESERVED_COMMAND_FLAG;
                    address = null;
                    return true;
                }
            }



            // default cases
            if (dtype != eDeviceAddressType.VALUE)
            {
                // Device-addressed frames: the third byte is the command, and each case attaches a
                // new address built from the decoded kind and number. 0x05FE30 decodes as
                // QUERY_DEVICE_STATUS for short address 2.
                switch (tframe_data3)
                {
                    // generic commands
                    case 0x00:
                        // Every listed command byte yields a command without payload; only the
                        // address varies.
                        command = eDALICommand3.IDENTIFY_DEVICE;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x01:
                        command = eDALICommand3.RESET_POWER_CYCLE_SEEN;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x10:
                        command = eDALICommand3.RESET;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x11:
                        command = eDALICommand3.RESET_MEMORY_BANK;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x14:
                        command = eDALICommand3.SET_SHORT_ADDRESS;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x15:
                        command = eDALICommand3.ENABLE_WRITE_MEMORY;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x16:
                        command = eDALICommand3.ENABLE_APPLICATION_CONTROLLER;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x17:
                        command = eDALICommand3.DISABLE_APPLICATION_CONTROLLER;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x18:
                        command = eDALICommand3.SET_OPERATING_MODE;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x19:
                        command = eDALICommand3.ADD_TO_DEVICE_GROUPS_0_15;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x1A:
                        command = eDALICommand3.ADD_TO_DEVICE_GROUPS_16_31;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x1B:
                        command = eDALICommand3.REMOVE_FROM_DEVICE_GROUPS_0_15;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x1C:
                        command = eDALICommand3.REMOVE_FROM_DEVICE_GROUPS_16_31;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x1D:
                        command = eDALICommand3.START_QUIESCENT_MODE;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x1E:
                        command = eDALICommand3.STOP_QUIESCENT_MODE;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x1F:
                        command = eDALICommand3.ENABLE_POWER_CYCLE_NOTIFICATION;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x20:
                        command = eDALICommand3.DISABLE_POWER_CYCLE_NOTIFICATION;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x21:
                        command = eDALICommand3.SAVE_PERSISTENT_VARIABLES;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x30:
                        command = eDALICommand3.QUERY_DEVICE_STATUS;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x31:
                        command = eDALICommand3.QUERY_APPLICATION_CONTROLLER_ERROR;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x32:
                        command = eDALICommand3.QUERY_INPUT_DEVICE_ERROR;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x33:
                        command = eDALICommand3.QUERY_MISSING_SHORT_ADDRESS;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x34:
                        command = eDALICommand3.QUERY_VERSION_NUMBER;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x35:
                        command = eDALICommand3.QUERY_NUMBER_OF_INSTANCES;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x36:
                        command = eDALICommand3.QUERY_CONTENT_DTR0;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x37:
                        command = eDALICommand3.QUERY_CONTENT_DTR1;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x38:
                        command = eDALICommand3.QUERY_CONTENT_DTR2;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x39:
                        command = eDALICommand3.QUERY_RANDOM_ADDRESS_H;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x3A:
                        command = eDALICommand3.QUERY_RANDOM_ADDRESS_M;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x3B:
                        command = eDALICommand3.QUERY_RANDOM_ADDRESS_L;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x3C:
                        command = eDALICommand3.READ_MEMORY_LOCATION;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x3D:
                        command = eDALICommand3.QUERY_APPLICATION_CONTROLLER_ENABLED;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x3E:
                        command = eDALICommand3.QUERY_OPERATING_MODE;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x3F:
                        command = eDALICommand3.QUERY_MANUFACTURER_SPECIFIC_MODE;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x40:
                        command = eDALICommand3.QUERY_QUIESCENT_MODE;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x41:
                        command = eDALICommand3.QUERY_DEVICE_GROUPS_0_7;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x42:
                        command = eDALICommand3.QUERY_DEVICE_GROUPS_8_15;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x43:
                        command = eDALICommand3.QUERY_DEVICE_GROUPS_16_23;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x44:
                        command = eDALICommand3.QUERY_DEVICE_GROUPS_24_31;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x45:
                        command = eDALICommand3.QUERY_POWER_CYCLE_NOTIFICATION;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x46:
                        command = eDALICommand3.QUERY_DEVICE_CAPABILITIES;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x47:
                        command = eDALICommand3.QUERY_EXTENDED_VERSION_NUMBER;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x48:
                        command = eDALICommand3.QUERY_RESET_STATE;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x49:
                        command = eDALICommand3.QUERY_APPLICATION_CONTROLLER_ALWAYS_ACTIVE;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x61:
                        command = eDALICommand3.SET_EVENT_PRIORITY;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x84:
                        command = eDALICommand3.QUERY_EVENT_PRIORITY;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x8E:
                        command = eDALICommand3.QUERY_FEATURE_TYPE;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                    case 0x8F:
                        command = eDALICommand3.QUERY_NEXT_FEATURE_TYPE;
                        additional_data = null;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;

                    // other commands
                    default:
                        // Unlisted command bytes keep only that byte, tagged with
                        // NORMAL_DEVICE_RESERVED_COMMAND_FLAG, and still carry the address;
                        // 0xFFFE50 gives 0x2000050 for broadcast.
                        command = eDALICommand3.RESERVED_DEVICE_COMMAND;
                        additional_data = tframe_data3 | NORMAL_DEVICE_RESERVED_COMMAND_FLAG;
                        address = new cAddressInformation3(dtype, address_value);
                        return true;
                }
            }
            else
            {
                // Instance and opcode frames are not decoded further: the whole frame is kept with
                // the zero flag, and the address is built with the extra true argument. 0x054130
                // gives additional data 0x054130 and address value 0x0541.
                command = eDALICommand3.RESERVED_DEVICE_COMMAND;
                additional_data = (int)tframe_data | (ADDRESS_RESERVED_COMMAND_FLAG);
                address = new cAddressInformation3(dtype, address_value, true);
                return true;
            }
        }

        /// <summary>
        /// Fills both texts for the Print* methods and the element overload. address is overwritten
        /// only when address_info is non-null, so a caller's "-" default survives for address-free
        /// commands.
        /// </summary>
        private static void GetCommandName(eDALICommand3 dali_command, int? additional_data, cAddressInformation3 address_info, ref string address, ref string command)
        {
            if (address_info != null)
            {
                address = address_info.ToString();
            }
            command = GetCommandName(dali_command, additional_data);
        }

        /// <summary>
        /// Builds display text in two steps. The first is a name from the enum: a few fixed
        /// spellings, otherwise the member name with "__" turned into " - " and "_" into spaces.
        /// The second is a payload suffix chosen by command; a null additional_data adds nothing.
        /// Byte casts keep only the low 8 bits, so 0x1234 passed with a one-byte command shows as
        /// 0x34.
        /// </summary>
        public static string GetCommandName(eDALICommand3 dali_command, int? additional_data)
        {
            string temp = "";
            switch (dali_command)
            {
                // These members get fixed texts instead of the generic conversion, e.g. ranges
                // written with a dash such as "0-15".
                case eDALICommand3.ADD_TO_DEVICE_GROUPS_0_15:
                    temp = "ADD TO DEVICE_GROUPS 0-15";
                    break;
                case eDALICommand3.ADD_TO_DEVICE_GROUPS_16_31:
                    temp = "ADD TO DEVICE_GROUPS 16-31";
                    break;
                case eDALICommand3.REMOVE_FROM_DEVICE_GROUPS_0_15:
                    temp = "REMOVE FROM DEVICE_GROUPS 0-15";
                    break;
                case eDALICommand3.REMOVE_FROM_DEVICE_GROUPS_16_31:
                    temp = "REMOVE FROME DEVICE_GROUPS 16-31";
                    break;
                case eDALICommand3.QUERY_RANDOM_ADDRESS_H:
                    temp = "QUERY RANDOM ADDRESS (H)";
                    break;
                case eDALICommand3.QUERY_RANDOM_ADDRESS_M:
                    temp = "QUERY RANDOM ADDRESS (M)";
                    break;
                case eDALICommand3.QUERY_RANDOM_ADDRESS_L:
                    temp = "QUERY RANDOM ADDRESS (L)";
                    break;
                case eDALICommand3.QUERY_DEVICE_GROUPS_0_7:
                    temp = "QUERY DEVICE GROUPS 0-7";
                    break;
                case eDALICommand3.QUERY_DEVICE_GROUPS_8_15:
                    temp = "QUERY DEVICE GROUPS 8-15";
                    break;
                case eDALICommand3.QUERY_DEVICE_GROUPS_16_23:
                    temp = "QUERY DEVICE GROUPS 16-23";
                    break;
                case eDALICommand3.QUERY_DEVICE_GROUPS_24_31:
                    temp = "QUERY DEVICE GROUPS 24-31";
                    break;
                case eDALICommand3.WRITE_MEMORY_LOCATION_NO_REPLY:
                    temp = "WRITE MEMORY LOCATION - NO REPLY";
                    break;
                case eDALICommand3.DTR1_DTR0:
                    temp = "DTR1:DTR0";
                    break;
                case eDALICommand3.DTR2_DTR1:
                    temp = "DTR2:DTR1";
                    break;
                // RESERVED_DEVICE_COMMAND uses the same conversion as the default branch; its
                // details come from the suffix added below.
                case eDALICommand3.RESERVED_DEVICE_COMMAND:
                    temp = dali_command.ToString();
                    temp = temp.Replace("__", " - ");
                    temp = temp.Replace("_", " ");
                    temp = temp.Trim();
                    break;
                default:
                    // QUERY_DEVICE_STATUS becomes "QUERY DEVICE STATUS". "__" is replaced first
                    // because replacing "_" first would turn each double underscore into two
                    // spaces.
                    temp = dali_command.ToString();
                    temp = temp.Replace("__", " - ");
                    temp = temp.Replace("_", " ");
                    temp = temp.Trim();
                    break;
            }
            string temp_data = "";
            switch (dali_command)
            {
                // INITIALISE shows the raw byte and how GetInitialiseValue reads it; 0x05 adds
                // "short address 5".
                case eDALICommand3.INITIALISE:
                    if (additional_data != null)
                    {
                        temp_data = " (device = " + cDALIHelper.GetValueAndValueBinary((byte)additional_data) + " / " + GetInitialiseValue((byte)additional_data) + ")";
                    }
                    break;
                case eDALICommand3.PROGRAM_SHORT_ADDRESS:
                    if (additional_data != null)
                    {
                        temp_data = " (data = " + cDALIHelper.GetValueAndValueBinary((byte)additional_data) + " / " + GetProgramShortAddressValue((byte)additional_data) + ")";
                    }
                    break;
                case eDALICommand3.VERIFY_SHORT_ADDRESS:
                    if (additional_data != null)
                    {
                        temp_data = " (data = " + cDALIHelper.GetValueAndValueBinary((byte)additional_data) + " / " + GetVerifyShortAddressValue((byte)additional_data) + ")";
                    }
                    break;
                // One-byte payload commands show the byte as value and binary only.
                case eDALICommand3.SEARCHADDRH:
                case eDALICommand3.SEARCHADDRM:
                case eDALICommand3.SEARCHADDRL:
                case eDALICommand3.WRITE_MEMORY_LOCATION:
                case eDALICommand3.WRITE_MEMORY_LOCATION_NO_REPLY:
                case eDALICommand3.DTR0:
                case eDALICommand3.DTR1:
                case eDALICommand3.DTR2:
                    if (additional_data != null)
                    {
                        temp_data = " (data = " + cDALIHelper.GetValueAndValueBinary((byte)additional_data) + ")";
                    }
                    break;
                // The low byte is labelled data and the high byte offset, matching the split made
                // when decoding 0xC5 frames.
                case eDALICommand3.DIRECT_WRITE_MEMORY:
                    if (additional_data != null)
                    {
                        temp_data = " (data = " + cDALIHelper.GetValueAndValueBinary((byte)(additional_data.Value & 0x00FF)) + " / offset = " + cDALIHelper.GetValueAndValueBinary((byte)((additional_data.Value >> 8) & 0x00FF)) + ")";
                    }
                    break;
                // The low byte is labelled data0 and the high byte data1.
                case eDALICommand3.DTR1_DTR0:
                    if (additional_data != null)
                    {
                        temp_data = " (data0 = " + cDALIHelper.GetValueAndValueBinary((byte)(additional_data.Value & 0x00FF)) + " / data1 = " + cDALIHelper.GetValueAndValueBinary((byte)((additional_data.Value >> 8) & 0x00FF)) + ")";
                    }
                    break;
                case eDALICommand3.DTR2_DTR1:
                    if (additional_data != null)
                    {
                        temp_data = " (data1 = " + cDALIHelper.GetValueAndValueBinary((byte)(additional_data.Value & 0x00FF)) + " / data2 = " + cDALIHelper.GetValueAndValueBinary((byte)((additional_data.Value >> 8) & 0x00FF)) + ")";
                    }
                    break;
                // The top byte of additional_data tells which decode path produced the reserved
                // command. The special and address cases print all 24 frame bits, while the device
                // case prints only its command byte: 0x2000050 shows " (device command reserved
                // 0x50)". The zero value of ADDRESS_RESERVED_COMMAND_FLAG matches any payload
                // without a top byte.
                case eDALICommand3.RESERVED_DEVICE_COMMAND:
                    if (additional_data != null)
                    {
                        if ((additional_data & 0xFF000000) == SPECIAL_RESERVED_COMMAND_FLAG)
                        {
                            temp_data = " (special command reserved 0x" + ((additional_data & 0x00FFFFFF)).Value.ToString("X6") + ")";
                        }
                        else if ((additional_data & 0xFF000000) == ADDRESS_RESERVED_COMMAND_FLAG)
                        {
                            temp_data = " (address / instance / opcode byte reserved 0x" + ((additional_data & 0x00FFFFFF)).Value.ToString("X6") + ")";
                        }
                        else if ((additional_data & 0xFF000000) == NORMAL_DEVICE_RESERVED_COMMAND_FLAG)
                        {
                            temp_data = " (device command reserved 0x" + ((additional_data & 0x000000FF)).Value.ToString("X2") + ")";
                        }
                        else
                        {
                            // Reached only when the top byte is none of the three flags.
                            temp_data = " (0x" + ((additional_data & 0x00FFFFFF)).Value.ToString("X6") + ")";
                        }
                    }
                    break;
                // Any other command with a payload, such as OPCODE, shows its low byte.
                default:
                    if (additional_data != null)
                    {
                        temp_data = " (data = " + cDALIHelper.GetValueAndValueBinary((byte)additional_data) + ")";
                    }
                    break;
            }
            temp += temp_data;
            return temp;
        }

        /// <summary>
        /// 0xFF and 0x7F are matched exactly before the short-address test; 0x7F has top bits 01
        /// and would otherwise read "none". Bytes 0x00..0x3F name the short address in their low
        /// six bits, so 0x2A gives "short address 42"; any other byte, e.g. 0x80, gives "none".
        /// </summary>
        public static string GetInitialiseValue(byte data_byte)
        {
            if (data_byte == 0xFF)
            {
                return "all devices";
            }
            else if (data_byte == 0x7F)
            {
                return "all devices without short address";
            }
            else if ((data_byte & 0xC0) == 0x00)
            {
                return "short address " + GetShiftedShortAddress(data_byte);
            }
            else
            {
                return "none";
            }
        }

        /// <summary>
        /// 0xFF gives MASK, 0x00..0x3F give a short address, and anything else, e.g. 0x40, gives
        /// "no change".
        /// </summary>
        public static string GetProgramShortAddressValue(byte data_byte)
        {
            if (data_byte == 0xFF)
            {
                return "MASK";
            }
            else if ((data_byte & 0xC0) == 0x00)
            {
                return "short address " + GetShiftedShortAddress(data_byte);
            }
            else
            {
                return "no change";
            }
        }

        /// <summary>
        /// Only 0x00..0x3F give a short address; any other byte, 0xFF included, is "unknown".
        /// </summary>
        public static string GetVerifyShortAddressValue(byte data_byte)
        {
            if ((data_byte & 0xC0) == 0x00)
            {
                return "short address " + GetShiftedShortAddress(data_byte);
            }
            else
            {
                return "unknown";
            }
        }

        /// <summary>
        /// Reads a byte as a short address: 0xFF is MASK, 0x00..0x3F give their value in decimal
        /// (0x3F gives "63"), and anything else is "invalid".
        /// </summary>
        public static string GetShiftedShortAddress(byte data_byte)
        {
            if (data_byte == 0xFF)
            {
                return "MASK";
            }
            else if ((data_byte & 0xC0) == 0x00)
            {
                return ((data_byte & 0x3F)).ToString();
            }
            else
            {
                return "invalid";
            }
        }

        /// <summary>
        /// Bytes 0x20..0x60 inclusive print as decimal, so 0x21 gives "feature type 33". 0xFE and
        /// 0xFF mean "none" and "multiple" only when as_answer is true; otherwise they, like every
        /// other byte, give "unknown".
        /// </summary>
        public static string GetFeatureType(byte data_byte, bool as_answer)
        {
            if ((data_byte >= 0x20) && (data_byte <= 0x60))
            {
                return "feature type " + data_byte.ToString();
            }
            else if ((data_byte == 0xFE) && as_answer)
            {
                return "none";
            }
            else if ((data_byte == 0xFF) && as_answer)
            {
                return "multiple";
            }
            return "unknown";
        }

        /// <summary>
        /// Returns text for a command element, or an empty string for null. Bit pattern frames show
        /// their size and the bits in hex or binary (hex when m_print_as_hex or force_hex_print is
        /// set), with a "0x" or "0b" prefix when m_print_prefix is set. The size reads "start bit +
        /// n bit" only when a start bit was added and excluding it was requested, so 9 bits become
        /// "start bit + 8 bit". Other commands get the enum name plus payload text, without the
        /// address.
        /// </summary>
        public static string GetCommandName(cCommandElement3 command, bool exclude_start_bit_when_bitpattern, bool force_hex_print = false)
        {
            string result = "";
            if (command != null)
            {
                if (command.m_is_test_bitpattern_frame)
                {
                    string bitpattern_size_text = command.m_bitpattern_size + " bit";
                    if (command.m_start_bit_added == true)
                    {
                        if (exclude_start_bit_when_bitpattern == true)
                        {
                            bitpattern_size_text = "start bit + " + (command.m_bitpattern_size - 1).ToString() + " bit";
                        }
                    }
                    // The non-short-circuit | on two bool fields gives the same result as ||.
                    if (command.m_print_as_hex | force_hex_print)
                    {
                        if (command.m_print_prefix)
                        {
                            result = "hexpattern (" + bitpattern_size_text + "): 0x" + cDALIHelper.GetHexPatternString(command, exclude_start_bit_when_bitpattern);
                        }
                        else
                        {
                            result = "hexpattern (" + bitpattern_size_text + "): " + cDALIHelper.GetHexPatternString(command, exclude_start_bit_when_bitpattern);
                        }
                    }
                    else
                    {
                        if (command.m_print_prefix)
                        {
                            result = "bitpattern (" + bitpattern_size_text + "): 0b" + cDALIHelper.GetBitPatternString(command, exclude_start_bit_when_bitpattern);
                        }
                        else
                        {
                            result = "bitpattern (" + bitpattern_size_text + "): " + cDALIHelper.GetBitPatternString(command, exclude_start_bit_when_bitpattern);
                        }
                    }
                }
                else
                {
                    string address_temp = "-";
                    string command_temp = "-";
                    // command_temp is always overwritten; only the address text keeps its "-"
                    // default for address-free commands, and it is not returned.
                    GetCommandName(command.m_command, command.m_additional_data, command.m_address_info, ref address_temp, ref command_temp);
                    result = command_temp;
                }
            }
            return result;
        }

        /// <summary>
        /// Default used by PreProcessCommand: the start bit is left out and the element's own hex
        /// setting is honoured.
        /// </summary>
        public static string GetCommandName(cCommandElement3 command)
        {
            return GetCommandName(command, true, false);
        }

        /// <summary>
        /// Splits a forward frame into address and command text for display. Both outputs start as
        /// "-" and stay so on a failed decode. address also stays "-" for commands decoded without
        /// an address, such as the special ones. There is no separate bit-16 check here, but the
        /// decoder's first-byte test rejects the same frames.
        /// </summary>
        public static void PrintForwardFrame(uint frame_data, ref string address, ref string command)
        {
            eDALICommand3 temp_dali_command = eDALICommand3.RESERVED_DEVICE_COMMAND;
            int? temp_additional_data = null;
            cAddressInformation3 temp_address = null;
            bool result = GetCommandFromFrame(frame_data, ref temp_dali_command, ref temp_additional_data, ref temp_address);
            address = "-";
            command = "-";
            if (result)
            {
                GetCommandName(temp_dali_command, temp_additional_data, temp_address, ref address, ref command);
            }
        }

        /// <summary>
        /// Backward frames are read as one byte: the low 8 bits are shown as value and binary, the
        /// higher bits are ignored, and the address is always "-".
        /// </summary>
        public static void PrintBackwardFrame(uint frame_data, ref string address, ref string command)
        {
            byte temp_frame_data = Convert.ToByte((frame_data & 0x000000FF));
            address = "-";
            command = "-";
            command = cDALIHelper.GetValueAndValueBinary(temp_frame_data);
        }

        /// <summary>
        /// Interprets an answer byte in the light of the forward frame that preceded it;
        /// prev_frame_data goes through the same decoder as PrintForwardFrame. evaluation stays
        /// empty when that frame does not decode or when its command has no case here. Multi-bit
        /// answers are listed flag by flag, lowest bit first.
        /// </summary>
        public static void PrintBackwardFrameEvaluation(uint bf_frame_data, uint prev_frame_data, ref string evaluation)
        {
            byte temp_bf_frame_data = Convert.ToByte((bf_frame_data & 0x000000FF));
            eDALICommand3 temp_dali_command = eDALICommand3.RESERVED_DEVICE_COMMAND;
            int? temp_prev_additional_data = null;
            cAddressInformation3 temp_prev_address = null;
            bool result = GetCommandFromFrame(prev_frame_data, ref temp_dali_command, ref temp_prev_additional_data, ref temp_prev_address);
            evaluation = "";
            if (result)
            {
                switch (temp_dali_command)
                {
                    // Only bits 0..2 are reported; higher bits are ignored.
                    case eDALICommand3.QUERY_DEVICE_CAPABILITIES:
                        evaluation += "application controller present = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x01) + ", ";
                        evaluation += "number of instances is greater than 0 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x02) + ", ";
                        evaluation += "application controller always active = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x04);
                        break;
                    // Bits 0..6 each map to one flag, so 0x21 reads as input device error and
                    // power cycle seen set; bit 7 is not shown.
                    case eDALICommand3.QUERY_DEVICE_STATUS:
                        evaluation += "input device error = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x01) + ", ";
                        evaluation += "quiescent mode = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x02) + ", ";
                        evaluation += "missing short address = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x04) + ", ";
                        evaluation += "application active = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x08) + ", ";
                        evaluation += "application controller error = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x10) + ", ";
                        evaluation += "power cycle seen = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x20) + ", ";
                        evaluation += "reset state = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x40);
                        break;
                    case eDALICommand3.QUERY_APPLICATION_CONTROLLER_ERROR:
                        // Error answers use GetYesData, while the other yes/no queries use GetYes.
                        evaluation = "application controller error = " + cDALIHelper.GetYesData(temp_bf_frame_data);
                        break;
                    case eDALICommand3.QUERY_INPUT_DEVICE_ERROR:
                        evaluation = "input device error = " + cDALIHelper.GetYesData(temp_bf_frame_data);
                        break;
                    case eDALICommand3.QUERY_MISSING_SHORT_ADDRESS:
                        evaluation = "missing short address = " + cDALIHelper.GetYes(temp_bf_frame_data);
                        break;
                    case eDALICommand3.QUERY_VERSION_NUMBER:
                        evaluation = "version = " + cDALIHelper.GetValue(temp_bf_frame_data);
                        break;
                    case eDALICommand3.QUERY_CONTENT_DTR0:
                        evaluation = "DTR0 = " + cDALIHelper.GetValueAndValueBinary(temp_bf_frame_data);
                        break;
                    case eDALICommand3.QUERY_NUMBER_OF_INSTANCES:
                        evaluation = "number of instances = " + cDALIHelper.GetValue(temp_bf_frame_data);
                        break;
                    case eDALICommand3.QUERY_CONTENT_DTR1:
                        evaluation = "DTR1 = " + cDALIHelper.GetValueAndValueBinary(temp_bf_frame_data);
                        break;
                    case eDALICommand3.QUERY_CONTENT_DTR2:
                        evaluation = "DTR2 = " + cDALIHelper.GetValueAndValueBinary(temp_bf_frame_data);
                        break;
                    case eDALICommand3.QUERY_RANDOM_ADDRESS_H:
                        evaluation = "random address (H) = " + cDALIHelper.GetValueAndValueBinary(temp_bf_frame_data);
                        break;
                    case eDALICommand3.QUERY_RANDOM_ADDRESS_M:
                        evaluation = "random address (M) = " + cDALIHelper.GetValueAndValueBinary(temp_bf_frame_data);
                        break;
                    case eDALICommand3.QUERY_RANDOM_ADDRESS_L:
                        evaluation = "random address (L) = " + cDALIHelper.GetValueAndValueBinary(temp_bf_frame_data);
                        break;
                    case eDALICommand3.READ_MEMORY_LOCATION:
                        evaluation = "memory value = " + cDALIHelper.GetValueAndValueBinary(temp_bf_frame_data);
                        break;
                    case eDALICommand3.QUERY_APPLICATION_CONTROLLER_ENABLED:
                        evaluation = "application controller enabled = " + cDALIHelper.GetYes(temp_bf_frame_data);
                        break;
                    case eDALICommand3.QUERY_OPERATING_MODE:
                        evaluation = "operating mode = " + cDALIHelper.GetOperatingMode(temp_bf_frame_data);
                        break;
                    case eDALICommand3.QUERY_MANUFACTURER_SPECIFIC_MODE:
                        evaluation = "manufacturer specific mode = " + cDALIHelper.GetYes(temp_bf_frame_data);
                        break;
                    case eDALICommand3.QUERY_QUIESCENT_MODE:
                        evaluation = "quiescent mode = " + cDALIHelper.GetYes(temp_bf_frame_data);
                        break;
                    // Each bit stands for one group, with bit 0 the lowest group number of the
                    // range; 0x05 means groups 0 and 2.
                    case eDALICommand3.QUERY_DEVICE_GROUPS_0_7:
                        evaluation += "group 0 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x01) + ", ";
                        evaluation += "group 1 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x02) + ", ";
                        evaluation += "group 2 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x04) + ", ";
                        evaluation += "group 3 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x08) + ", ";
                        evaluation += "group 4 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x10) + ", ";
                        evaluation += "group 5 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x20) + ", ";
                        evaluation += "group 6 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x40) + ", ";
                        evaluation += "group 7 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x80);
                        break;
                    case eDALICommand3.QUERY_DEVICE_GROUPS_8_15:
                        evaluation += "group 8 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x01) + ", ";
                        evaluation += "group 9 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x02) + ", ";
                        evaluation += "group 10 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x04) + ", ";
                        evaluation += "group 11 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x08) + ", ";
                        evaluation += "group 12 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x10) + ", ";
                        evaluation += "group 13 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x20) + ", ";
                        evaluation += "group 14 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x40) + ", ";
                        evaluation += "group 15 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x80);
                        break;
                    case eDALICommand3.QUERY_DEVICE_GROUPS_16_23:
                        evaluation += "group 16 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x01) + ", ";
                        evaluation += "group 17 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x02) + ", ";
                        evaluation += "group 18 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x04) + ", ";
                        evaluation += "group 19 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x08) + ", ";
                        evaluation += "group 20 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x10) + ", ";
                        evaluation += "group 21 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x20) + ", ";
                        evaluation += "group 22 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x40) + ", ";
                        evaluation += "group 23 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x80);
                        break;
                    case eDALICommand3.QUERY_DEVICE_GROUPS_24_31:
                        evaluation += "group 24 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x01) + ", ";
                        evaluation += "group 25 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x02) + ", ";
                        evaluation += "group 26 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x04) + ", ";
                        evaluation += "group 27 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x08) + ", ";
                        evaluation += "group 28 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x10) + ", ";
                        evaluation += "group 29 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x20) + ", ";
                        evaluation += "group 30 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x40) + ", ";
                        evaluation += "group 31 = " + cDALIHelper.GetYesNoBits(temp_bf_frame_data, 0x80);
                        break;
                    case eDALICommand3.QUERY_POWER_CYCLE_NOTIFICATION:
                        evaluation = "power cycle notification = " + cDALIHelper.GetYes(temp_bf_frame_data);
                        break;
                    case eDALICommand3.QUERY_EXTENDED_VERSION_NUMBER:
                        evaluation = "extended version number = " + cDALIHelper.GetValue(temp_bf_frame_data);
                        break;
                    case eDALICommand3.QUERY_RESET_STATE:
                        evaluation = "reset state = " + cDALIHelper.GetYes(temp_bf_frame_data);
                        break;
                    case eDALICommand3.QUERY_APPLICATION_CONTROLLER_ALWAYS_ACTIVE:
                        evaluation = "application controller alway active = " + cDALIHelper.GetYes(temp_bf_frame_data);
                        break;
                    case eDALICommand3.QUERY_FEATURE_TYPE:
                        // as_answer true lets 0xFE and 0xFF read as "none" and "multiple".
                        evaluation = "feature type = " + GetFeatureType(temp_bf_frame_data, true);
                        break;
                    case eDALICommand3.QUERY_NEXT_FEATURE_TYPE:
                        evaluation = "next feature type = " + GetFeatureType(temp_bf_frame_data, true);
                        break;
                    case eDALICommand3.QUERY_EVENT_PRIORITY:
                        evaluation = "event priority = " + cDALIHelper.GetValue(temp_bf_frame_data);
                        break;
                    case eDALICommand3.COMPARE:
                        evaluation = "compare = " + cDALIHelper.GetYes(temp_bf_frame_data);
                        break;
                    case eDALICommand3.VERIFY_SHORT_ADDRESS:
                        evaluation = "verify short address = " + cDALIHelper.GetYes(temp_bf_frame_data);
                        break;
                    case eDALICommand3.QUERY_SHORT_ADDRESS:
                        // The answer is read as a short address, so 0xFF shows "MASK" and 0x40
                        // shows "invalid".
                        evaluation = "short address = " + GetShiftedShortAddress(temp_bf_frame_data);
                        break;
                    // Answers to memory writes are printed the same way as READ_MEMORY_LOCATION
                    // answers.
                    case eDALICommand3.WRITE_MEMORY_LOCATION:
                        evaluation = "memory value = " + cDALIHelper.GetValueAndValueBinary(temp_bf_frame_data);
                        break;
                    case eDALICommand3.DIRECT_WRITE_MEMORY:
                        evaluation = "memory value = " + cDALIHelper.GetValueAndValueBinary(temp_bf_frame_data);
                        break;
                }
            }
        }



    }
}
