/*
 * Converts DALI instance commands into 24-bit forward frames, and turns frames and one-byte
 * answers back into display text. GetCommandMetaInfo is the lookup table the other paths consult:
 * for each command it says whether an address, extra data, DTR registers, sending twice or an
 * instance type applies. PreProcessCommand validates a command element through CommandMetaCheck,
 * picks a transmit count and packs address and opcode into a frame. The private
 * GetCommandFromFrame does the reverse, splitting a frame into device byte, instance byte and
 * opcode; the GetCommandName overloads and the Print methods build labels from its results. The
 * class holds no fields besides two constants, so its methods need no call order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using JalreRio.DALI.Constants2;

namespace JalreRio.DALI.Helper2
{
    #region cDALIHelper4

    /// <summary> This class provide a lot of static DALI help functions.
    /// </summary>
    public static class cDALIHelper4
    {
        /// <summary>
        /// Tag placed in the top byte of additional_data when GetCommandFromFrame keeps the device
        /// or the instance byte as a raw value; the lower three bytes then hold the whole 24-bit
        /// frame. Because the tag is zero, OR-ing it leaves the frame number as it is.
        /// GetCommandName tests the top byte against this tag and prints six hex digits for it.
        /// </summary>
        public const int ADDRESS_RESERVED_COMMAND_FLAG = 0x00000000;
        /// <summary>
        /// Tag OR-ed into additional_data when both address bytes decode normally but the opcode
        /// byte matches no named command; the low byte keeps that opcode, so opcode 5 gives
        /// 0x03000005. GetCommandName checks for this tag to print the opcode as two hex digits and
        /// to prefix the name with IT301 to IT304 according to the opcode range 0-15, 16-31, 32-47
        /// or 48-63.
        /// </summary>
        public const int NORMAL_INSTANCE_RESERVED_COMMAND_FLAG = 0x03000000;

        /// <summary>
        /// Check the frame data and get all meta information and meta functionality.
        /// </summary>
        /// <param name="command">The command element to check.</param>
        /// <param name="standard_address">The standard device address to use if no destination address inside the command element is available.</param>
        /// <param name="meta_info">The destination meta information object.</param>
        /// <param name="additional_data">The destination additional data object.</param>
        /// <param name="address_data">The destination address data object.</param>
        /// <param name="address_info">The destination address information string.</param>
        /// <returns>Returns true if everything is ok, otherwise false.</returns>
        private static bool CommandMetaCheck(cCommandElement4 command,
            cAddressInformation4 standard_address,
            ref cDALICommand4MetaInfo meta_info,
            ref int? additional_data,
            ref UInt16? address_data,
            ref string address_info)
        {
            // Validates a command against its table entry and fills the outputs PreProcessCommand
            // needs to build a frame. ret starts false for the two early exits and is then set
            // true, and each failed check only clears it. As a result the data check and the
            // address check both run, and address_info may be filled even when the data check has
            // already failed. The meta_info it fills is the same object PreProcessCommand reads
            // afterwards for the transmit count and the frame packing.
            bool ret = false;

            if (command == null) return ret;
            // GetCommandMetaInfo allocates meta_info when it is null and fills it. An unknown enum
            // value stops here, before the outputs below are reset, so the caller's
            // additional_data and address_data keep whatever they held.
            if (GetCommandMetaInfo(command.m_command, ref meta_info) == false) return ret;

            ret = false;
            // Resetting only after the lookup succeeded means that from here on both outputs stay
            // null unless a check below fills them, and the caller never sees stale values from a
            // previous command.
            additional_data = null;
            address_data = null;

            if ((command != null) &&
                (meta_info != null))
            {
                ret = true;

                // Parameter present ?
                if (meta_info.use_additional_data == true)
                {
                    // A required value that is missing fails the check. The min and max bounds are
                    // each optional and inclusive, so a value equal to a bound passes. For OPCODE
                    // with m_additional_data 300, the table bound 255 makes ret false; 0 and 255
                    // both pass.
                    if (command.m_additional_data != null)
                    {
                        // Take it
                        additional_data = command.m_additional_data;

                        // If there is a range, check it
                        if (meta_info.additional_data_min != null)
                        {
                            // Too low ?
                            if (additional_data < meta_info.additional_data_min) ret = false;
                        }
                        // Both comparisons use lifted nullable operators, so they are only
                        // meaningful when the bound is set, which the surrounding null checks
                        // guarantee.
                        if (meta_info.additional_data_max != null)
                        {
                            // Too high ?
                            if (additional_data > meta_info.additional_data_max) ret = false;
                        }
                    }
                    else
                    {
                        // Data needed, but not given
                        ret = false;
                    }
                }

                // Address needed ?
                if (meta_info.use_address == true)
                {
                    // Without a standard address, any command whose table entry requires an
                    // address fails, even if the element carries its own m_address_info. That
                    // element address is only used as a base to be completed from the standard
                    // address.
                    if (standard_address != null)
                    {
                        // Fill into cAddressInformation4 object
                        cAddressInformation4 add_info;
                        // Both branches build a new cAddressInformation4, and ReplaceIfNeeded is
                        // called on that new object and not on command.m_address_info. Resolving
                        // placeholders therefore does not change the address stored on the
                        // element.
                        if (command.m_address_info == null)
                        {
                            // Just use the standard address information
                            add_info = new cAddressInformation4(standard_address);
                        }
                        else
                        {
                            // Take the user-defined (+ placeholders) address information and fill the placeholders with the standard address information
                            add_info = new cAddressInformation4(command.m_address_info);
                            // ReplaceIfNeeded fills the placeholder parts of the element's address
                            // from standard_address. The result then goes through the same text
                            // and encoding steps as a plain standard address.
                            add_info.ReplaceIfNeeded(standard_address);
                        }

                        // address_info receives the text form of the resolved address, which
                        // PreProcessCommand hands to cPreProcessedData for display. address_data
                        // is the 16-bit value it later shifts into bits 8 to 23 of the frame. A
                        // null from GetAddressData fails the check through the &= below.
                        address_info = add_info.ToString();
                        address_data = cAddressInformation4.GetAddressData(add_info);

                        // Address out of range ?
                        ret &= (address_data != null);
                    }
                    else
                    {
                        // Address needed, but not given
                        ret = false;
                    }
                }
            }

            // True only when the command is known, any required data is present and in range, and
            // any required address could be resolved and encoded.
            return ret;
        }

        /// <summary>
        /// Get the number of transmits for a command element (when PreProcessCommand is called).
        /// </summary>
        /// <param name="command">The command element.</param>
        /// <param name="meta_info">The meta_info when command not test_bit_pattern_frame.</param>
        /// <returns>
        /// Ret >= 1 = ok.
        /// Ret = 0 = not ok.
        /// </returns>
        private static UInt16 GetNumberOfTransmits(cCommandElement4 command, cDALICommand4MetaInfo meta_info)
        {
            // Computes how often a command is sent. The default is 1, the table's send-twice flag
            // raises it to 2, and a count set in the element's m_transmit_info replaces both. A
            // SET_EVENT_PRIORITY element without transmit info yields 2; the same element with
            // m_number_of_transmits 3 yields 3. A null meta_info, as passed for bit pattern
            // frames, keeps the default of 1.
            if (command != null)
            {
                UInt16 ret = 1;
        
                if (meta_info != null)
                {
                    // Use default number of transmits from meta info
                    if (meta_info.use_send_twice == true) ret = 2;
                }

                // The element's own count is applied last, so it takes priority over the table
                // flag in either direction; a send-twice command can be forced to 1.
                if (command.m_transmit_info != null)
                {
                    // Use command-specific number of transmits
                    if (command.m_transmit_info.m_number_of_transmits != null)
                    {
                        // The explicit value is cast and used as it is, with no lower bound
                        // applied here.
                        ret = (UInt16)command.m_transmit_info.m_number_of_transmits;
                    }
                }

                return ret;
            }
            else
            {
                // 0 is the value callers read as a command that cannot be sent.
                return 0;
            }
        }

        /// <summary>
        /// Get number of Transmits
        /// </summary>
        /// <param name="command">The command to check.</param>
        /// <returns>Returns the number of transmits or 0 if command == null.</returns>
        public static ushort GetNumberOfTransmits(cCommandElement4 command)
        {
            // Public entry point. It returns 0 for a null command, and also for a normal command
            // that has no table entry, so callers can treat 0 as not sendable.
            if (command == null) return 0;

            // Stays null for bit pattern frames, which carry raw bits instead of a command. The
            // private overload then ignores the table and applies only the default or the
            // element's own count.
            cDALICommand4MetaInfo meta_info = null;

            // Middle part of bit pattern command frames => without meta info check
            if (command.m_is_test_bitpattern_frame == false)
            {
                // Meta information
                if (GetCommandMetaInfo(command.m_command, ref meta_info) == false) return 0;
            }

            // Both paths end in the same computation, so a normal command and a bit pattern with
            // equal transmit info can still differ only through the table's send-twice flag.
            return GetNumberOfTransmits(command, meta_info);
        }

        /// <summary>
        /// Get meta information and functionality about the DALI commands.
        /// </summary>
        /// <param name="command">The DALI command.</param>
        /// <param name="meta_info">Output of command meta information.</param>
        /// <returns>True if the command is known; else false.</returns>
        public static bool GetCommandMetaInfo(eDALICommand4 command, ref cDALICommand4MetaInfo meta_info)
        {
            // Fills a caller-supplied object in place, or a new one when the argument is null.
            // Each known case assigns the fields it covers and returns true. The default case
            // returns false, and by then a null argument has already been replaced by a fresh
            // object. Query cases also set is_query and use_yes_no_query_answer. The other cases
            // do not touch those two fields, so an object reused across calls keeps what it held
            // before for them.
            if (meta_info == null) meta_info = new cDALICommand4MetaInfo();

            switch (command)
            {
                // DALI commands with 0->255 data and ADDRESS, send twice

                case eDALICommand4.SET_EVENT_PRIORITY:          // 4.0

                    // Here use_additional_data stays false and DTR0 is marked as used, so the
                    // frame carries only address and opcode. CommandMetaCheck requires an address,
                    // and send-twice makes GetNumberOfTransmits return 2 unless the element
                    // overrides it.
                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = true;
                    meta_info.use_dtr0                  = true;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
        
                    break;

                // Enable and disable need an address and are sent twice, but no DTR register is
                // marked, so their frame is address plus opcode with nothing staged beforehand.
                case eDALICommand4.ENABLE_INSTANCE:  // 4.0

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = true;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
        
                    break;

                case eDALICommand4.DISABLE_INSTANCE:  // 4.0

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = true;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
        
                    break;

                // Like SET_EVENT_PRIORITY, the three group setters mark only DTR0 and are sent
                // twice. They differ from each other only in the enum value, and therefore in the
                // opcode byte that ends up in the frame.
                case eDALICommand4.SET_PRIMARY_INSTANCE_GROUP:          // 4.0

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = true;
                    meta_info.use_dtr0                  = true;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
        
                    break;

                case eDALICommand4.SET_INSTANCE_GROUP_1:        // 4.0

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = true;
                    meta_info.use_dtr0                  = true;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
        
                    break;

                case eDALICommand4.SET_INSTANCE_GROUP_2:        // 4.0

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = true;
                    meta_info.use_dtr0                  = true;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
        
                    break;

                // Same pattern as the group setters: address required, DTR0 marked, sent twice.
                case eDALICommand4.SET_EVENT_SCHEME:         // 4.0

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = true;
                    meta_info.use_dtr0                  = true;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
        
                    break;

                // This is the only entry that marks all three DTR registers as used. Every other
                // setter marks at most DTR0.
                case eDALICommand4.SET_EVENT_FILTER:        // 4.0

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = true;
                    meta_info.use_dtr0                  = true;
                    meta_info.use_dtr1                  = true;
                    meta_info.use_dtr2                  = true;
                    meta_info.instance_type             = null;
        
                    break;

                // DALI commands with 0->255 data and ADDRESS, OPTION, send once

                case eDALICommand4.QUERY_INSTANCE_TYPE:     // 4.0

                    // Query entries are sent once and set is_query. use_yes_no_query_answer is
                    // true only for QUERY_INSTANCE_ERROR, QUERY_INSTANCE_ENABLED,
                    // IT302_QUERY_SWITCH and IT303_QUERY_CATCHING, and false for every other query
                    // here.
                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
                    // This is one of the two fields that only query cases assign; non-query
                    // entries leave it as the object held it.
                    meta_info.is_query                  = true;
                    meta_info.use_yes_no_query_answer   = false;
        
                    break;

                case eDALICommand4.QUERY_RESOLUTION:        // 4.0

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
                    meta_info.is_query                  = true;
                    meta_info.use_yes_no_query_answer   = false;
        
                    break;

                case eDALICommand4.QUERY_INSTANCE_ERROR:        // 4.0

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
                    meta_info.is_query                  = true;
                    // QUERY_INSTANCE_ERROR is one of the four yes/no queries. Its neighbours
                    // QUERY_RESOLUTION and QUERY_INSTANCE_STATUS answer with a value instead.
                    meta_info.use_yes_no_query_answer   = true;
        
                    break;

                case eDALICommand4.QUERY_INSTANCE_STATUS:       // 4.0

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
                    meta_info.is_query                  = true;
                    meta_info.use_yes_no_query_answer   = false;
        
                    break;

                case eDALICommand4.QUERY_EVENT_PRIORITY:        // 4.0

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
                    meta_info.is_query                  = true;
                    meta_info.use_yes_no_query_answer   = false;
        
                    break;

                case eDALICommand4.QUERY_INSTANCE_ENABLED:      // 4.0

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
                    meta_info.is_query                  = true;
                    // Yes/no answer, matching the yes-style text that PrintBackwardFrameEvaluation
                    // produces for this command.
                    meta_info.use_yes_no_query_answer   = true;
        
                    break;

                case eDALICommand4.QUERY_PRIMARY_INSTANCE_GROUP:        // 4.0

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
                    meta_info.is_query                  = true;
                    meta_info.use_yes_no_query_answer   = false;
        
                    break;

                case eDALICommand4.QUERY_INSTANCE_GROUP_1:      // 4.0

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
                    meta_info.is_query                  = true;
                    meta_info.use_yes_no_query_answer   = false;
        
                    break;

                case eDALICommand4.QUERY_INSTANCE_GROUP_2:      // 4.0

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
                    meta_info.is_query                  = true;
                    meta_info.use_yes_no_query_answer   = false;
        
                    break;

                case eDALICommand4.QUERY_EVENT_SCHEME:      // 4.0

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
                    meta_info.is_query                  = true;
                    meta_info.use_yes_no_query_answer   = false;
        
                    break;

                case eDALICommand4.QUERY_INPUT_VALUE:       // 4.0

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
                    meta_info.is_query                  = true;
                    meta_info.use_yes_no_query_answer   = false;
        
                    break;

                case eDALICommand4.QUERY_INPUT_VALUE_LATCH:     // 4.0

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
                    meta_info.is_query                  = true;
                    meta_info.use_yes_no_query_answer   = false;
        
                    break;

                case eDALICommand4.QUERY_FEATURE_TYPE:                  // 4.0
                // Stacked case labels share one entry; both feature-type queries carry identical
                // meta info and differ only in their enum value.
                case eDALICommand4.QUERY_NEXT_FEATURE_TYPE:             // 4.0

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
                    meta_info.is_query                  = true;
                    meta_info.use_yes_no_query_answer   = false;
        
                    break;        

                // All three event filter queries share one entry. Their answer bytes are read
                // separately in PrintBackwardFrameEvaluation.
                case eDALICommand4.QUERY_EVENT_FILTER_0_7:      // 4.0
                case eDALICommand4.QUERY_EVENT_FILTER_8_15:     // 4.0
                case eDALICommand4.QUERY_EVENT_FILTER_16_23:    // 4.0

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
                    meta_info.is_query                  = true;
                    meta_info.use_yes_no_query_answer   = false;
        
                    break;

                // Generic DALI command

                case eDALICommand4.OPCODE:                      // 4.0

                    // OPCODE is the only entry with use_additional_data true. CommandMetaCheck
                    // enforces the range 0 to 255, and PreProcessCommand then uses that value as
                    // the whole opcode byte in place of the enum value.
                    meta_info.use_additional_data       = true;
                    meta_info.additional_data_min       = 0;
                    meta_info.additional_data_max       = 255;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
        
                    break;

                // IT301 commands

                case eDALICommand4.IT301_SET_SHORT_TIMER:
                // The four IT301 setters share one entry: address required, DTR0 marked, sent
                // twice, and instance_type 1.
                case eDALICommand4.IT301_SET_DOUBLE_TIMER:                
                case eDALICommand4.IT301_SET_REPEAT_TIMER:
                case eDALICommand4.IT301_SET_STUCK_TIMER:      

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = true;
                    meta_info.use_dtr0                  = true;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    // instance_type marks the IT30x group. PreProcessCommand adds (instance_type -
                    // 1) * 16 to the opcode, giving 0 for IT301, 16 for IT302, 32 for IT303 and 48
                    // for IT304. These offsets equal the first opcode of each range that
                    // GetCommandFromFrame maps back to the group.
                    meta_info.instance_type             = 1;
        
                    break;

                case eDALICommand4.IT301_QUERY_SHORT_TIMER:
                case eDALICommand4.IT301_QUERY_SHORT_TIMER_MIN:
                case eDALICommand4.IT301_QUERY_DOUBLE_TIMER:
                case eDALICommand4.IT301_QUERY_DOUBLE_TIMER_MIN:
                case eDALICommand4.IT301_QUERY_REPEAT_TIMER:
                case eDALICommand4.IT301_QUERY_STUCK_TIMER:      

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;        
                    meta_info.use_dtr2                  = false;
                    // IT301 queries keep instance_type 1, so they receive the same zero opcode
                    // offset as the IT301 setters.
                    meta_info.instance_type             = 1;
                    meta_info.is_query                  = true;
                    meta_info.use_yes_no_query_answer   = false;
        
                    break;

                // IT302 commands

                case eDALICommand4.IT302_SET_REPORT_TIMER:
                case eDALICommand4.IT302_SET_DEADTIME_TIMER:        
        
                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = true;
                    meta_info.use_dtr0                  = true;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    // instance_type 2 makes PreProcessCommand add 16 to the opcode of both IT302
                    // setters.
                    meta_info.instance_type             = 2;
        
                    break;

                case eDALICommand4.IT302_QUERY_DEADTIME_TIMER:
                case eDALICommand4.IT302_QUERY_REPORT_TIMER:

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;        
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = 2;
                    meta_info.is_query                  = true;
                    meta_info.use_yes_no_query_answer   = false;
        
                    break;

                case eDALICommand4.IT302_QUERY_SWITCH:              

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;        
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = 2;
                    meta_info.is_query                  = true;
                    // Yes/no answer; PrintBackwardFrameEvaluation prints it through GetYes.
                    meta_info.use_yes_no_query_answer   = true;
        
                    break;

                // IT303 commands

                case eDALICommand4.IT303_CATCH_MOVEMENT:

                    // IT303_CATCH_MOVEMENT and IT303_CANCEL_HOLD_TIMER are sent once without DTR,
                    // yet are not queries, so is_query is not assigned for them.
                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;    
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = 3;
        
                    break;

                case eDALICommand4.IT303_SET_HOLD_TIMER:
                case eDALICommand4.IT303_SET_REPORT_TIMER:
                case eDALICommand4.IT303_SET_DEADTIME_TIMER:
                
                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = true;
                    meta_info.use_dtr0                  = true;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    // instance_type 3 gives an opcode offset of 32 in PreProcessCommand.
                    meta_info.instance_type             = 3;

                    break;

                case eDALICommand4.IT303_CANCEL_HOLD_TIMER:

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;    
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = 3;
        
                    break;

                case eDALICommand4.IT303_SET_DETECTION_RANGE:
                case eDALICommand4.IT303_SET_SENSITIVITY:        
        
                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = true;
                    meta_info.use_dtr0                  = true;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    // Detection range and sensitivity setters follow the same pattern as the IT303
                    // timer setters: address required, DTR0 marked, sent twice.
                    meta_info.instance_type             = 3;
        
                    break;

                case eDALICommand4.IT303_QUERY_INSTANCE_CAPABILITIES:
                case eDALICommand4.IT303_QUERY_DETECTION_RANGE:
                case eDALICommand4.IT303_QUERY_SENSITIVITY:
                case eDALICommand4.IT303_QUERY_DEADTIME_TIMER:
                case eDALICommand4.IT303_QUERY_HOLD_TIMER:
                case eDALICommand4.IT303_QUERY_REPORT_TIMER:
                
                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;    
                    meta_info.use_dtr2                  = false;
                    // Six IT303 queries share this entry with value answers. Only
                    // IT303_QUERY_CATCHING, below, answers yes/no.
                    meta_info.instance_type             = 3;
                    meta_info.is_query                  = true;
                    meta_info.use_yes_no_query_answer   = false;

                    break;

                case eDALICommand4.IT303_QUERY_CATCHING:

                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;    
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = 3;
                    meta_info.is_query                  = true;
                    meta_info.use_yes_no_query_answer   = true;

                    break;

                // IT304 commands

                case eDALICommand4.IT304_SET_REPORT_TIMER:                
                case eDALICommand4.IT304_SET_HYSTERESIS:
                case eDALICommand4.IT304_SET_DEADTIME_TIMER:                
                case eDALICommand4.IT304_SET_HYSTERESIS_MIN:         
        
                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = true;
                    meta_info.use_dtr0                  = true;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    // instance_type 4 gives an opcode offset of 48 in PreProcessCommand.
                    meta_info.instance_type             = 4;
        
                    break;

                case eDALICommand4.IT304_QUERY_HYSTERESIS_MIN:                
                case eDALICommand4.IT304_QUERY_DEADTIME_TIMER:
                case eDALICommand4.IT304_QUERY_REPORT_TIMER:
                case eDALICommand4.IT304_QUERY_HYSTERESIS:          
        
                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = true;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;        
                    meta_info.use_dtr2                  = false;
                    // IT304 queries answer with values, and their bytes are interpreted in
                    // PrintBackwardFrameEvaluation.
                    meta_info.instance_type             = 4;
                    meta_info.is_query                  = true;
                    meta_info.use_yes_no_query_answer   = false;
        
                    break;

                // Reserved instance command

                case eDALICommand4.RESERVED_INSTANCE_COMMAND:

                    // RESERVED_INSTANCE_COMMAND has neither address nor data, so CommandMetaCheck
                    // accepts it without a standard address. PreProcessCommand still refuses to
                    // build a frame for it. Decoding uses this member to carry frames or opcodes
                    // that match no named command.
                    meta_info.use_additional_data       = false;
                    meta_info.additional_data_min       = null;
                    meta_info.additional_data_max       = null;
                    meta_info.use_address               = false;
                    meta_info.use_send_twice            = false;
                    meta_info.use_dtr0                  = false;
                    meta_info.use_dtr1                  = false;
                    meta_info.use_dtr2                  = false;
                    meta_info.instance_type             = null;
        
                    break;

                default:
        
                    // Any other enum member is unknown to the table. CommandMetaCheck then fails,
                    // and the public GetNumberOfTransmits returns 0.
                    return false;
            }
        
            return true;
        }

        /// <summary> Pre-process the given cCommandElement. </summary>
        /// <param name="command">The command element to pre-process.</param>
        /// <param name="standard_address">The standard device address to use if no destination address inside the command element is available.</param>
        /// <returns>Returns true if everything is ok, otherwise false.</returns>
        public static bool PreProcessCommand(ref cCommandElement4 command,
            cAddressInformation4 standard_address)
        {
            // Stores a cPreProcessedData on the element and returns true, or returns false without
            // touching m_preprocessed_data. A test bit pattern frame passes through as raw bits
            // with its own size. Every other command is validated, counted and packed into a
            // 24-bit frame: address_data in bits 8 to 23 and the opcode in bits 0 to 7.
            // GetCommandFromFrame reads bits 16 to 23 as the device byte and bits 8 to 15 as the
            // instance byte.
            if (command != null)
            {
                bool ret = false;

                // Middle part of bit pattern command frames => this is data processing
                if (command.m_is_test_bitpattern_frame == true)
                {
                    // Bit pattern frames skip the table, so the count is 1 unless the element sets
                    // its own. The pattern and its bit count go through unchanged, with true as
                    // the fourth argument and no address text, unlike the false and address text
                    // used for packed frames.
                    UInt16 number_of_transmits = GetNumberOfTransmits(command, null);

                    command.m_preprocessed_data = new cPreProcessedData(number_of_transmits, command.m_bitpattern, command.m_bitpattern_size, true, GetCommandName(command), null);

                    ret = true;
                }
                else
                {
                    // Meta check (for all but middle part test bit pattern frames)
                    cDALICommand4MetaInfo meta_info = null;
                    int? additional_data            = null;
                    UInt16? address_data            = null;
                    string address_info             = null;

                    // On failure nothing is stored. A missing address, missing or out-of-range
                    // data, or an unknown enum value means the element never gets preprocessed
                    // data.
                    if (CommandMetaCheck(command, standard_address, ref meta_info, ref additional_data, ref address_data, ref address_info) == false) return false;

                    // Counted before the reserved check below. The value is used only when a frame
                    // is actually built.
                    UInt16 number_of_transmits = GetNumberOfTransmits(command, meta_info);
                    
                    // Query from OpCode needed?
                    if (command.m_command == eDALICommand4.RESERVED_INSTANCE_COMMAND) return false;
        
                    // Only the low 24 bits of this starting value reach the frame, because of the
                    // 0x00FFFFFF mask applied when cPreProcessedData is created.
                    UInt64 dali_frame = (UInt32)command.m_command;

                    UInt64 instance_bits_upper;
        
                    // Instance type set ?
                    if (meta_info.instance_type != null)
                    {
                        // Worked example for instance_type 3: bits is 4 << 28 = 0x40000000, and
                        // add is (3 - 1) * 16 = 32. The subtracted amount has no bits in the low
                        // 24, so it leaves them unchanged, and after the final mask only the added
                        // offset alters the frame: 0 for type 1, 16 for type 2, 32 for type 3 and
                        // 48 for type 4.
                        UInt64 bits = ((((UInt64)meta_info.instance_type + 1) << 28));
                        UInt64 add  = ((UInt64)meta_info.instance_type - 1) * 16;

                        dali_frame -= bits;
                        dali_frame += add;
                    }
        
                    // Use additional data ?
                    if (meta_info.use_additional_data == true)
                    {
                        // Use it
                        dali_frame = (UInt64)command.m_additional_data;
                    }
                    else
                    {
                        // When data is used, as for OPCODE, the value just above has already
                        // replaced the whole frame, which discards the enum value and any instance
                        // offset. Otherwise a command with neither data nor address gets an opcode
                        // part of 0.
                        if (meta_info.use_address == false)
                        {
                            // Set all to zero
                            dali_frame = 0;
                        }
                    }

                    // Use additional device data ?
                    if (meta_info.use_address == false)
                    {
                        // Take from command
                        instance_bits_upper = ((((UInt32)command.m_command - 0x01000000) >> 8) & 0x0000FFFF);
                    }
                    else
                    {
                        // address_data is non-null here for every entry that uses an address,
                        // because CommandMetaCheck failed otherwise and this method returned
                        // false. Shifted left by 8 below, it fills bits 8 to 23.
                        instance_bits_upper = (UInt64)address_data;
                    }

                    // Worked example: address_data 0x03FF and opcode byte 0x80 give (0x03FF << 8)
                    // | 0x80 = 0x03FF80. GetCommandFromFrame decodes that as short address 1,
                    // instance broadcast and QUERY_INSTANCE_TYPE. Bits of dali_frame above bit 7
                    // are OR-ed into the address bytes, and anything above bit 23 is cut off by
                    // the mask.
                    command.m_preprocessed_data = new cPreProcessedData(number_of_transmits, ((instance_bits_upper << 8) | dali_frame) & 0x00FFFFFF, 24, false, GetCommandName(command), address_info);
        
                    ret = true;
                }

                return ret;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Get list of DALI commands
        /// </summary>
        /// <param name="include_generic_commands">Choose if include generic commands.</param>
        /// <returns></returns>
        public static List<eDALICommand4> GetDALICommandList(bool include_generic_commands)
        {
            // Returns enum members in the order Enum.GetValues gives, which is sorted by their
            // unsigned underlying values. RESERVED_INSTANCE_COMMAND is always left out. OPCODE is
            // left out unless include_generic_commands is true. All other members are listed,
            // whether or not GetCommandMetaInfo knows them.
            List<eDALICommand4> ret = new List<eDALICommand4>();

            Array values = Enum.GetValues(typeof(eDALICommand4));
            if (values != null)
            {
                for (int index = 0; index < values.GetLength(0); index++)
                {
                    eDALICommand4 command = (eDALICommand4)values.GetValue(index);

                    bool add = true;            

                    // Do not display
                    if (command == eDALICommand4.RESERVED_INSTANCE_COMMAND) add = false;
                    if ((include_generic_commands == false) &&
                        (command == eDALICommand4.OPCODE)) add = false;
        
                    // A fresh list is built on every call, so callers may change it freely.
                    if (add == true) ret.Add(command);
                }
            }
            
            return ret;
        }

        /// <summary>
        /// Checks if this frame is an instance command (16 bit)
        /// </summary>
        /// <param name="frame">The frame to get the command information from</param>
        /// <returns>True if it is an instance command; else false.</returns>
        public static bool IsInstanceCommandFrame(UInt64 frame)
        {
            // Only the low 32 bits of the frame are decoded. The result is true whenever the
            // public GetCommandFromFrame succeeds, meaning bit 16 is set and neither address byte
            // falls into a rejected pattern. Frames with unknown opcodes or raw address bytes
            // still count, since decoding reports them as RESERVED_INSTANCE_COMMAND with success.
            cCommandElement4 command_info = null;
            
            if (GetCommandFromFrame((UInt32)(frame & 0x00000000FFFFFFFF), ref command_info))
            {
                //is instance command (16 bit)
                return true;
            }
            
            return false;
        }

        /// <summary>
        /// Get the command information from a DALI frame.
        /// </summary>
        /// <param name="frame_data">The frame to get the command information from</param>
        /// <param name="command">The output of the DALI command.</param>
        /// <returns>True if succesfull; else false.</returns>
        public static bool GetCommandFromFrame(UInt32 frame_data, ref cCommandElement4 command)
        {
            // Bit 16 is the lowest bit of the device byte d3. Frames with it clear are rejected
            // here, the same rule the private overload applies. On success a new cCommandElement4
            // replaces command; on failure command is left as passed in.
            if ((frame_data & 0x00010000) != 0)
            { 
                eDALICommand4 command2 = eDALICommand4.RESERVED_INSTANCE_COMMAND;
                int? additional_data = null;
                cAddressInformation4 address = null;

                // Starts from placeholders that the private overload resets anyway. Only its
                // return value decides whether command is replaced.
                if (GetCommandFromFrame(frame_data, ref command2, ref additional_data, ref address))
                {
                    command = new cCommandElement4(command2, additional_data, address);
                    return true;
                }
            }
        
            return false;
        }

        /// <summary>
        /// Get the command information from a DALI frame.
        /// </summary>
        /// <param name="frame_data">The frame to get the command information from</param>
        /// <param name="command">The output of the DALI command.</param>
        /// <param name="additional_data">The output of the additional data. May be reserved opcode.</param>
        /// <param name="address">The output of the address information.</param>
        /// <returns>True if successful; else false.</returns>
        private static bool GetCommandFromFrame(UInt32 frame_data,
            ref eDALICommand4 command,
            ref int? additional_data,
            ref cAddressInformation4 address)
        {
            // Outputs are reset first, so every early false leaves RESERVED_INSTANCE_COMMAND, null
            // data and a broadcast address. The device and instance bytes are classified before
            // the opcode. The opcode table is consulted only when neither byte fell back to a raw
            // VALUE.
            command = eDALICommand4.RESERVED_INSTANCE_COMMAND;
            additional_data = null;
            address = new cAddressInformation4(eDeviceAddressType.BROADCAST, null, eInstanceAddressType.INSTANCE_BROADCAST, null);

            // Fill lower and upper data bytes
            UInt32 dali_frame = Convert.ToUInt32(frame_data & 0x00FFFFFF);

                  // Bits above 23 were masked off just above. Worked example: frame 0x03FF80 gives
                  // d3 0x03, d2 0xFF and d1 0x80.
                  byte d3 = Convert.ToByte((dali_frame >> 16) & 0xFF);
            byte d2 = Convert.ToByte((dali_frame >> 8) & 0xFF);
            byte d1 = Convert.ToByte((dali_frame >> 0) & 0xFF);
			
            // Master device address frame bytes
            eDeviceAddressType device_address_type2 = eDeviceAddressType.BROADCAST;
            // Device byte patterns, all with bit 0 set, checked in this order: 0xxxxxx1 is a short
            // address 0 to 63, 10xxxxx1 a group 0 to 31, 0xFD broadcast unaddressed, 0xFF
            // broadcast, 110xxxx1 rejected, and any other 111xxxx1 kept as a raw VALUE.
            int? device_address_data2 = null;
            
            // 16msb are zero => d3!
            if ((d3 & 0x01) == 0x01)
            {
			    // Short adress
				if ((d3 & 0x80) == 0x00)
				{
                    device_address_type2 = eDeviceAddressType.SHORT_ADDRESS;
				    // Worked example: d3 0x03 gives (0x03 >> 1) & 0x3F = 1, so short address 1; d3
				    // 0x7F gives 63.
				    device_address_data2 = ((d3 >> 1) & 0x3F);
                }		
				else
				{
				    // Group address
					if ((d3 & 0xC0) == 0x80)
					{
                        device_address_type2 = eDeviceAddressType.GROUP_ADDRESS;
                        // Worked example: d3 0x85 gives (0x85 >> 1) & 0x1F = 0x42 & 0x1F = 2, so
                        // group 2. Bit 6 must be clear, so 0xC1 is not a group.
                        device_address_data2 = ((d3 >> 1) & 0x1F);

                    }
				    else
				    {
					    // Broadcast unaddressed
					    if (d3 == 0xFD)
					    {
                            // 0xFD and 0xFF also start with 111, so they have to be tested before
                            // the 110 pattern and the raw fallback below.
                            device_address_type2 = eDeviceAddressType.BROADCAST_UNADDRESSED;
                            device_address_data2 = null;
                        }
					    else
					    {
						    // Broadcast command
						    if (d3 == 0xFF)
						    {
                                device_address_type2 = eDeviceAddressType.BROADCAST;
                                device_address_data2 = null;
							}
						    else
						    {
							    // Special command
							    if ((d3 & 0xE0) == 0xC0)
							    {
                                    // Device bytes of the form 110xxxx1 end decoding with false,
                                    // leaving the reset outputs.
                                    return false;
							    }

                                // Direct address
                                device_address_type2 = eDeviceAddressType.VALUE;
                                // The remaining odd bytes of the form 111xxxx1 other than 0xFD and
                                // 0xFF, such as 0xE1, are kept as raw values. This later sends the
                                // whole frame down the reserved path at the end.
                                device_address_data2 = d3;
                            }
					    }
				    }				   
				}
            }
            else
            {
                return false;   // LSB should be always 1 in DALI 209 iv104
            }

            // Instance type frame bytes
            eInstanceAddressType instance_address_type2 = eInstanceAddressType.INSTANCE_BROADCAST;
            // Instance byte patterns, checked in this order: 0xFE rejected, 0xFF instance
            // broadcast, 000xxxxx instance number, 100xxxxx instance group, 110xxxxx instance
            // type, 0xFC and 0xFD rejected, 001xxxxx, 101xxxxx and 011xxxxx rejected. Whatever is
            // left, namely 010xxxxx and 0xE0 to 0xFB, is kept as a raw value.
            int? instance_address_data2 = null;

		    // Forward frame with event or forward frame
		    if (d2 == 0xFE)
		    {
                return false;
		    }
		    else
		    {
                // Instance broadcast
			    if (d2 == 0xFF)
			    {
                    instance_address_type2 = eInstanceAddressType.INSTANCE_BROADCAST;
                    instance_address_data2 = null;
				}
			    else
			    {
				    // Instance number
				    if ((d2 & 0xE0) == 0x00)
				    {
                        instance_address_type2 = eInstanceAddressType.INSTANCE_NUMBER;
                        // The low five bits give the number, 0 to 31, for the number, group and
                        // type patterns alike. d2 0x05 is instance number 5, 0x85 is group 5 and
                        // 0xC5 is type 5.
                        instance_address_data2 = (d2 & 0x1F);
                    }
				    else
				    {
					    // Instance group
					    if ((d2 & 0xE0) == 0x80)
					    {
                            instance_address_type2 = eInstanceAddressType.INSTANCE_GROUP;
                            instance_address_data2 = (d2 & 0x1F);
                        }
					    // Instance type
					    else if ((d2 & 0xE0) == 0xC0)
					    {
                            instance_address_type2 = eInstanceAddressType.INSTANCE_TYPE;
                            instance_address_data2 = (d2 & 0x1F);
                        }
                        else
					    {
						    // Special command
						    if (d2 == 0xFC)
						    {
                                // 0xFC and 0xFD both begin with 111, so they are caught here
                                // before the raw fallback.
                                return false;
							}
						    else
						    {
							    // Unknown command frame
							    if (d2 == 0xFD)
							    {
                                    return false;
                                }
							    else
							    {
								    // Device event with 8-bit instance type
								    if ((d2 & 0xE0) == 0x20)
								    {
                                        return false;
                                    }
								    else
								    {
									    // Device event with 16-bit instance type number
									    if ((d2 & 0xE0) == 0xA0)
									    {
                                            return false;
                                        }
									    else
									    {
										    // Device event with 16-bit instance type
										    if ((d2 & 0xE0) == 0x60)
										    {
                                                return false;
                                            }

                                            // Direct address
                                            instance_address_type2 = eInstanceAddressType.VALUE;
                                            // Reached for 010xxxxx and for 0xE0 to 0xFB. For
                                            // example, d2 0x41 stays as value 0x41 and sends the
                                            // frame to the reserved path.
                                            instance_address_data2 = d2;
                                        }
								    }
							    }
						    }
					    }
				    }
			    }
		    }

	        // Check other values
            if ((device_address_type2 != eDeviceAddressType.VALUE) &&
                (instance_address_type2 != eInstanceAddressType.VALUE))
            {
                // Only frames with both address bytes decoded normally reach this table. Each case
                // returns a named command with no data and an address built from the decoded
                // parts. Covered ranges are 0-3 and 10-15, 16-17 and 29-31, 32-38 and 41-47, 48-51
                // and 60-63, 97-104, and 128-146 with 133 and 135 missing. Every other opcode
                // returns success through default as RESERVED_INSTANCE_COMMAND, with the opcode
                // OR-ed with NORMAL_INSTANCE_RESERVED_COMMAND_FLAG.
                switch (d1)
                {
                    // Setters 0 to 3 and queries 10 to 15 correspond to the IT301 entries of
                    // GetCommandMetaInfo, which has instance_type 1 and therefore no opcode offset
                    // when encoding.
                    case 0: command = eDALICommand4.IT301_SET_SHORT_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 1: command = eDALICommand4.IT301_SET_DOUBLE_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 2: command = eDALICommand4.IT301_SET_REPEAT_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 3: command = eDALICommand4.IT301_SET_STUCK_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;

                    case 10: command = eDALICommand4.IT301_QUERY_SHORT_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 11: command = eDALICommand4.IT301_QUERY_SHORT_TIMER_MIN; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 12: command = eDALICommand4.IT301_QUERY_DOUBLE_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 13: command = eDALICommand4.IT301_QUERY_DOUBLE_TIMER_MIN; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 14: command = eDALICommand4.IT301_QUERY_REPEAT_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 15: command = eDALICommand4.IT301_QUERY_STUCK_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;

                    // IT302 uses 16, 17 and 29 to 31. Opcodes 18 to 28 fall to the default and
                    // become reserved instance commands that GetCommandName labels IT302.
                    case 16: command = eDALICommand4.IT302_SET_REPORT_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 17: command = eDALICommand4.IT302_SET_DEADTIME_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 29: command = eDALICommand4.IT302_QUERY_DEADTIME_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 30: command = eDALICommand4.IT302_QUERY_REPORT_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 31: command = eDALICommand4.IT302_QUERY_SWITCH; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;

                    // IT303 uses 32 to 38 and 41 to 47. Opcodes 39 and 40 fall to the default.
                    case 32: command = eDALICommand4.IT303_CATCH_MOVEMENT; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 33: command = eDALICommand4.IT303_SET_HOLD_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 34: command = eDALICommand4.IT303_SET_REPORT_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 35: command = eDALICommand4.IT303_SET_DEADTIME_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 36: command = eDALICommand4.IT303_CANCEL_HOLD_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 37: command = eDALICommand4.IT303_SET_DETECTION_RANGE; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 38: command = eDALICommand4.IT303_SET_SENSITIVITY; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 41: command = eDALICommand4.IT303_QUERY_INSTANCE_CAPABILITIES; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 42: command = eDALICommand4.IT303_QUERY_DETECTION_RANGE; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 43: command = eDALICommand4.IT303_QUERY_SENSITIVITY; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 44: command = eDALICommand4.IT303_QUERY_DEADTIME_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 45: command = eDALICommand4.IT303_QUERY_HOLD_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 46: command = eDALICommand4.IT303_QUERY_REPORT_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true; 
                    case 47: command = eDALICommand4.IT303_QUERY_CATCHING; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;

                    // IT304 uses 48 to 51 and 60 to 63. Opcodes 52 to 59 fall to the default.
                    case 48: command = eDALICommand4.IT304_SET_REPORT_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 49: command = eDALICommand4.IT304_SET_HYSTERESIS; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 50: command = eDALICommand4.IT304_SET_DEADTIME_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 51: command = eDALICommand4.IT304_SET_HYSTERESIS_MIN; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 60: command = eDALICommand4.IT304_QUERY_HYSTERESIS_MIN; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 61: command = eDALICommand4.IT304_QUERY_DEADTIME_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 62: command = eDALICommand4.IT304_QUERY_REPORT_TIMER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 63: command = eDALICommand4.IT304_QUERY_HYSTERESIS; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    
                    // Opcodes 97 to 104 are the instance-independent setters. Opcodes 64 to 96 and
                    // 105 to 127 fall to the default and get no IT30x prefix in GetCommandName.
                    case 97: command = eDALICommand4.SET_EVENT_PRIORITY; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 98: command = eDALICommand4.ENABLE_INSTANCE; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 99: command = eDALICommand4.DISABLE_INSTANCE; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 100: command = eDALICommand4.SET_PRIMARY_INSTANCE_GROUP; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 101: command = eDALICommand4.SET_INSTANCE_GROUP_1; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 102: command = eDALICommand4.SET_INSTANCE_GROUP_2; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 103: command = eDALICommand4.SET_EVENT_SCHEME; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
	                case 104: command = eDALICommand4.SET_EVENT_FILTER; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;

                    // Opcodes 128 to 146 are the general queries. Their answers are interpreted by
                    // PrintBackwardFrameEvaluation.
                    case 128: command = eDALICommand4.QUERY_INSTANCE_TYPE; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 129: command = eDALICommand4.QUERY_RESOLUTION; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 130: command = eDALICommand4.QUERY_INSTANCE_ERROR; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 131: command = eDALICommand4.QUERY_INSTANCE_STATUS; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 132: command = eDALICommand4.QUERY_EVENT_PRIORITY; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 134: command = eDALICommand4.QUERY_INSTANCE_ENABLED; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 136: command = eDALICommand4.QUERY_PRIMARY_INSTANCE_GROUP; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 137: command = eDALICommand4.QUERY_INSTANCE_GROUP_1; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 138: command = eDALICommand4.QUERY_INSTANCE_GROUP_2; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 139: command = eDALICommand4.QUERY_EVENT_SCHEME; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 140: command = eDALICommand4.QUERY_INPUT_VALUE; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 141: command = eDALICommand4.QUERY_INPUT_VALUE_LATCH; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 142: command = eDALICommand4.QUERY_FEATURE_TYPE; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 143: command = eDALICommand4.QUERY_NEXT_FEATURE_TYPE; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 144: command = eDALICommand4.QUERY_EVENT_FILTER_0_7; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 145: command = eDALICommand4.QUERY_EVENT_FILTER_8_15; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                    case 146: command = eDALICommand4.QUERY_EVENT_FILTER_16_23; additional_data = null; address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;

                    // Reserved instance command
                    default: command = eDALICommand4.RESERVED_INSTANCE_COMMAND; additional_data = Convert.ToInt32(d1 | NORMAL_INSTANCE_RESERVED_COMMAND_FLAG); address = new cAddressInformation4(device_address_type2, device_address_data2, instance_address_type2, instance_address_data2); return true;
                }
            }

            // User opcode (Used in older SetTest software)
            command = eDALICommand4.RESERVED_INSTANCE_COMMAND;
            // Reached when either address byte was kept as a raw value. The whole 24-bit frame
            // goes into additional_data with the zero tag, and both raw bytes are stored as VALUE
            // even if one of them decoded normally. Example: 0xE1FF10 yields additional_data
            // 0xE1FF10 and address VALUE 0xE1 / VALUE 0xFF, although 0xFF alone would mean
            // instance broadcast.
            additional_data = Convert.ToInt32(dali_frame | ADDRESS_RESERVED_COMMAND_FLAG);
            address = new cAddressInformation4(eDeviceAddressType.VALUE, d3, eInstanceAddressType.VALUE, d2);
            
            // This path always succeeds, so every frame that passes the bit-0 and rejected-pattern
            // checks produces some result.
            return true;
        }

        /// <summary>
        /// Get the DALI command name information from the DALI frame
        /// </summary>
        /// <param name="dali_command">The dali command to get the command name from</param>
        /// <param name="additional_data">Additional data</param>
        /// <param name="address_info">The address representation.</param>
        /// <param name="address">The address of the device or instance</param>
        /// <param name="command">The DALI command to execute</param>
        private static void GetCommandName(eDALICommand4 dali_command, int? additional_data, cAddressInformation4 address_info, ref string address, ref string command)
        {
            // address is overwritten only when address_info is given, so a caller's preset "-"
            // survives a null. The command text always uses the default instance-type mode,
            // because null is passed as the mode.
            if (address_info != null)
            {
                address = address_info.ToString();
            }
            command = GetCommandName(dali_command, additional_data, null);
        }

        /// <summary>
        /// Get the DALI command name information from the DALI frame
        /// </summary>
        /// <param name="dali_command">The dali command to get the command name from</param>
        /// <param name="additional_data">Additional data</param>
        /// <param name="instance_type_string_mode">Option to add instance type to the command string. Null = Default addition.</param>
        /// <returns>Returns the command line text.</returns>
        public static string GetCommandName(eDALICommand4 dali_command, int? additional_data, int? instance_type_string_mode)
        {
            //
            // Create command string
            //

            string command = "";
        
            // Builds the label in three steps: a base name from the enum member, a data suffix
            // from additional_data, and an instance-type decoration chosen by
            // instance_type_string_mode. additional_data is a by-value parameter, so masking it
            // below does not affect the caller.
            switch (dali_command)
            {

                // Every member except the three event filter queries, listed after this default,
                // takes its name from ToString. "__" becomes " - " before "_" becomes a space, so
                // a double underscore does not turn into two spaces. SET_EVENT_PRIORITY becomes
                // "SET EVENT PRIORITY".
                default:

                    // For RESERVED_INSTANCE_COMMAND, a NORMAL_INSTANCE_RESERVED_COMMAND_FLAG tag
                    // lets the opcode range choose an IT301 to IT304 prefix. The decoration step
                    // below strips that prefix again and turns it into instance-type text. Opcodes
                    // of 64 and above get no prefix.
                    if (dali_command == eDALICommand4.RESERVED_INSTANCE_COMMAND)
                    {
                        // User Opcode
                        
                        command = dali_command.ToString();
                        command = command.Replace("__", " - ");
                        command = command.Replace("_", " ");
                        command = command.Trim();
        
                        if (additional_data != null)
                        {
                            // Worked example: 0x03000012 masks to 0x03000000 and has low byte 18,
                            // so the name becomes "IT302 RESERVED INSTANCE COMMAND". Values with
                            // the zero tag are not prefixed.
                            if (((UInt32)additional_data & 0xFF000000) == NORMAL_INSTANCE_RESERVED_COMMAND_FLAG)
	                        {
                                if (((UInt32)additional_data & 0x000000FF) >= 0 &&
                                    ((UInt32)additional_data & 0x000000FF) <= 15)
                                {
                                    command = "IT301 " + command;
                                }
                                else if (((UInt32)additional_data & 0x000000FF) >= 16 &&
                                        ((UInt32)additional_data & 0x000000FF) <= 31)
                                {
                                    command = "IT302 " + command;
                                }    
                                else if (((UInt32)additional_data & 0x000000FF) >= 32 &&
                                        ((UInt32)additional_data & 0x000000FF) <= 47)
                                {
                                    command = "IT303 " + command;
                                }                          
                                else if (((UInt32)additional_data & 0x000000FF) >= 48 &&
                                        ((UInt32)additional_data & 0x000000FF) <= 63)
                                {
                                    command = "IT304 " + command;
                                }                          
                            }
                        }

                        break;
                    }
                    else
                    {
                        command = dali_command.ToString();
                        command = command.Replace("__", " - ");
                        command = command.Replace("_", " ");
                        command = command.Trim();
                    }
                    break;

                // Solve width problem
                case eDALICommand4.QUERY_EVENT_FILTER_0_7:      command = "QUERY EVENT FILTER 0-7"; break;
                // The generic conversion would render these members as "QUERY EVENT FILTER 8 15"
                // and similar, so all three get fixed names with a hyphen between the bounds.
                case eDALICommand4.QUERY_EVENT_FILTER_8_15:     command = "QUERY EVENT FILTER 8-15"; break;
                case eDALICommand4.QUERY_EVENT_FILTER_16_23:    command = "QUERY EVENT FILTER 16-23"; break;
            }

            // The data suffix is chosen independently of the base name, so a prefixed reserved
            // command still receives its hex suffix here.
            string data_string = "";

            if (dali_command == eDALICommand4.RESERVED_INSTANCE_COMMAND)
            {
                // User Opcode
                if (additional_data != null)
                {
                    if (((UInt32)additional_data & 0xFF000000) == ADDRESS_RESERVED_COMMAND_FLAG)
                    {
                        additional_data = (int)additional_data & 0x00FFFFFF;
                        // The zero tag prints the full 24-bit frame. For example, 0xE1FF10 gives "
                        // (address / instance / opcode byte reserved 0xE1FF10)".
                        data_string = " (address / instance / opcode byte reserved 0x" + ((UInt32)additional_data).ToString("X6") + ")";
                    }
                    else if (((UInt32)additional_data & 0xFF000000) == NORMAL_INSTANCE_RESERVED_COMMAND_FLAG)
                    {
                        additional_data = (int)additional_data & 0x000000FF;
                        // Only the opcode byte is printed. For example, 0x03000005 gives "
                        // (instance command reserved 0x05)".
                        data_string = " (instance command reserved 0x" + ((UInt32)additional_data).ToString("X2") + ")";
                    }
                    else
                    {
                        additional_data = (int)additional_data & 0x00FFFFFF;
                        // Any other top byte is dropped, and the low 24 bits are printed with six
                        // hex digits.
                        data_string = " (0x" + ((UInt32)additional_data).ToString("X6") + ")";
                    }
                }
            }
            else
            {
                // Default opcode
                if (additional_data != null)
                {
                    // For named commands, which leave data null after decoding, this mainly shows
                    // OPCODE's byte value. The cast to byte keeps the low eight bits, which covers
                    // the 0 to 255 range CommandMetaCheck enforces.
                    data_string = " (data = " + cDALIHelper.GetValueAndValueBinary((byte)additional_data) + ")";
                }
            }
        
            //
            // Create instance type strings in all variations of representation
            //

            string instance_type0 = "";
            string instance_type1 = "";
            string instance_type2 = "";
            string instance_type3 = "";
            string instance_type4 = "";
            string instance_type5 = "";
	
            // Optimize string representation ?
            if (command.Length >= 6)
            {
                // The Length >= 6 guard keeps Substring(0, 6) from throwing on short names. Only
                // labels starting with "IT301 " to "IT304 " produce an instance type.
                int? instance_type = null;

	            switch (command.Substring(0, 6))
	            {
                    case "IT301 ":
			        case "IT302 ":
			        case "IT303 ":
			        case "IT304 ":

				        // Worked example: for "IT303 CATCH MOVEMENT", Substring(2, 3) is "303",
				        // minus 300 gives 3, and command becomes "CATCH MOVEMENT".
				        instance_type = Convert.ToInt32(command.Substring(2, 3));
				        instance_type = instance_type - 300;
				
                        command = command.Substring(6);
                        command = command.Trim();
				
                        break;
	            }

                // Instance type found ?
                if (instance_type != null)
                {
                    // For type 3 the six variants read " (instance type 3 / occupancy sensor)", "
                    // (instance type 3)", "Instance Type 3 / occupancy sensor ", "IT303 /
                    // occupancy sensor ", "Instance Type 3 " and "IT303 ". Without a prefix all
                    // six stay empty, so every mode yields command plus data suffix.
                    instance_type0 = " (instance type " + instance_type + " / " + GetInstanceType((byte)instance_type) + ")";
                    instance_type1 = " (instance type " + instance_type + ")";
                    instance_type2 = "Instance Type " + instance_type + " / " + GetInstanceType((byte)instance_type) + " ";
                    instance_type3 = "IT" + (instance_type + 300) + " / " + GetInstanceType((byte)instance_type) + " ";
                    instance_type4 = "Instance Type " + instance_type + " ";
                    instance_type5 = "IT" + (instance_type + 300) + " ";
                }
            }

            //
            // Add instance type string to command ?
            //

	switch (instance_type_string_mode)
	{
		// Mode 1 and the default place the instance text after the data suffix; modes 2 to 5 place
		// it before the command. Null or any other number takes the default. Worked example:
		// "IT301 RESERVED INSTANCE COMMAND" with 0x03000005 in the default mode ends as "RESERVED
		// INSTANCE COMMAND (instance command reserved 0x05) (instance type 1 / push buttons)".
		case 1: command = command + data_string + instance_type1; break;
                case 2: command = instance_type2 + command + data_string; break;
                case 3: command = instance_type3 + command + data_string; break;
                case 4: command = instance_type4 + command + data_string; break;
                case 5: command = instance_type5 + command + data_string; break;
		default: command = command + data_string + instance_type0; break;
	}

            return command;
        }

        /// <summary>
        /// Gets a text representation of the instance type
        /// </summary>
        /// <param name="data_byte">The data byte containing the instance type value</param>
        /// <returns>A text representation of the instance type</returns>
        public static string GetInstanceType(byte data_byte)
        {
            // Maps 0 to 4 to fixed names, 5 to 31 to "instance type N" and 32 to 255 to "unknown";
            // for example, 7 gives "instance type 7". GetCommandName only passes 1 to 4, taken
            // from an IT30x prefix, while PrintBackwardFrameEvaluation passes raw answer bytes.
            if (data_byte >= 0 &&
                data_byte <= 31)
            {
                switch (data_byte)
                {
                    case 0x00: return "generic purpose";
                    case 0x01: return "push buttons";
                    case 0x02: return "absolute inputs";
                    case 0x03: return "occupancy sensor";
                    case 0x04: return "light sensor";

                    default: return "instance type " + data_byte;
                }
            }
            else
            {
                return "unknown";
            }
        }

        /// <summary>
        /// Get the command name of the given cCommandElement
        /// </summary>
        /// <param name="command">The command element.</param>
        /// <param name="exclude_start_bit_when_bitpattern">Exclude start bit from bit pattern representation.</param>
        /// <param name="force_hex_print">Forces the print of hex pattern.</param>
        /// <returns>Returns the command string.</returns>
        public static string GetCommandName(cCommandElement4 command, bool exclude_start_bit_when_bitpattern, bool force_hex_print = false)
        {
            // Returns "" for a null element. Bit pattern frames are labelled with their size and
            // printed as hex or binary digits by cDALIHelper. Other elements reuse the enum-based
            // naming in the default instance-type mode, and the address text is dropped.
            string ret = "";

            if (command != null)
            {
                if (command.m_is_test_bitpattern_frame == true)
                {
                    // Worked example: m_bitpattern_size 17 with a start bit and exclusion on gives
                    // "start bit + 16 bit"; with exclusion off, or without an added start bit, it
                    // gives "17 bit". The same exclusion flag is also passed to the pattern
                    // helpers.
                    string bits = command.m_bitpattern_size + " bit";
                    if (command.m_start_bit_added == true)
                    {
                        if (exclude_start_bit_when_bitpattern == true)
                        {
                            bits = "start bit + " + (command.m_bitpattern_size - 1) + " bit";
                        }
                    }

                    // force_hex_print can only switch binary output to hex. m_print_prefix still
                    // decides whether "0x" or "0b" precedes the digits. A typical result starts
                    // with "hexpattern (24 bit): 0x".
                    if ((command.m_print_as_hex == true) || ((force_hex_print == true)))
                    {
                        if (command.m_print_prefix == true)
                        {
                            ret = "hexpattern (" + bits + "): 0x" + cDALIHelper.GetHexPatternString(command, exclude_start_bit_when_bitpattern);
                        }
                        else
                        {
                            ret = "hexpattern (" + bits + "): " + cDALIHelper.GetHexPatternString(command, exclude_start_bit_when_bitpattern);
                        }
                    }
                    else
                    {
                        if (command.m_print_prefix == true)
                        {
                            ret = "bitpattern (" + bits + "): 0b" + cDALIHelper.GetBitPatternString(command, exclude_start_bit_when_bitpattern);
                        }
                        else
                        {
                            ret = "bitpattern (" + bits + "): " + cDALIHelper.GetBitPatternString(command, exclude_start_bit_when_bitpattern);
                        }
                    }
                }
                else
                {

                    String address = "-";
                    String command_str = "-";

                    // Both outputs start as "-"; the private overload overwrites command_str in
                    // every case and address only when m_address_info is set. Only the command
                    // text is returned.
                    GetCommandName(command.m_command, command.m_additional_data, command.m_address_info, ref address, ref command_str);

                    ret = command_str;
                }
            }

            return ret;
        }

        /// <summary>
        /// Get the command name of the given cCommandElement
        /// </summary>
        /// <param name="command">The command element.</param>
        /// <returns>Returns the command string.</returns>
        public static string GetCommandName(cCommandElement4 command)
        {
            // Convenience overload: the start bit is excluded from the label, and hex is used only
            // when the element asks for it.
            return GetCommandName(command, true);
        }

        /// <summary>
        /// Print the information encoded in a forward frame.
        /// </summary>
        /// <param name="frame_data">The frame of the device to print.</param>
        /// <param name="address">Address as information.</param>
        /// <param name="command">Command as information.</param>
        public static void PrintForwardFrame(UInt32 frame_data, ref string address, ref string command)
        {
            // Decodes with the private overload, so a frame with bit 16 clear is judged there,
            // where it fails, rather than being pre-filtered. Both outputs are set to "-" after
            // decoding and replaced only on success. A successful decode always supplies an
            // address object, so address then holds its text form.
            eDALICommand4 command_output = eDALICommand4.RESERVED_INSTANCE_COMMAND;
            int? additional_data = null;
            cAddressInformation4 address_info_output = null; 

            bool present = GetCommandFromFrame(frame_data, ref command_output, ref additional_data, ref address_info_output);
            
            address = "-";
            command = "-";

            if (present == true)
            {
                GetCommandName(command_output, additional_data, address_info_output, ref address, ref command);
            }
        }

        /// <summary>
        /// Print the information encoded in a backward frame.
        /// </summary>
        /// <param name="frame_data">The frame of the device to print.</param>
        /// <param name="address">Address as information.</param>
        /// <param name="command">Command as information.</param>
        public static void PrintBackwardFrame(UInt32 frame_data, ref String address, ref String command)
        {
            // Fill lower bytes
            byte data_byte = Convert.ToByte(frame_data & 0xFF);

            // Only the low byte of frame_data is shown and higher bits are ignored. The address is
            // always "-", and the "-" set for command is overwritten on the next step.
            address = "-";

            command = "-";

            command = cDALIHelper.GetValueAndValueBinary(data_byte);
        }

        /// <summary>
        /// Print the information encoded in a backward frame.
        /// </summary>
        /// <param name="bf_frame_data">Backward frame to evaluate.</param>
        /// <param name="prev_frame_data">Frame for context evulation.</param>
        /// <param name="evaluation">This is the returned evaluation.</param>
        public static void PrintBackwardFrameEvaluation(UInt32 bf_frame_data, UInt32 prev_frame_data, ref String evaluation)
        {
            // Fill lower bytes
            byte data_byte = Convert.ToByte(bf_frame_data & 0xFF);

            // A backward frame carries only an answer byte, so the previous forward frame is
            // decoded to find out which query it answers, and the byte is then read according to
            // that command. If the previous frame does not decode, or its command has no case
            // below, evaluation stays "".
            eDALICommand4 command_output = eDALICommand4.RESERVED_INSTANCE_COMMAND;
            int? additional_data = null;
            cAddressInformation4 address_info_output = null;

            // Only the decoded command is used; the decoded data and address are discarded.
            bool present = GetCommandFromFrame(prev_frame_data, ref command_output, ref additional_data, ref address_info_output);

            evaluation = "";

            if (present == true)
            {

                switch (command_output)
                {
                    case eDALICommand4.QUERY_FEATURE_TYPE:              // 4.0 

                        // Both feature-type queries pass the answer byte and true to
                        // cDALIHelper5.GetFeatureType; only the label text differs.
                        evaluation = "feature type = " + cDALIHelper5.GetFeatureType(data_byte, true);
                        break;

                    case eDALICommand4.QUERY_NEXT_FEATURE_TYPE:         // 4.0 

                        evaluation = "next feature type = " + cDALIHelper5.GetFeatureType(data_byte, true);
                        break;

                    case eDALICommand4.QUERY_INSTANCE_TYPE:             // 4.0 

                        // The answer byte goes straight to GetInstanceType, so 0 to 4 get names, 5
                        // to 31 get a numbered label and larger bytes give "unknown".
                        evaluation = "intance type = " + GetInstanceType(data_byte);
                        break;

                    case eDALICommand4.QUERY_RESOLUTION:                // 4.0 

                        evaluation = "resolution = " + cDALIHelper.GetValue(data_byte);
                        break;

                    case eDALICommand4.QUERY_INSTANCE_ERROR:            // 4.0

                        evaluation = "instance error = " + cDALIHelper.GetYesData(data_byte);
                        break;

                    case eDALICommand4.QUERY_INSTANCE_STATUS:           // 4.0

                        // Two flags are read from the same answer byte by passing bit arguments 1
                        // and 2 to GetYesNoBits, and the results are joined with a comma.
                        evaluation  = "instance error = " + cDALIHelper.GetYesNoBits(data_byte, 1) + ", ";
                        evaluation += "instance active = " + cDALIHelper.GetYesNoBits(data_byte, 2);
                        break;
                
                    case eDALICommand4.QUERY_INSTANCE_ENABLED:          // 4.0

                        evaluation = "instance enabled = " + cDALIHelper.GetYes(data_byte);
                        break;

                    case eDALICommand4.QUERY_PRIMARY_INSTANCE_GROUP:    // 4.0

                        evaluation = "primary instance group = " + cDALIHelper.GetValue(data_byte);
                        break;

                    case eDALICommand4.QUERY_INSTANCE_GROUP_1:          // 4.0

                        evaluation = "instance group 1 = " + cDALIHelper.GetValue(data_byte);
                        break;

                    case eDALICommand4.QUERY_INSTANCE_GROUP_2:          // 4.0

                        evaluation = "instance group 2 = " + cDALIHelper.GetValue(data_byte);
                        break;

                    case eDALICommand4.QUERY_EVENT_SCHEME:              // 4.0

                        evaluation = "event scheme = " + cDALIHelper.GetValueAndValueBinary(data_byte);
                        break;

                    case eDALICommand4.QUERY_INPUT_VALUE:               // 4.0

                        evaluation = "input value = " + cDALIHelper.GetValueAndValueBinary(data_byte);
                        break;

                    case eDALICommand4.QUERY_INPUT_VALUE_LATCH:         // 4.0

                        evaluation = "input value latch = " + cDALIHelper.GetValueAndValueBinary(data_byte);
                        break;

                    case eDALICommand4.QUERY_EVENT_PRIORITY:            // 4.0

                        evaluation = "event priority = " + cDALIHelper.GetValue(data_byte);
                        break;

                    case eDALICommand4.QUERY_EVENT_FILTER_0_7:          // 4.0

                        evaluation = "event filter 0-7 = " + cDALIHelper.GetValueAndValueBinary(data_byte);
                        break;

                    case eDALICommand4.QUERY_EVENT_FILTER_8_15:         // 4.0

                        evaluation = "event filter 8-15 = " + cDALIHelper.GetValueAndValueBinary(data_byte);
                        break;

                    case eDALICommand4.QUERY_EVENT_FILTER_16_23:        // 4.0

                        evaluation = "event filter 16-23 = " + cDALIHelper.GetValueAndValueBinary(data_byte);
                        break;

                    case eDALICommand4.IT301_QUERY_SHORT_TIMER:         // 4.0
                        
                        // Answers below 10 are still converted but are marked invalid. Every IT301
                        // timer except the stuck timer passes 20 as the second argument; for
                        // example, 25 passes 25 and 20 to GetGenericTimeMillisecond.
                        if (data_byte < 10)
                        {
                            evaluation = "short timer = invalid / " + cDALIHelper.GetGenericTimeMillisecond(data_byte, 20);
                        }
                        else
                        {
                            evaluation = "short timer = " + cDALIHelper.GetGenericTimeMillisecond(data_byte, 20);
                        }

                        break;

                    case eDALICommand4.IT301_QUERY_SHORT_TIMER_MIN:         // 4.0
                        
                        if (data_byte < 10)
                        {
                            evaluation = "short timer min = invalid / " + cDALIHelper.GetGenericTimeMillisecond(data_byte, 20);
                        }
                        else
                        {
                            evaluation = "short timer min = " + cDALIHelper.GetGenericTimeMillisecond(data_byte, 20);
                        }

                        break;

                    case eDALICommand4.IT301_QUERY_DOUBLE_TIMER:            // 4.0
                        
                        // 0 skips the range check, so 0 and 10 to 100 print plainly, while 1 to 9
                        // and values above 100 are marked invalid. The inner break leaves the
                        // switch before the plain assignment below can overwrite the invalid text.
                        if (data_byte != 0)
                        {
                            if (data_byte < 10 || data_byte > 100)
                            {
                                evaluation = "double timer = invalid / " + cDALIHelper.GetGenericTimeMillisecond(data_byte, 20);
                                break;
                            }
                        }
                        evaluation = "double timer = " + cDALIHelper.GetGenericTimeMillisecond(data_byte, 20);

                        break;

                    case eDALICommand4.IT301_QUERY_DOUBLE_TIMER_MIN:        // 4.0
                        
                        // The minimum has no zero exemption, so an answer of 0 is marked invalid
                        // here, unlike the double timer itself.
                        if (data_byte < 10 || data_byte > 100)
                        {
                            evaluation = "double timer min = invalid / " + cDALIHelper.GetGenericTimeMillisecond(data_byte, 20);
                        }
                        else
                        {
                            evaluation = "double timer min = " + cDALIHelper.GetGenericTimeMillisecond(data_byte, 20);
                        }

                        break;


                    case eDALICommand4.IT301_QUERY_REPEAT_TIMER:            // 4.0
                        
                        // Only 5 to 100 are accepted; values outside that range are still
                        // converted but prefixed with invalid.
                        if (data_byte < 5 || data_byte > 100)
                        {
                            evaluation = "repeat timer = invalid / " + cDALIHelper.GetGenericTimeMillisecond(data_byte, 20);
                        }
                        else
                        {
                            evaluation = "repeat timer = " + cDALIHelper.GetGenericTimeMillisecond(data_byte, 20);
                        }

                        break;

                    case eDALICommand4.IT301_QUERY_STUCK_TIMER:             // 4.0
                        
                        // The stuck timer passes a factor of 1 to the seconds helper, and answers
                        // below 5 are marked invalid.
                        if (data_byte < 5)
                        {
                            evaluation = "stick timer = invalid / " + cDALIHelper.GetGenericTimeSecond(data_byte, 1);
                        }
                        else
                        {
                            evaluation = "stick timer = " + cDALIHelper.GetGenericTimeSecond(data_byte, 1);
                        }

                        break;

                    case eDALICommand4.IT302_QUERY_DEADTIME_TIMER:          // 4.0

                        // Deadtime answers for IT302, IT303 and IT304 all pass 50 as the second
                        // argument to the millisecond helper.
                        evaluation = "deadtime timer = " + cDALIHelper.GetGenericTimeMillisecond(data_byte, 50);

                        break;

                    case eDALICommand4.IT302_QUERY_REPORT_TIMER:            // 4.0

                        // Report timers treat 0 as disabled and pass any other value with factor 1
                        // to the seconds helper; this holds for IT302, IT303 and IT304.
                        if (data_byte == 0)
                        {
                            evaluation = "report timer = disabled";
                        }
                        else
                        {
                            evaluation = "report timer = " + cDALIHelper.GetGenericTimeSecond(data_byte, 1);
                        }

                        break;

                    case eDALICommand4.IT302_QUERY_SWITCH:                  // 4.0

                        evaluation = "is a switch = " + cDALIHelper.GetYes(data_byte);

                        break;

                    case eDALICommand4.IT303_QUERY_INSTANCE_CAPABILITIES:   // 4.0
                        
                        evaluation = "instance capabilities = " + cDALIHelper.GetValueAndValueBinary(data_byte);

                        break;

                    case eDALICommand4.IT303_QUERY_DETECTION_RANGE:         // 4.0

                        evaluation = "detection range = " + cDALIHelper.GetValue(data_byte);

                        break;

                    case eDALICommand4.IT303_QUERY_SENSITIVITY:             // 4.0

                        evaluation = "sensitivity = " + cDALIHelper.GetValue(data_byte);

                        break;

                    case eDALICommand4.IT303_QUERY_DEADTIME_TIMER:          // 4.0

                        evaluation = "deadtime timer = " + cDALIHelper.GetGenericTimeMillisecond(data_byte, 50);

                        break;

                    case eDALICommand4.IT303_QUERY_HOLD_TIMER:              // 4.0

                        // 0xFF is reported as not implemented. Any other value passes factor 10 to
                        // the seconds helper.
                        if (data_byte == 0xFF)
                        {
                            evaluation = "hold timer = not implemented";
                        }
                        else
                        {
                            evaluation = "hold timer = " + cDALIHelper.GetGenericTimeSecond(data_byte, 10);
                        }

                        break;

                    case eDALICommand4.IT303_QUERY_REPORT_TIMER:            // 4.0

                        if (data_byte == 0)
                        {
                            evaluation = "report timer = disabled";
                        }
                        else
                        {
                            evaluation = "report timer = " + cDALIHelper.GetGenericTimeSecond(data_byte, 1);
                        }
                
                        break;

                    case eDALICommand4.IT303_QUERY_CATCHING:                // 4.0

                        evaluation = "catching = " + cDALIHelper.GetYes(data_byte);
        
                        break;

                    case eDALICommand4.IT304_QUERY_HYSTERESIS_MIN:          // 4.0

                        evaluation = "hysteresis min = " + cDALIHelper.GetValue(data_byte);

                        break;

                    case eDALICommand4.IT304_QUERY_DEADTIME_TIMER:          // 4.0

                        evaluation = "deadtime timer = " + cDALIHelper.GetGenericTimeMillisecond(data_byte, 50);

                        break;

                    case eDALICommand4.IT304_QUERY_REPORT_TIMER:            // 4.0

                        if (data_byte == 0)
                        {
                            evaluation = "report timer = disabled";
                        }
                        else
                        {
                            evaluation = "report timer = " + cDALIHelper.GetGenericTimeSecond(data_byte, 1);
                        }
                
                        break;

                    case eDALICommand4.IT304_QUERY_HYSTERESIS:              // 4.0
                        
                        // Values up to 25 print plainly and larger ones are marked invalid. Both
                        // branches pass 0 as the second argument to GetGenericPercentage.
                        if (data_byte > 25)
                        {
                            evaluation = "hysteresis = invalid / " + cDALIHelper.GetGenericPercentage(data_byte, 0);
                        }
                        else
                        {
                            evaluation = "hysteresis = " + cDALIHelper.GetGenericPercentage(data_byte, 0);
                        }

                        break;
                }
            }
        }
    }

    #endregion
}
