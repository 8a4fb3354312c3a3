/*
 * Converts DALI event commands, held as cCommandElement6 objects with an eDALICommand6 value, to
 * and from 24-bit frames, and builds readable names for them. To send a command, PreProcessCommand
 * looks up per-command limits in GetCommandMetaInfo and checks the command against them in
 * CommandMetaCheck. It then stores the frame value, transmit count and display strings in
 * m_preprocessed_data. To read a frame, the private GetCommandFromFrame splits it into a 14-bit
 * address part and a 10-bit event info part and sorts it by bit masks into a command, its
 * additional data and an address. The print, name and event-test methods build on that decoder.
 */
using System;
using System.Collections.Generic;
using JalreRio.DALI;
using JalreRio.DALI.Constants2;
using static JalreRio.DALI.Constants2.cPreProcessedData;

namespace JalreRio.DALI.Helper2
{

    /// <summary>
    /// Keeps no state: every member is static and works only on its arguments, so calls can be made
    /// in any order.
    /// </summary>
    public static class cDALIHelper6
    {

        /// <summary>
        /// ORed into the additional data of reserved events decoded from frames; GetCommandName
        /// then tests the top byte of that data to choose its label.
        /// </summary>
        public const int EVENT_SOURCE_RESERVED_COMMAND_FLAG = 0x00;


        /* PRIVATE */


        private static bool CommandMetaCheck(cCommandElement6 command, cAddressInformation6 standard_address,
            ref cDALICommand6MetaInfo meta_info, ref int? additional_data, ref ushort? address_data, ref string address_info)
        {
            // Checks a command against its meta info and returns the checked additional data, the
            // 14-bit address data and the address text through the ref parameters. Returns false
            // on a null command, a command without meta info, or any failed check.
            if (command == null)
                return false;

            //get meta-info for this command first
            if (GetCommandMetaInfo(command.m_command, ref meta_info) == false)
                return false;

            // The checks below do not stop at the first failure; each one only clears retval, so
            // all out values are still filled as far as possible.
            bool retval = false;

            //now check, if the command object is valid concerning its additional data or its address
            additional_data = null;
            // Both outputs are reset so that a failed or skipped check never hands back the
            // caller's old values; address_info is only written when the address path runs.
            address_data = null;
            if (command != null && meta_info != null)
            {
                retval = true;

                //check additional data
                if (meta_info.use_additional_data)
                {
                    //is additional data set in command?
                    if (command.m_additional_data.HasValue == true)
                    {
                        // Limits are inclusive. For INPUT_NOTIFICATION the range is 0..0x3ff, so
                        // 0x3ff passes and 0x400 fails. A command that needs data but has none
                        // fails too.
                        additional_data = command.m_additional_data;

                        if (meta_info.additional_data_min.HasValue &&
                            additional_data.Value < meta_info.additional_data_min.Value)
                        {
                            retval = false;
                        }

                        if (meta_info.additional_data_max.HasValue &&
                            additional_data.Value > meta_info.additional_data_max.Value)
                        {
                            retval = false;
                        }
                    }
                    else
                    {
                        retval = false;
                    }
                }

                //check address info and its data
                if (meta_info.use_address)
                {
                    if (standard_address != null)
                    {
                        //get or genuinly create (get), and evtl. replace by standard_address
                        cAddressInformation6 addr_info;
                        // A fresh cAddressInformation6 is built from the command's own address, or
                        // from standard_address when the command has none. Only the copy is passed
                        // to ReplaceIfNeeded.
                        if (command.m_address_info == null)
                            addr_info = new cAddressInformation6(standard_address);
                        else
                        {
                            addr_info = new cAddressInformation6(command.m_address_info);
                            addr_info.ReplaceIfNeeded(standard_address);
                        }

                        address_info = addr_info.ToString();
                        address_data = cAddressInformation6.GetAddressData(addr_info);

                        // A null result from GetAddressData means the address cannot be encoded
                        // into the frame, so the command is rejected.
                        if (address_data.HasValue == false)
                            retval = false;
                    }
                    else
                    {
                        //a standard address is needed
                        retval = false;
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Defaults to one transmit unless the command's transmit info sets a count; meta_info is
        /// not read here. A null command gives 0.
        /// </summary>
        private static ushort GetNumberOfTransmits(cCommandElement6 command, cDALICommand6MetaInfo meta_info)
        {
            if (command != null)
            {
                ushort transmits = 1;
                //last argument: number of transmits
                if (command.m_transmit_info != null && command.m_transmit_info.m_number_of_transmits.HasValue)
                    transmits = command.m_transmit_info.m_number_of_transmits.Value;

                return transmits;
            }

            return 0;
        }

        /// <summary>
        /// get number of transmits only
        /// </summary>
        public static ushort GetNumberOfTransmits(cCommandElement6 command)
        {
            if(command == null)
                return 0;

            // Returns 0 for a null command, and for a normal command whose meta info is unknown.
            // Bit pattern frames skip the lookup and get their count from transmit info alone.
            cDALICommand6MetaInfo meta_info = null;

            //do we need to search further for meta information with which to calculate the number of transmits
            if (command.m_is_test_bitpattern_frame == false &&
                GetCommandMetaInfo(command.m_command, ref meta_info) == false)
                return 0;

            return GetNumberOfTransmits(command, meta_info);
        }

        /* PUBLIC */

        //http://www.dali-alliance.org/dali/index.htm --> Control#_Gear_Tests [or 62386-104/-206]

        #region Public

        public static bool GetCommandMetaInfo(eDALICommand6 command, ref cDALICommand6MetaInfo meta_info)
        {
            // A null meta_info is allocated here, so the caller gets an object back even when the
            // command is unknown and the method returns false.
            if (meta_info == null)  
                meta_info = new cDALICommand6MetaInfo();

            //exceptions/exclusions for ADRess and EVeNT_INFormation (addr)

            switch(command)
            {
            // The 10-bit additional data becomes the low event info bits, and the address supplies
            // the upper 14 bits of the frame.
            case eDALICommand6.INPUT_NOTIFICATION://x - event info only part
				meta_info.use_additional_data = true;
				meta_info.additional_data_min = 0;
				meta_info.additional_data_max = 0x000003ff;    //10 bit

				meta_info.use_address = true;   //part of address info bits get converted to event info
				break;
			// The 13-bit additional data fills the low 10 bits and the lowest 3 bits of the
			// address part. The upper bits come from the command value itself, as
			// PreProcessCommand shows.
			case eDALICommand6.POWER_NOTIFICATION:
				meta_info.use_additional_data = true;
				meta_info.additional_data_min = 0;
				meta_info.additional_data_max = 0x00001fff;    //13 bit

				meta_info.use_address = false;   //a generic power notification to Power On/Off Events only
				break;
			// Reserved events carry neither data nor an address. PreProcessCommand refuses to send
			// them, but GetCommandFromFrame still produces them when decoding.
			case eDALICommand6.RESERVED_EVENT:
				meta_info.use_additional_data = false;
				meta_info.additional_data_min = null;
				meta_info.additional_data_max = null;

				meta_info.use_address = false;   //address info does not exist
				break;
			// Any command not listed has no meta info, and every caller treats that as a failure.
			default:
				return false;
			}

			return true;
        }

        /// <summary>
        /// Fills command.m_preprocessed_data with the frame to send and returns true. Returns
        /// false, and leaves that field unchanged, when the command is null, fails CommandMetaCheck
        /// or is a reserved event.
        /// </summary>
        public static bool PreProcessCommand(ref cCommandElement6 command, cAddressInformation6 standard_address)
        {
            if (command == null)
                return false;

            bool retval = false;

            if (command.m_is_test_bitpattern_frame)
            {
                //bit pattern frames are sent as they are
                ushort transmits = GetNumberOfTransmits(command, null);
                // Bit pattern frames skip all checks; their stored pattern and size are used
                // unchanged, and the flag set to true marks them as raw patterns.
                command.m_preprocessed_data = new cPreProcessedData(transmits, command.m_bitpattern, command.m_bitpattern_size, true, GetCommandName(command), null);
                retval = true;
            }
            else
            {
                cDALICommand6MetaInfo meta_info = null;
                int? additional_data = null;
                ushort? address_data = null;
                string address_info = null;

                // RESERVED_EVENT passes this check because it needs neither data nor an address;
                // the test that follows is what rejects it.
                if (CommandMetaCheck(command, standard_address, ref meta_info, ref additional_data, ref address_data, ref address_info) == false)
                    return false;

                ushort transmits = GetNumberOfTransmits(command, meta_info);

                //reserved events can not be sent
                if (command.m_command == eDALICommand6.RESERVED_EVENT)
                    return false;

                //lower order (10 bit)
                ulong event_info = (uint)command.m_command;
                // INPUT_NOTIFICATION and POWER_NOTIFICATION both use additional data, so for them
                // the event info is the checked additional data.
                if (meta_info.use_additional_data)
                    event_info = (ulong)command.m_additional_data.Value;
                else if (meta_info.use_address == false)
                    event_info = 0;

                //higher order (14 bit)
                ulong address = 0;
                // For commands without an address, the upper part is taken from the enum's numeric
                // value: 0x01000000 is subtracted and bits 10..23 are kept.
                if (meta_info.use_address == false)
                    address = (((uint)command.m_command - 0x01000000UL) >> 10) & 0x00003fff;
                else
                    address = address_data.Value;

                // The address is shifted above the 10 event info bits and the result is cut to 24
                // bits. Example: address data 0x0285 with additional data 0x2A gives (0x285 << 10)
                // | 0x2A = 0xA142A. For POWER_NOTIFICATION, bits 10..12 of the 13-bit data overlap
                // the address part, and the power-cycle decoder reads them back from there.
                command.m_preprocessed_data = new cPreProcessedData(transmits, ((address << 10) | event_info) & 0x00ffffff, 24, false, GetCommandName(command), address_info);
                retval = true;
            }

            return retval;
        }

        /// <summary>
        /// Lists every enum value except RESERVED_EVENT. INPUT_NOTIFICATION is also left out unless
        /// include_generic_commands is true.
        /// </summary>
        public static List<eDALICommand6> GetDALICommandList(bool include_generic_commands)
        {
            List<eDALICommand6> command_list = new List<eDALICommand6>();

            Array values = Enum.GetValues(typeof(eDALICommand6));
            if (values != null)
            {
                for (int i = 0; i < values.GetLength(0); i++)
                {
                    eDALICommand6 dali_command = (eDALICommand6)values.GetValue(i);

                    bool add = true;
                    if (dali_command == eDALICommand6.RESERVED_EVENT)
                        add = false;

                    if (include_generic_commands == false && dali_command == eDALICommand6.INPUT_NOTIFICATION)
                        add = false;

                    if (add)
                        command_list.Add(dali_command);
                }
            }

            return command_list;
        }

		public static bool GetCommandFromFrame(uint frame_data, 
            ref cCommandElement6 command)
        {
            //does the frame represent an event at all?
            if ((frame_data & 0x00010000) != 0)
            {
                //no event, to command info available
                return false;
            }

            //convert
            eDALICommand6 _command = eDALICommand6.RESERVED_EVENT;
            int? _additional_data = null;
            cAddressInformation6 _addr = null;
            // A frame with bit 16 (0x10000) set is not an event and returns false above. Otherwise
            // the decoded parts are wrapped in a new command element and command is replaced.
            if (GetCommandFromFrame(frame_data, ref _command, ref _additional_data, ref _addr) == true)
            {
                command = new cCommandElement6(_command, _additional_data, _addr, null);

                return true;
            }

            //fail
            return false;
        }

		#endregion


		#region Command info

		/// <summary>
		/// Masks the frame to its lower 32 bits and runs a full decode; a frame is an event only if
		/// the decode succeeds.
		/// </summary>
		public static bool IsEventFrame(ulong frame)    //also for 24 bit frames
		{
			cCommandElement6 command = null;

			if (GetCommandFromFrame((uint)(frame & 0x00000000ffffffff), ref command) == true)
				return true;

			return false;
		}
		/// <summary>
		/// Checks only bit 16 of the lower 32 bits, with no full decode, so it is cheaper than
		/// IsEventFrame. It also treats every frame with that bit clear as an event.
		/// </summary>
		public static bool IsEventFrameClass(ulong frame)    //also for 24 bit frames
		{
			//Check F16 == 0 (that's all we check, not for 'x'
			if ((frame & 0x00000000ffffffff & 0x00010000) == 0)
				return true;

			return false;
		}

		/// <summary>
		/// Decodes a frame into command, additional data and address. The outputs are set to
		/// defaults first, so on a false return the caller gets RESERVED_EVENT, null data and an
		/// empty address.
		/// </summary>
		private static bool GetCommandFromFrame(uint frame_data, 
            ref eDALICommand6 command,
            ref int? additional_data, 
            ref cAddressInformation6 address)
        {
            command = eDALICommand6.RESERVED_EVENT;
            additional_data = null;
            address = new cAddressInformation6(null, null, null);

            //convention: all events (even future ones), starting with F16 = (0)b (0x000 instead of 0x80 bit pattern)
            //all bit 'x' are ignored

            //copy that - cut off "'x' part"
            UInt32 event_info_bytes = Convert.ToUInt32(frame_data & 0x00ffffff);

            //higher order (14 bit)
            UInt16 xei = Convert.ToUInt16((event_info_bytes >> 10) & 0x00003fff);
            //lower order (10 bit)
            UInt16 ei = Convert.ToUInt16(event_info_bytes & 0x000003ff);
            

            // xei holds frame bits 10..23 and ei holds bits 0..9. Bit 0x40 of xei is frame bit 16,
            // so a set bit ends the decode with false. The masks below are tried in order and the
            // first match wins.
            bool power_cycle = false;
            eEventAddressType address_type = eEventAddressType.VALUE;
            int? address_type_info = null;
            int? instance_type_info = null;
            
            //Convention: starts with E(0) --> 1. Bit 
            if ((xei & 0x40) == 0)
            {
                //long event frame
                if ((xei & 0x00002060) == 0)
                {
                    //device instance type SHORT_ADDRESS
                    //Convention: all other bits ('x') are ignored

                    address_type = eEventAddressType.SHORT_ADDRESS_INSTANCE_TYPES;
                    // Example: xei 0x0285 has bits 0x2060 clear, so the short address is (0x285 &
                    // 0x1fc0) >> 7 = 5 and the instance type is 0x285 & 0x1f = 5.
                    address_type_info = (xei & 0x00001fc0) >> 7; //short address
                    instance_type_info = (xei & 0x0000001f); //device instance or (input device) instance type
                }    
                else if ((xei & 0x00002060) == 0b100000)
                {
                    //device instance number SHORT_ADDRESS
                    //Convention: bits 'x' are ignored for our handling (not yet known)

                    address_type = eEventAddressType.SHORT_ADDRESS_INSTANCE_NUMBERS;
                    address_type_info = (xei & 0x00001fc0) >> 7; //short address
                    instance_type_info = (xei & 0x0000001f); //device instance or (input device) instance number
                }
                else if ((xei & 0x00003060) == 0x00002000)
                {
                    //device instance type GROUP_ADDRESS
                    //Convention: all other bits ('x') are ignored

                    address_type = eEventAddressType.GROUP_ADDRESS_INSTANCE_TYPES;
                    // Here bit 13 is set and bits 12, 6 and 5 are clear. Bits 7..11 give a group
                    // 0..31, and bits 0..4 give the instance type.
                    address_type_info = (xei & 0x00000f80) >> 7; //group address
                    instance_type_info = (xei & 0x0000001f); //device instance or (input device) instance type
                }
                else if ((xei & 0x00003060) == 0x00002020)
                {
                    //instance type and instance number
                    //Convention: all other bits ('x') are ignored

                    address_type = eEventAddressType.INSTANCE_TYPES_INSTANCE_NUMBERS;
                    address_type_info = (xei & 0x00000f80) >> 7; //instance type
                    instance_type_info = (xei & 0x0000001f); //device instance or (input device) instance number
                }
                else if ((xei & 0x00003060) == 0x00003000)
                {
                    //device instance TYPE Instance Group
                    //Convention: all other bits ('x') are ignored

                    address_type = eEventAddressType.INSTANCE_GROUPS_INSTANCE_TYPES;
                    address_type_info = (xei & 0x00000f80) >> 7; //group address
                    instance_type_info = (xei & 0x0000001f); //device instance or (input device) instance type
                }
                else if ((xei & 0x00003FF8) == 0x00003FB8)
                {
                    //device power cycle event
                    power_cycle = true;
                    // Patterns matching 0x3FB8 in bits 3..13 mark a power cycle. Bits 0..2 of xei
                    // are kept and become part of the event data below.
                    address_type = eEventAddressType.VALUE;
                    address_type_info = (int)cAddressInformation6.GetDevicePowerCycle();
                    instance_type_info = null;
                }
                else
                {
                    // Anything not matched above is kept as a raw value of the whole 14-bit xei
                    // and decoded as a reserved event.
                    address_type = eEventAddressType.VALUE;
                    address_type_info = (int)xei;
                    instance_type_info = null;

                }
			}
            else
            {
                //return false, to indicate "no event frame"
                return false;
            }

            if (power_cycle)
            {
                command = eDALICommand6.POWER_NOTIFICATION; //device power cycle
                // Rebuilds the 13-bit power event data from xei bits 0..2 and the 10 bits of ei.
                // Example: frame 0xFEE923 has xei 0x3FBA and ei 0x123, giving (2 << 10) | 0x123 =
                // 0x923.
                additional_data = (((int)xei & 0x00000007) << 10) | (int)ei;
                address = new cAddressInformation6(address_type,
                    address_type_info,
                    instance_type_info);
            }
            else if (address_type != eEventAddressType.VALUE)
            {

                // Every addressed, non-power frame becomes an input notification whose data is the
                // 10-bit ei.
                command = eDALICommand6.INPUT_NOTIFICATION;    //input device event or generic reserved event with additional information
                additional_data = (int)ei;
                address = new cAddressInformation6(address_type,
                    address_type_info,
                    instance_type_info);

            }
            else
            {

                command = eDALICommand6.RESERVED_EVENT;  //input device event or generic reserved event with additional information
                // Reserved events keep the whole 24-bit event info as their data. Because of the
                // 24-bit mask the top byte is always zero, so GetCommandName labels them as event
                // source information.
                additional_data = (int)event_info_bytes | EVENT_SOURCE_RESERVED_COMMAND_FLAG;
                address = new cAddressInformation6(address_type,
                    address_type_info,
                    instance_type_info);

            }

            return true;
        }

        //ref to string is not (yet) updated once metainfo available (hint for forward frame)
        private static void GetCommandName(eDALICommand6 dali_command,
            int? additional_data, 
            cAddressInformation6 address_info,
            ref string address, ref string command)
        {
            // address is overwritten only when address information exists; otherwise the caller's
            // value, "-" at both call sites, is left as it is.
            if (address_info != null)
                address = address_info.ToString();

            command = GetCommandName(dali_command, additional_data);
        }


        public static string GetCommandName(eDALICommand6 dali_command, 
            int? additional_data)
        {

            // Both branches turn the enum name into text by changing "__" to " - " and "_" to
            // spaces, so POWER_NOTIFICATION becomes "POWER NOTIFICATION".
            string retval = "";

            if (dali_command == eDALICommand6.RESERVED_EVENT)
            {
                retval = dali_command.ToString();
                retval = retval.Replace("__", " - ");
                retval = retval.Replace("_", " ");
                retval = retval.Trim();
            }
            else
            {
                retval = dali_command.ToString();
                retval = retval.Replace("__", " - ");
                retval = retval.Replace("_", " ");
                retval = retval.Trim();
            }


            string additional_data_str = "";
            switch (dali_command)
            {
                case eDALICommand6.POWER_NOTIFICATION:
                    if (additional_data.HasValue)
                    {
                        // Shows the value as 13 bits and adds the plain-text meaning from
                        // GetDevicePowerCycleEventValue; the cast to ushort keeps the low 16 bits.
                        additional_data_str = " (event info = " + cDALIHelper.GetValueAndValueBinary(additional_data.Value, 13) + " / " + GetDevicePowerCycleEventValue((ushort)additional_data.Value) + ")";
                    }
                    break;
                case eDALICommand6.INPUT_NOTIFICATION:
                    if (additional_data.HasValue)
                    {
                        // Input notification data is shown as a 10-bit value, which matches the
                        // range GetCommandMetaInfo allows.
                        additional_data_str = " (event info = " + cDALIHelper.GetValueAndValueBinary(additional_data.Value, 10) + ")";
                    }
                    break;
                default:

                    if (dali_command == eDALICommand6.RESERVED_EVENT)
                    {
                        if (additional_data.HasValue)
                        {
                            // Only data whose top byte is zero gets the event source label; in
                            // both cases only the low 24 bits are printed, as six hex digits.
                            if ((additional_data.Value & 0xff000000) == 0)
                            {
                                //has no event-source-part bits
                                additional_data_str = " (event source information / event info reserved 0x" + (additional_data & 0x00ffffff).Value.ToString("X6") +  ")";
                            }
                            else
                            {
                                additional_data_str = " (0x" + (additional_data & 0x00ffffff).Value.ToString("X6") + ")";
                            }
                        }
                    }
                    else
                    {
                        if (additional_data.HasValue)
                        {
                            // Any other command shows only the low 8 bits of its data, because of
                            // the cast to byte.
                            additional_data_str = " (data = " + cDALIHelper.GetValueAndValueBinary((byte)additional_data.Value) + ")";
                        }
                    }
                    
                    break;
                
            }
            retval += additional_data_str;

            return retval;
        }

        public static string GetDevicePowerCycleEventValue(ushort event_info_bytes)
        {
            // Reads a 13-bit value: bit 12 selects a group given by bits 7..11, and bit 6 selects
            // a short address given by bits 0..5. Example: 0x11C5 gives "lowest device group is 3
            // and short address is 5".
            bool lowest_dev_group_selected = (((event_info_bytes >> 12) & 0x0001) != 0);
            byte lowest_dev_group = (byte)((event_info_bytes >> 7) & 0x001f); //0..31

            bool shortaddr_selected = (((event_info_bytes >> 6) & 0x0001) != 0);
            byte shortaddr = (byte)(event_info_bytes & 0x003f); //0..63

            string value = "";
            
            if (lowest_dev_group_selected == true)
            {
                value += "lowest device group is " + lowest_dev_group.ToString();
            }
            else
            {
                value += "no device group";
            }

            value += " and ";

            if (shortaddr_selected == true)
            {
                value += "short address is " + shortaddr.ToString();
            }
            else
            {
                value += "no short address";
            }

            return value;
        }


        #endregion


        #region Helper methods

        /// <summary>
        /// Returns an empty string for a null command. Bit pattern frames are described by size and
        /// pattern; all other commands get only the command text from the name helper, and the
        /// address text is dropped.
        /// </summary>
        public static string GetCommandName(cCommandElement6 command, bool exclude_start_bit_when_bitpattern, bool force_hex_print = false)
        {

            string retval = "";

			if (command != null)
			{
				if (command.m_is_test_bitpattern_frame)
				{
					string bitforbitpattern = "" + command.m_bitpattern_size + " bit";
					if (command.m_start_bit_added)
					{
						// When the pattern includes an added start bit and it is to be left out,
						// the size is shown as "start bit + n-1 bit". For example, a 17-bit
						// pattern reads "start bit + 16 bit".
						if (exclude_start_bit_when_bitpattern)
							bitforbitpattern = "start bit + " + (command.m_bitpattern_size - 1) + " bit";
					}

					// Hex output is used when the command asks for it or when force_hex_print is
					// set; m_print_prefix only decides whether "0x" or "0b" is put in front.
					if (command.m_print_as_hex || force_hex_print)
					{
						if (command.m_print_prefix)
							retval = "hexpattern (" + bitforbitpattern + "): 0x" + cDALIHelper.GetHexPatternString(command, exclude_start_bit_when_bitpattern);
						else
							retval = "hexpattern (" + bitforbitpattern + "): " + cDALIHelper.GetHexPatternString(command, exclude_start_bit_when_bitpattern);
					}
					else
					{
						if (command.m_print_prefix)
							retval = "bitpattern (" + bitforbitpattern + "): 0b" + cDALIHelper.GetBitPatternString(command, exclude_start_bit_when_bitpattern);
						else
							retval = "bitpattern (" + bitforbitpattern + "): " + cDALIHelper.GetBitPatternString(command, exclude_start_bit_when_bitpattern);
					}
				}
				else
				{
					string addr = "-";
					string cmd = "-";

					// Both strings start as "-" so that a missing address keeps a placeholder;
					// only cmd is used afterwards.
					GetCommandName(command.m_command, command.m_additional_data, command.m_address_info, ref addr, ref cmd);

					retval = cmd;
				}

			}

            return retval;
        }

		public static string GetCommandName(cCommandElement6 command)
		{
            // Default form used by PreProcessCommand: a start bit is left out of bit patterns, and
            // hex is not forced.
            return GetCommandName(command, true, false);
        }

		public static void PrintForwardFrame(uint frame_data, ref string address, ref string command)
		{

			eDALICommand6 dali_command = eDALICommand6.RESERVED_EVENT;
			int? additional_data = null;
			cAddressInformation6 addr_info = null;

			bool retval = GetCommandFromFrame(frame_data,
												 ref dali_command,
												 ref additional_data, 
                                                 ref addr_info);

            // Placeholders are written before the decode result is checked, so a frame that is not
            // an event, with bit 16 set, prints "-" for both.
            address = "-";
			command = "-";

			if (retval == true)
				GetCommandName(dali_command, additional_data, addr_info, ref address, ref command);
		}

		public static void PrintBackwardFrame(uint frame_data, ref string address, ref string command)
		{
			// A backward frame carries one byte; only the low 8 bits are shown as value and
			// binary, and address stays "-".
			byte bf_frame_data = Convert.ToByte(frame_data & 0x000000ff);


			address = "-";
			command = "-";

			command = cDALIHelper.GetValueAndValueBinary(bf_frame_data);
		}

		public static void PrintBackwardFrameEvaluation(uint bf_frame_data, uint prev_frame_data, ref string evaluation)
		{
			// Only the low 8 bits of the backward frame are kept; after the mask, Convert.ToByte
			// cannot overflow.
			byte bf_byte_value = Convert.ToByte(bf_frame_data & 0x000000ff);


			eDALICommand6 dali_command = eDALICommand6.RESERVED_EVENT;
			int? additional_data = null;
			cAddressInformation6 addr_info = null;

			bool retval = GetCommandFromFrame(prev_frame_data,
												 ref dali_command,
												 ref additional_data, 
                                                 ref addr_info);


			evaluation = "";
		}
		#endregion


	}
}
