/*
 * Builds, decodes and labels 32-bit forward frames for the firmware-update command set of
 * eDALICommand7, and labels the backward frames that answer them. GetCommandMetaInfo is the single
 * table of per-command rules: whether a command carries 24-bit data or an address, whether it is
 * sent twice, and whether it is a query. PreProcessCommand uses that table through
 * CommandMetaCheck to validate a cCommandElement7 and store its frame bits and transmit count in
 * m_preprocessed_data. GetCommandFromFrame works in the reverse direction, turning a raw frame
 * back into a command, its data and its address. The GetCommandName and Print* methods turn both
 * directions into display strings. Decoded frames with no known meaning come back as
 * RESERVED_COMMAND, and one of the flag constants is OR-ed into their additional data so the
 * naming code can tell which case it was.
 */
using System;
using System.Collections.Generic;
using JalreRio.DALI.Constants2;

namespace JalreRio.DALI.Helper2
{
    public static class cDALIHelper7
    {


        /// <summary>
        /// Marks reserved frames whose address byte could not be classified. Its value is zero, so
        /// GetCommandName takes this branch whenever bits 32..39 of the additional data are clear.
        /// </summary>
        public const long ADDRESS_RESERVED_COMMAND_FLAG = 0x0;
        /// <summary>
        /// Bit 32. It is OR-ed into a reserved frame's 32-bit value so the flag sits above the
        /// frame bits and does not change them.
        /// </summary>
        public const long SPECIAL_RESERVED_COMMAND_FLAG = 0x100000000L;
        /// <summary>
        /// Bit 33. It is OR-ed into the low 24 bits of a frame that had a usable address byte but
        /// an unknown opcode. GetCommandName then prints only those 24 bits.
        /// </summary>
        public const long NORMAL_RESERVED_COMMAND_FLAG = 0x200000000L;

        /// <summary>
        /// Validates a command against its meta info and fills the ref outputs that
        /// PreProcessCommand needs to build a frame. It returns false early if the command is null
        /// or has no meta entry; otherwise it returns ok. When ok is false, the outputs may still
        /// be partly filled. address_info is only written when the command uses an address;
        /// otherwise it keeps the caller's value.
        /// </summary>
        private static bool CommandMetaCheck(cCommandElement7 command, cAddressInformation7 standard_address, ref cDALICommand7MetaInfo meta_info, ref long? additional_data, ref ushort? address_data, ref string address_info)
        {
            if (command == null)
            {
                return false;
            }
            // meta_info is allocated by GetCommandMetaInfo if it is null, so it is non-null after
            // this call succeeds.
            if (!GetCommandMetaInfo(command.m_command, ref meta_info))
            {
                return false;
            }

            bool ok = false;

            additional_data = null;
            address_data = null;


            if (command != null && meta_info != null)
            {
                ok = true;

                // A command that needs data but has none fails. Data outside the inclusive [min,
                // max] range also fails. For the data-carrying commands this range is 0..0xFFFFFF,
                // so a value of 0x1000000 is rejected before it could spill into the address byte
                // of the frame.
                if (meta_info.use_additional_data)
                {
                    if (command.m_additional_data.HasValue)
                    {
                        additional_data = command.m_additional_data;

                        if (meta_info.additional_data_min.HasValue)
                        {
                            if (additional_data < meta_info.additional_data_min && 
                                additional_data.HasValue && meta_info.additional_data_min.HasValue)
                            {
                                ok = false;
                            }
                        }
                        if (meta_info.additional_data_max.HasValue)
                        {
                            if (additional_data > meta_info.additional_data_max
                                && additional_data.HasValue && meta_info.additional_data_max.HasValue)
                            {
                                ok = false;
                            }
                        }
                    }
                    else
                    {
                        ok = false;
                    }
                }

                // An address command needs a standard address to fall back on even when it has its
                // own address. Without a standard address, the command fails.
                if (meta_info.use_address)
                {
                    if (standard_address != null)
                    {
                        cAddressInformation7 addr;

                        // A copy is built so that the command's own address object and the
                        // standard address are never modified. When the command has its own
                        // address, ReplaceIfNeeded lets the standard address fill in what the
                        // command's address leaves open.
                        if (command.m_address_info == null)
                        {
                            addr = new cAddressInformation7(standard_address);
                        }
                        else
                        {
                            addr = new cAddressInformation7(command.m_address_info);
                            addr.ReplaceIfNeeded(standard_address);
                        }

                        address_info = addr.ToString();
                        address_data = (ushort?)cAddressInformation7.GetAddressData(addr);

                        // ok is AND-ed here so that an earlier failure in the data checks is not
                        // cleared by a valid address.
                        ok &= address_data.HasValue;
                    }
                    else
                    {
                        ok = false;
                    }
                }
            }

            return ok;
        }

        /// <summary>
        /// Resolves how many times a frame is sent. The default is 1, or 2 if meta_info has
        /// use_send_twice set. An explicit m_number_of_transmits on the command overrides both. For
        /// example, BEGIN_BLOCK with no transmit info gives 2, and with an override of 3 it gives
        /// 3. A null command gives 0.
        /// </summary>
        private static ushort GetNumberOfTransmits(cCommandElement7 command, cDALICommand7MetaInfo meta_info)
        {
            if (command != null)
            {
                ushort number_of_transmits = 1;


                // meta_info is null for test bitpattern frames, so they default to a single
                // transmit.
                if (meta_info != null && meta_info.use_send_twice)
                {
                    number_of_transmits = 2;
                }

                if (command.m_transmit_info != null && command.m_transmit_info.m_number_of_transmits.HasValue)
                {
                    number_of_transmits = command.m_transmit_info.m_number_of_transmits.Value;
                }

                return number_of_transmits;
            }
            return 0;
        }

        /// <summary>
        /// Public entry that looks up the meta info itself. A null command returns 0, and so does a
        /// non-bitpattern command with no meta entry. Callers can therefore treat 0 as "not
        /// sendable".
        /// </summary>
        public static ushort GetNumberOfTransmits(cCommandElement7 command)
        {
            if (command == null)
            {
                return 0;
            }

            cDALICommand7MetaInfo meta_info = null;

            // Bitpattern frames skip the lookup because their m_command is not used to build them.
            // The private overload receives null meta info for them.
            if (!command.m_is_test_bitpattern_frame && !GetCommandMetaInfo(command.m_command, ref meta_info))
            {
                return 0;
            }

            return cDALIHelper7.GetNumberOfTransmits(command, meta_info);
        }

        /// <summary>
        /// Fills meta_info with the fixed rules for one command and returns true if the command has
        /// an entry. It reuses a passed-in object instead of allocating one. The OPCODE,
        /// BEGIN_BLOCK, TRANSFER_BLOCK and RESERVED_COMMAND cases do not set is_query or
        /// use_yes_no_query_answer, so those fields keep whatever the object already held.
        /// </summary>
        public static bool GetCommandMetaInfo(eDALICommand7 command, ref cDALICommand7MetaInfo meta_info)
        {
            if (meta_info == null)
            {
                meta_info = new cDALICommand7MetaInfo();
            }

            switch (command)
            {
                case eDALICommand7.START_FW_TRANSFER:
                case eDALICommand7.RESTART_FW:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = true;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;

                case eDALICommand7.ENABLE_RESTART:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = true;
                    meta_info.is_query = false;
                    meta_info.use_yes_no_query_answer = false;
                    break;
                case eDALICommand7.FINISH_FW_UPDATE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = true;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;
                case eDALICommand7.CANCEL_FW_UPDATE:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = true;
                    meta_info.is_query = false;
                    meta_info.use_yes_no_query_answer = false;
                    break;
                case eDALICommand7.QUERY_FW_UPDATE_FEATURES:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;
                case eDALICommand7.QUERY_FW_RESTART_ENABLED:
                case eDALICommand7.QUERY_FW_UPDATE_RECEIVER_READY:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;
                case eDALICommand7.QUERY_BLOCK_INCOMPLETE_OR_FAULT:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;
                case eDALICommand7.QUERY_FW_UPDATE_VERSION:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = false;
                    break;
                case eDALICommand7.QUERY_BLOCK_0_ACCEPTED:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    meta_info.is_query = true;
                    meta_info.use_yes_no_query_answer = true;
                    break;
                // The data-carrying commands allow 24-bit data (0..0xFFFFFF), which exactly fills
                // the low three bytes of a frame below the address byte.
                case eDALICommand7.OPCODE:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0;
                    meta_info.additional_data_max = 0x0FFFFFF;
                    meta_info.use_address = true;
                    meta_info.use_send_twice = false;
                    break;
                // The block commands have no address. PreProcessCommand derives their top frame
                // byte from the enum value itself.
                case eDALICommand7.BEGIN_BLOCK:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0;
                    meta_info.additional_data_max = 0x0FFFFFF;
                    meta_info.use_address = false;
                    meta_info.use_send_twice = true;
                    break;
                case eDALICommand7.TRANSFER_BLOCK:
                    meta_info.use_additional_data = true;
                    meta_info.additional_data_min = 0;
                    meta_info.additional_data_max = 0x0FFFFFF;
                    meta_info.use_address = false;
                    meta_info.use_send_twice = false;
                    break;
                // RESERVED_COMMAND has an entry only so that decoded reserved frames pass the meta
                // check. PreProcessCommand still refuses to encode it.
                case eDALICommand7.RESERVED_COMMAND:
                    meta_info.use_additional_data = false;
                    meta_info.additional_data_min = null;
                    meta_info.additional_data_max = null;
                    meta_info.use_address = false;
                    meta_info.use_send_twice = false;
                    break;
                // For an unknown command this returns false, but a null meta_info passed in has
                // already been replaced by a new object.
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Builds the frame for a command and stores it in command.m_preprocessed_data, returning
        /// true on success. Test bitpattern frames are stored as their raw bits. Other commands are
        /// validated by CommandMetaCheck first. On any failure, m_preprocessed_data is not written.
        /// The ref parameter allows reassignment, but only members of the command are changed here.
        /// </summary>
        public static bool PreProcessCommand(ref cCommandElement7 command, cAddressInformation7 standard_address)
        {
            bool ok = false;
            if (command != null)
            {
                ok = false;

                // Raw bitpattern frames are passed through with their own size and the true flag.
                // Their meta info is not consulted, so they send once unless the command sets a
                // transmit count.
                if (command.m_is_test_bitpattern_frame)
                {
                    ushort number_of_transmits = cDALIHelper7.GetNumberOfTransmits(command, null);


                    command.m_preprocessed_data = new cPreProcessedData(number_of_transmits, command.m_bitpattern, command.m_bitpattern_size, true, cDALIHelper7.GetCommandName(command), null);

                    ok = true;
                }
                else
                {
                    cDALICommand7MetaInfo meta_info = null;
                    long? additional_data = null;
                    ushort? address_data = null;
                    string address_info = null;


                    if (!cDALIHelper7.CommandMetaCheck(command, standard_address, ref meta_info, ref additional_data, ref address_data, ref address_info))
                    {
                        return false;
                    }
                    ushort number_of_transmits = cDALIHelper7.GetNumberOfTransmits(command, meta_info);




                    // The check for RESERVED_COMMAND comes after CommandMetaCheck, which accepts
                    // it because it needs no data or address. A reserved command is therefore
                    // rejected here rather than being encoded.
                    if (command.m_command == eDALICommand7.RESERVED_COMMAND)
                    {
                        return false;
                    }
                    else
                    {
                        // The low 24 bits of the frame start as the enum value. Data commands
                        // replace this with their data. Commands with neither data nor an address
                        // use 0.
                        ulong d_value = (ulong)command.m_command;

                        if (meta_info.use_additional_data)
                        {
                            d_value = (ulong)command.m_additional_data.Value;
                        }
                        else
                        {
                            if (!meta_info.use_address)
                            {
                                d_value = 0x0000000;
                            }
                        }



                        ulong a_value = 0x0000000;
                        // Commands without an address get their top byte from bits 16..23 of the
                        // enum value after subtracting 0x1000000. For example, a command value of
                        // 0x1AB0000 gives (0xAB0000 >> 16) & 0xFF = 0xAB.
                        if (!meta_info.use_address)
                        {
                            a_value = (((ulong)command.m_command - (ulong)0x1000000U) >> 16) & 0xFF;
                        }
                        else
                        {
                            // address_data was checked to have a value in CommandMetaCheck, so
                            // Value cannot throw here.
                            a_value = address_data.Value;
                        }


                        // The frame is the top byte shifted to bits 24..31, OR-ed with the 24-bit
                        // low part, and cut to 32 bits. Any bits of a_value above the low byte are
                        // dropped by the mask. For example, a_value 0x05 with d_value 0x123456
                        // gives 0x05123456.
                        command.m_preprocessed_data = new cPreProcessedData(number_of_transmits, ((a_value << 24) | d_value) & 0xFFFFFFFF, 32, false, cDALIHelper7.GetCommandName(command), address_info);

                        ok = true;
                    }


                }
            }

            return ok;
        }

        /// <summary>
        /// Returns every enum value in the order of Enum.GetValues. RESERVED_COMMAND is never
        /// included. OPCODE is included only when include_generic_commands is true.
        /// </summary>
        public static List<eDALICommand7> GetDALICommandList(bool include_generic_commands)
        {
            List<eDALICommand7> list = new List<eDALICommand7>();

            Array arr = System.Enum.GetValues(typeof(eDALICommand7));
            if (arr != null)
            {
                eDALICommand7 command;
                int i;

                for (i = 0; i < arr.GetLength(0); i++)
                {
                    command = (eDALICommand7)arr.GetValue(i);

                    bool add = true;

                    if (command == eDALICommand7.RESERVED_COMMAND)
                    {
                        add = false;
                    }

                    if (!include_generic_commands)
                    {
                        if (command == eDALICommand7.OPCODE)
                        {
                            add = false;
                        }
                    }

                    if (add)
                    {
                        list.Add(command);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Decodes a frame into a new cCommandElement7. The private decoder returns true on every
        /// path, so this method replaces command and returns true for any frame value, including
        /// reserved ones.
        /// </summary>
        public static bool GetCommandFromFrame(uint frame_data, ref cCommandElement7 command)
        {
            eDALICommand7 dali_command = eDALICommand7.RESERVED_COMMAND;
            long? additional_data = null;
            cAddressInformation7 address_info = null;

            if (cDALIHelper7.GetCommandFromFrame(frame_data, ref dali_command, ref additional_data, ref address_info))
            {
                command = new cCommandElement7(dali_command, additional_data, address_info, null);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Splits a frame into its top byte (d_value) and its low 24 bits (a_value). It classifies
        /// the top byte as an address or one of two block markers, then maps the low 24 bits to a
        /// command. It resets all three outputs first, so no caller value survives.
        /// </summary>
        private static bool GetCommandFromFrame(uint frame_data, ref eDALICommand7 command, ref long? additional_data, ref cAddressInformation7 address)
        {
            command = eDALICommand7.RESERVED_COMMAND;
            additional_data = null;
            address = null;

            uint eval_frame_data = System.Convert.ToUInt32(frame_data & 0xFFFFFFFF);

            // In this decoder d_value is the top byte and a_value the low 24 bits, which is the
            // reverse of their roles in PreProcessCommand.
            byte d_value = System.Convert.ToByte((eval_frame_data >> 24) & 0xFF);
            uint a_value = System.Convert.ToUInt32(frame_data & 0xFFFFFF);

            bool is_special_command = false;
            eDevice105AddressType address_type = eDevice105AddressType.BROADCAST__CONTROL_GEAR;
            int? ctrl_gear_address = null;

            // The top bytes 0xCB and 0xBD are not addresses. They mark BEGIN_BLOCK and
            // TRANSFER_BLOCK frames whose low 24 bits are the data.
            if ((d_value == 0xCB) || (d_value == 0xBD))
            {
                is_special_command = true;
                address_type = eDevice105AddressType.VALUE;
                ctrl_gear_address = d_value;
            }
            else
            {
                // Bit 0 chooses between control gear (clear) and control device (set). Bit 7 clear
                // means a short address in bits 1..6. For example, 0x0A decodes as control-gear
                // short address 5, and 0x0B as control-device short address 5.
                if ((d_value & 0x01) == 0x00)
                {
                    if ((d_value & 0x80) == 0x00)
                    {
                        address_type = eDevice105AddressType.SHORT_ADDRESS__CONTROL_GEAR;
                        ctrl_gear_address = (d_value >> 1) & 0x3F;
                    }
                    else
                    {
                        // With bit 7 set, only 0xFC and 0xFE have a meaning for control gear.
                        // Every other such byte becomes VALUE with the raw byte kept as the
                        // address.
                        if (d_value == 0xFC)
                        {
                            address_type = eDevice105AddressType.BROADCAST_UNADDRESSED__CONTROL_GEAR;
                            ctrl_gear_address = null;

                        }
                        else if (d_value == 0xFE)
                        {
                            address_type = eDevice105AddressType.BROADCAST__CONTROL_GEAR;
                            ctrl_gear_address = null;

                        }
                        else
                        {
                            address_type = eDevice105AddressType.VALUE;
                            ctrl_gear_address = d_value;
                        }
                    }
                }
                else
                {
                    if ((d_value & 0x80) == 0x00)
                    {
                        address_type = eDevice105AddressType.SHORT_ADDRESS__CONTROL_DEVICE;
                        ctrl_gear_address = (d_value >> 1) & 0x3F;
                    }
                    else
                    {
                        // With bit 7 set, 0xFD and 0xFF are the control-device broadcasts. Other
                        // bytes become VALUE in the same way.
                        if (d_value == 0xFD)
                        {
                            address_type = eDevice105AddressType.BROADCAST_UNADDRESSED__CONTROL_DEVICE;
                            ctrl_gear_address = null;
                        }
                        else if (d_value == 0xFF)
                        {
                            address_type = eDevice105AddressType.BROADCAST__CONTROL_DEVICE;
                            ctrl_gear_address = null;
                        }
                        else
                        {
                            address_type = eDevice105AddressType.VALUE;
                            ctrl_gear_address = d_value;
                        }
                    }
                }
            }

            if (is_special_command)
            {

                // The block data is the full low 24 bits, and the block command has no address.
                // GetCommandName later splits this data into its high, middle and low bytes.
                if (d_value == 0xCB)
                {
                    command = eDALICommand7.BEGIN_BLOCK;
                    additional_data = a_value;
                    address = null;
                    return true;
                }
                else if (d_value == 0xBD)
                {
                    command = eDALICommand7.TRANSFER_BLOCK;
                    additional_data = a_value;
                    address = null;
                    return true;
                }
                else
                {
                    command = eDALICommand7.RESERVED_COMMAND;
                    additional_data = eval_frame_data | SPECIAL_RESERVED_COMMAND_FLAG;
                    address = null;
                    return true;
                }
            }
            else
            {
                // An unclassifiable address byte makes the whole frame reserved. The full 32 bits
                // are kept with the zero flag. For example, 0x81100D00 has top byte 0x81, which is
                // bit 0 set, bit 7 set and not 0xFD or 0xFF. It is stored as reserved data
                // 0x81100D00 even though its low bits match START_FW_TRANSFER.
                if (address_type == eDevice105AddressType.VALUE)
                {
                    command = eDALICommand7.RESERVED_COMMAND;
                    additional_data = eval_frame_data | ADDRESS_RESERVED_COMMAND_FLAG;
                    address = new cAddressInformation7(address_type, ctrl_gear_address);
                    return true;
                }
                else
                {

                    // The firmware commands are matched on the exact low 24 bits, so any nonzero
                    // low byte causes a mismatch. For example, 0x100D01 falls to the default case.
                    switch (a_value)
                    {
                        case 0x100D00:
                            command = eDALICommand7.START_FW_TRANSFER;
                            additional_data = null;
                            address = new cAddressInformation7(address_type, ctrl_gear_address);
                            return true;
                        case 0x100E00:
                            command = eDALICommand7.RESTART_FW;
                            additional_data = null;
                            address = new cAddressInformation7(address_type, ctrl_gear_address);
                            return true;
                        case 0x100F00:
                            command = eDALICommand7.ENABLE_RESTART;
                            additional_data = null;
                            address = new cAddressInformation7(address_type, ctrl_gear_address);
                            return true;
                        case 0x101000:
                            command = eDALICommand7.FINISH_FW_UPDATE;
                            additional_data = null;
                            address = new cAddressInformation7(address_type, ctrl_gear_address);
                            return true;
                        case 0x101100:
                            command = eDALICommand7.CANCEL_FW_UPDATE;
                            additional_data = null;
                            address = new cAddressInformation7(address_type, ctrl_gear_address);
                            return true;
                        case 0x101200:
                            command = eDALICommand7.QUERY_FW_UPDATE_FEATURES;
                            additional_data = null;
                            address = new cAddressInformation7(address_type, ctrl_gear_address);
                            return true;
                        case 0x101300:
                            command = eDALICommand7.QUERY_FW_RESTART_ENABLED;
                            additional_data = null;
                            address = new cAddressInformation7(address_type, ctrl_gear_address);
                            return true;
                        case 0x101400:
                            command = eDALICommand7.QUERY_FW_UPDATE_RECEIVER_READY;
                            additional_data = null;
                            address = new cAddressInformation7(address_type, ctrl_gear_address);
                            return true;
                        case 0x101500:
                            command = eDALICommand7.QUERY_BLOCK_INCOMPLETE_OR_FAULT;
                            additional_data = null;
                            address = new cAddressInformation7(address_type, ctrl_gear_address);
                            return true;
                        case 0x101600:
                            command = eDALICommand7.QUERY_FW_UPDATE_VERSION;
                            additional_data = null;
                            address = new cAddressInformation7(address_type, ctrl_gear_address);
                            return true;
                        case 0x101700:
                            command = eDALICommand7.QUERY_BLOCK_0_ACCEPTED;
                            additional_data = null;
                            address = new cAddressInformation7(address_type, ctrl_gear_address);
                            return true;
                        // An unknown opcode with a valid address keeps its address. Its 24 bits
                        // are tagged with bit 33, so 0x101800 is stored as 0x200101800.
                        default:
                            command = eDALICommand7.RESERVED_COMMAND;
                            additional_data = a_value | NORMAL_RESERVED_COMMAND_FLAG;
                            address = new cAddressInformation7(address_type, ctrl_gear_address);
                            return true;
                    }
                }
            }
        }

        /// <summary>
        /// Produces the address and command texts for a decoded command. address is only written
        /// when an address exists. Otherwise it keeps the caller's value, which PrintForwardFrame
        /// sets to "-".
        /// </summary>
        private static void GetCommandName(eDALICommand7 dali_command, long? additional_data, cAddressInformation7 address_info, ref string address, ref string command)
        {
            if (address_info != null)
            {
                address = address_info.ToString();
            }
            command = GetCommandName(dali_command, additional_data);


        }

        /// <summary>
        /// Builds a readable name from the enum identifier, followed by the data formatted
        /// according to the command. Double underscores become " - " and single ones become spaces;
        /// the double ones must be replaced first or they would become two spaces. For example,
        /// QUERY_BLOCK_0_ACCEPTED becomes "QUERY BLOCK 0 ACCEPTED".
        /// </summary>
        public static string GetCommandName(eDALICommand7 dali_command, long? additional_data)
        {
            string command = "";


            if (dali_command != eDALICommand7.RESERVED_COMMAND)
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


            string data_string = "";

            switch (dali_command)
            {
                case eDALICommand7.TRANSFER_BLOCK:
                case eDALICommand7.BEGIN_BLOCK:
                    // Block data is shown as three bytes taken from bits 16..23, 8..15 and 0..7.
                    // For example, 0x123456 is shown as h = 0x12, m = 0x34 and l = 0x56, each in
                    // the format of GetValueAndValueBinary.
                    if (additional_data.HasValue)
                    {
                        data_string = " (data h = " + cDALIHelper.GetValueAndValueBinary((byte)(((additional_data >> 16) & 0xFF).Value)) + " / data m = " + cDALIHelper.GetValueAndValueBinary((byte)(((additional_data >> 8) & 0xFF).Value)) + " / data l = " + cDALIHelper.GetValueAndValueBinary((byte)((additional_data & 0xFF).Value)) + ")";
                    }
                    break;
                default:
                    if (dali_command == eDALICommand7.RESERVED_COMMAND)
                    {
                        if (additional_data.HasValue)
                        {
                            // Bits 32..39 select the reserved format by matching the flag the
                            // decoder OR-ed in. For example, 0x200101800 has 0x02 there and prints
                            // "(command reserved 0x101800)". A value with those bits clear matches
                            // the address flag and prints all 32 bits.
                            if ((additional_data.Value & (((long)0xFF << 32))) == SPECIAL_RESERVED_COMMAND_FLAG)
                            {
                                data_string = " (special command reserved 0x" + ((additional_data & (long)0xFFFFFFFF).Value).ToString("X8") + ")";
                            }
                            else if ((additional_data.Value & (((long)0xFF << 32))) == ADDRESS_RESERVED_COMMAND_FLAG)
                            {
                                data_string = " (address / opcode byte reserved 0x" + ((additional_data & (long)0xFFFFFFFF).Value).ToString("X8") + ")";
                            }
                            else if ((additional_data.Value & (((long)0xFF << 32))) == NORMAL_RESERVED_COMMAND_FLAG)
                            {
                                data_string = " (command reserved 0x" + ((additional_data & (long)0xFFFFFF).Value).ToString("X6") + ")";
                            }
                            else
                            {
                                data_string = " (0x" + ((additional_data & (long)0xFFFFFFFF).Value).ToString("X8") + ")";
                            }
                        }
                    }
                    else
                    {
                        // Any other command with data, such as OPCODE, shows only the low byte of
                        // its data, because of the cast to byte.
                        if (additional_data.HasValue)
                        {
                            data_string = " (data = " + cDALIHelper.GetValueAndValueBinary((byte)additional_data.Value) + ")";
                        }
                    }
                    break;

            }


            command += data_string;

            return command;
        }

        /// <summary>
        /// Names a command for display. Bitpattern frames are shown with their bit count and their
        /// bits in hex or binary. Other commands are named through the decoder-style overload,
        /// whose address text is computed but discarded. A null command gives an empty string.
        /// </summary>
        public static string GetCommandName(cCommandElement7 command, bool exclude_start_bit_when_bitpattern, bool force_hex_print = false)
        {
            string command_name = "";

            if (command != null)
            {
                if (command.m_is_test_bitpattern_frame)
                {
                    string bit_size = command.m_bitpattern_size.ToString() + " bit";

                    // When the frame had a start bit added and the caller excludes it, the label
                    // counts one bit fewer. For example, 17 bits is shown as "start bit + 16 bit".
                    // The same flag is passed on to the pattern formatter.
                    if (command.m_start_bit_added)
                    {
                        if (exclude_start_bit_when_bitpattern)
                        {
                            bit_size = "start bit + " + (command.m_bitpattern_size - 1).ToString() + " bit";
                        }
                    }

                    // Hex output is used if the command asks for it or the caller forces it.
                    // Otherwise binary is used. m_print_prefix only controls whether "0x" or "0b"
                    // is put before the pattern.
                    if (command.m_print_as_hex || force_hex_print)
                    {
                        if (command.m_print_prefix)
                        {
                            command_name = "hexpattern (" + bit_size + "): 0x" + cDALIHelper.GetHexPatternString(command, exclude_start_bit_when_bitpattern);
                        }
                        else
                        {
                            command_name = "hexpattern (" + bit_size + "): " + cDALIHelper.GetHexPatternString(command, exclude_start_bit_when_bitpattern);
                        }
                    }
                    else
                    {
                        if (command.m_print_prefix)
                        {
                            command_name = "bitpattern (" + bit_size + "): 0b" + cDALIHelper.GetBitPatternString(command, exclude_start_bit_when_bitpattern);
                        }
                        else
                        {
                            command_name = "bitpattern (" + bit_size + "): " + cDALIHelper.GetBitPatternString(command, exclude_start_bit_when_bitpattern);
                        }
                    }
                }
                else
                {
                    string address = "-";
                    string command_string = "-";

                    cDALIHelper7.GetCommandName(command.m_command, command.m_additional_data, command.m_address_info, ref address, ref command_string);
                    command_name = command_string;
                }
            }

            return command_name;
        }

        /// <summary>
        /// Shortcut that excludes the start bit from bitpattern labels and follows the command's
        /// own hex setting.
        /// </summary>
        public static string GetCommandName(cCommandElement7 command)
        {
            return GetCommandName(command, true);
        }

        /// <summary>
        /// Decodes a raw forward frame into address and command texts for display. Both outputs are
        /// reset to "-" before naming, so address stays "-" for block commands, which have no
        /// address.
        /// </summary>
        public static void PrintForwardFrame(uint frame_data, ref string address, ref string command)
        {
            eDALICommand7 dali_command = eDALICommand7.RESERVED_COMMAND;
            long? additional_data = null;
            cAddressInformation7 address_info = null;

            if (GetCommandFromFrame(frame_data, ref dali_command, ref additional_data, ref address_info))
            {
                address = "-";
                command = "-";

                cDALIHelper7.GetCommandName(dali_command, additional_data, address_info, ref address, ref command);

            }
            else
            {
                address = "-";
                command = "-";
            }
        }

        /// <summary>
        /// Only the low byte of a backward frame is shown. The address is always "-" because
        /// backward frames carry no address.
        /// </summary>
        public static void PrintBackwardFrame(uint frame_data, ref string address, ref string command)
        {
            byte data = System.Convert.ToByte(frame_data & 0xFF);

            address = "-";
            command = "-";

            command = cDALIHelper.GetValueAndValueBinary(data);
        }

        /// <summary>
        /// Interprets a backward frame as the answer to the forward frame that came before it. The
        /// previous frame is decoded to find which query was asked, and the low byte of the answer
        /// is formatted for that query. Commands with no case here, such as ENABLE_RESTART,
        /// CANCEL_FW_UPDATE, the block commands and reserved frames, leave evaluation as an empty
        /// string.
        /// </summary>
        public static void PrintBackwardFrameEvaluation(uint bf_frame_data, uint prev_frame_data, ref string evaluation)
        {
            byte data = System.Convert.ToByte(bf_frame_data & 0xFF);


            eDALICommand7 dali_command = eDALICommand7.RESERVED_COMMAND;
            Int64? additional_data = null;
            cAddressInformation7 address_info = null;

            // evaluation is cleared after decoding and before the switch, so the caller's previous
            // text never remains.
            bool evaluation_valid = GetCommandFromFrame(prev_frame_data, ref dali_command, ref additional_data, ref address_info);
            evaluation = "";



            if (evaluation_valid)
            {
                switch (dali_command)
                {
                    case eDALICommand7.START_FW_TRANSFER:
                        evaluation = "start = " + cDALIHelper.GetYes(data);
                        break;
                    case eDALICommand7.RESTART_FW:
                        evaluation = "restart = " + cDALIHelper.GetYes(data);
                        break;
                    case eDALICommand7.FINISH_FW_UPDATE:
                        evaluation = "finish = " + cDALIHelper.GetYes(data);
                        break;
                    // The features answer is not a single yes/no byte. GetYesNoBits is given the
                    // answer byte together with 1, rather than the byte alone as GetYes is.
                    case eDALICommand7.QUERY_FW_UPDATE_FEATURES:
                        evaluation = evaluation + "fw update cancel supported = " + cDALIHelper.GetYesNoBits(data, 1);
                        break;
                    case eDALICommand7.QUERY_FW_RESTART_ENABLED:
                        evaluation = "restart enabled = " + cDALIHelper.GetYes(data);
                        break;
                    case eDALICommand7.QUERY_FW_UPDATE_RECEIVER_READY:
                        evaluation = "receiver ready = " + cDALIHelper.GetYes(data);
                        break;
                    case eDALICommand7.QUERY_BLOCK_INCOMPLETE_OR_FAULT:
                        evaluation = "incomplete or fault = " + cDALIHelper.GetYesData(data);
                        break;
                    // The version answer is shown as a plain value, not as yes or no.
                    case eDALICommand7.QUERY_FW_UPDATE_VERSION:
                        evaluation = "version = " + cDALIHelper.GetValue(data);
                        break;
                    case eDALICommand7.QUERY_BLOCK_0_ACCEPTED:
                        evaluation = "block 0 accepted = " + cDALIHelper.GetYes(data);
                        break;
                }
            }
        }
    }
}
