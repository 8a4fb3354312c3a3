/*
 * Encodes and decodes 16-bit DALI forward frames and 8-bit backward frames, and turns both into
 * readable text. A forward frame has an address byte in its high half and a command or level byte
 * in its low half. GetForwardFrameInfo classifies a frame into an eDaliCommand, an address type
 * with its index, and an optional data byte; GetForwardFrame and GetForwardFrameFromCommandNumber
 * go the other way. The Print methods format frames for display, and PrintBackwardFrameEvaluation
 * needs the preceding forward frame to say what a reply means. The device-type-dependent methods
 * (names, send-twice rules, query detection) take a nullable device type, the form
 * IsEnableDeviceType yields from an ENABLE DEVICE TYPE frame, where null means none is known. The
 * class is static and holds no state besides constants.
 */
using System;
using SupportLibrary.Enum;

namespace JalreRio.DALI.Constants
{
  /// <summary>
  /// Static holder for DALI range constants, display formatting and frame conversion; every method
  /// works on plain bytes and the eDaliCommand family of enums, so it needs no instance or setup
  /// before use.
  /// </summary>
  public static class cDALIConstants
  {
    #region Constants

    /// <summary>
    /// DALI value for OFF.
    /// </summary>
    public const byte DALI_OFF = 0x00;
    /// <summary>
    /// DALI value for minimum level.
    /// </summary>
    public const byte DALI_MIN_LEVEL = 0x01;
    /// <summary>
    /// DALI value for maximum level.
    /// </summary>
    public const byte DALI_MAX_LEVEL = 0xFE;
    /// <summary>
    /// DALI value for mask.
    /// </summary>
    public const byte DALI_MASK = 0xFF;
    /// <summary>
    /// DALI value for yes.
    /// </summary>
    public const byte DALI_YES = 0xFF;
    /// <summary>
    /// DALI value for the default actual dim level.
    /// </summary>
    public const byte DALI_DEFAULT_ACTUAL_DIM_LEVEL = 0xFE;
    /// <summary>
    /// DALI value for the minimum power on level.
    /// </summary>
    public const byte DALI_MIN_POWER_ON_LEVEL = 0x00;
    /// <summary>
    /// DALI value for the maximum power on level.
    /// </summary>
    public const byte DALI_MAX_POWER_ON_LEVEL = 0xFF;
    /// <summary>
    /// DALI value for the default power on level.
    /// </summary>
    public const byte DALI_DEFAULT_POWER_ON_LEVEL = 0xFE;
    /// <summary>
    /// DALI value for the minimum system failure level.
    /// </summary>
    public const byte DALI_MIN_SYSTEM_FAILURE_LEVEL = 0x00;
    /// <summary>
    /// DALI value for the maximum system failure level.
    /// </summary>
    public const byte DALI_MAX_SYSTEM_FAILURE_LEVEL = 0xFF;
    /// <summary>
    /// DALI value for the default system failure level.
    /// </summary>
    public const byte DALI_DEFAULT_SYSTEM_FAILURE_LEVEL = 0xFE;
    /// <summary>
    /// DALI value for the minimum minimum level.
    /// </summary>
    public const byte DALI_MIN_MIN_LEVEL = 0x01;
    /// <summary>
    /// DALI value for the maximum minimum level.
    /// </summary>
    public const byte DALI_MAX_MIN_LEVEL = 0xFE;
    /// <summary>
    /// DALI value for the default minimum level.
    /// </summary>
    public const byte DALI_DEFAULT_MIN_LEVEL = 0x01;
    /// <summary>
    /// DALI value for the minimum maximum level.
    /// </summary>
    public const byte DALI_MIN_MAX_LEVEL = 0x01;
    /// <summary>
    /// DALI value for the maximum maximum level.
    /// </summary>
    public const byte DALI_MAX_MAX_LEVEL = 0xFE;
    /// <summary>
    /// DALI value for the default maximum level.
    /// </summary>
    public const byte DALI_DEFAULT_MAX_LEVEL = 0xFE;
    /// <summary>
    /// DALI value for the minimum fade rate.
    /// </summary>
    public const byte DALI_MIN_FADE_RATE = 0x01;
    /// <summary>
    /// DALI value for the maximum fade rate.
    /// </summary>
    public const byte DALI_MAX_FADE_RATE = 0x0F;
    /// <summary>
    /// DALI value for the default fade rate.
    /// </summary>
    public const byte DALI_DEFAULT_FADE_RATE = 0x07;
    /// <summary>
    /// DALI value for the minimum fade time.
    /// </summary>
    public const byte DALI_MIN_FADE_TIME = 0x00;
    /// <summary>
    /// DALI value for the maximum fade time.
    /// </summary>
    public const byte DALI_MAX_FADE_TIME = 0x0F;
    /// <summary>
    /// DALI value for the default fade time.
    /// </summary>
    public const byte DALI_DEFAULT_FADE_TIME = 0x00;
    /// <summary>
    /// DALI value for the minimum device type.
    /// </summary>
    public const byte DALI_MIN_DEVICE_TYPE = 0x00;
    /// <summary>
    /// DALI value for the maximum device type.
    /// </summary>
    public const byte DALI_MAX_DEVICE_TYPE = 0xFE;
    /// <summary>
    /// DALI value for the default scene level.
    /// </summary>
    public const byte DALI_DEFAULT_SCENE_LEVEL = 0xFF;
    /// <summary>
    /// DALI value that physically allows the minimum level.
    /// </summary>
    public const byte DALI_PHYSICAL_MIN_LEVEL = 0x01;
	
	/// <summary>
	/// Separator between the hex and decimal forms in GetValue, and between that text and the
	/// binary form in GetValueAndValueBinary.
	/// </summary>
	public const string SPLIT        = " / ";
    /// <summary>
    /// Format string for byte.ToString that gives two uppercase hex digits, so 10 prints as 0A
    /// rather than A.
    /// </summary>
    public const string FORMAT       = "X2";
    /// <summary>
    /// Joins the separate flag entries when a reply byte is split into bit fields, as in the status
    /// and group evaluations.
    /// </summary>
    public const string SPLIT_COUNT  = ", ";
  
    #endregion

    #region Print
	
    /// <summary>
    /// Renders a byte as hex and decimal together; for 0x2A the result is "0x2A / 42".
    /// </summary>
    public static string GetValue(byte data_byte)
    {
      return "0x" + data_byte.ToString(FORMAT) + SPLIT + data_byte.ToString();
    }
	
	/// <summary>
	/// Renders a byte as eight binary digits, puts x in place of each bit whose mask bit is clear,
	/// and appends b. The mask is read from its least significant bit while characters are
	/// prepended, so bit i of the mask controls character 7 - i of the padded string.
	/// </summary>
	public static string GetValueBinary(byte value, byte mask)
    {
      // Convert.ToString with base 2 drops leading zeros, so 5 becomes "101"; the padding loop
      // brings it to eight characters so that index 7 - i always addresses bit i.
      string valueString = Convert.ToString(value, 2);
      while (valueString.Length < 8)
      {
        valueString = "0" + valueString;
      }
      string valueBinary = "";
      // Eight passes, one per bit of mask, from bit 0 upward.
      for (int i = 0; i < 8; i += 1)
      {
        if ((mask & 0x01) == 0x00)
        {
          valueBinary = "x" + valueBinary;
        }
        else
        {
          // Example: value 0x05 with mask 0x0F pads to "00000101"; the four low passes copy 1, 0,
          // 1, 0 from the right, the four high passes add x, and the result is "xxxx0101b".
          valueBinary = valueString[7 - i] + valueBinary;
        }
        // Shifting the local copy of mask brings the next bit to position 0 for the next pass; the
        // caller's byte is unaffected because it is passed by value.
        mask >>= 1;
      }
      return valueBinary + "b";
    }
	
    /// <summary>
    /// Joins both renderings using the full 0xFF mask, so 0x2A gives "0x2A / 42 / 00101010b".
    /// </summary>
    public static string GetValueAndValueBinary(byte data_byte)
    {
      string evaluation = GetValue(data_byte) + SPLIT;
      evaluation += GetValueBinary(data_byte, 0xFF);
      return evaluation;
    }
	
	/// <summary>
	/// Reports YES when any bit selected by mask is set in value; with mask 0xFF that means any
	/// nonzero byte. GetFailureOK and GetOnOff below apply the same test with other words.
	/// </summary>
	public static string GetYesNo(byte value, byte mask)
    {
      value &= mask;
      if (value != 0x00)
      {
        return "YES";
      }
      return "NO";
    }
	
    /// <summary>
    /// Same masked nonzero test as GetYesNo; a set bit reads as Failure, as used for the status
    /// gear flag of a QUERY STATUS reply.
    /// </summary>
    public static string GetFailureOK(byte value, byte mask)
    {
      value &= mask;
      if (value != 0x00)
      {
        return "Failure";
      }
      return "OK";
    }
	
    /// <summary>
    /// Same masked nonzero test, worded ON or OFF.
    /// </summary>
    public static string GetOnOff(byte value, byte mask)
    {
      value &= mask;
      if (value != 0x00)
      {
        return "ON";
      }
      return "OFF";
    }

    /// <summary>
    /// Decodes the fade time from the upper nibble of a QUERY FADE TIME / FADE RATE reply; the
    /// lower nibble is read by GetFadeRate.
    /// </summary>
    public static string GetFadeTime(byte value)
    {
      // Shift then mask leave 0 to 15, so every byte lands on one of the sixteen named cases.
      // Example: 0x27 shifts to 0x02 and yields "1.0 s".
      byte fade_time_value = (byte)((value >> 4) & 0x0F);
      switch (fade_time_value)
      {
        case 0x00: return "no fade";
        case 0x01: return "0.7 s";
        case 0x02: return "1.0 s";
        case 0x03: return "1.4 s";
        case 0x04: return "2.0 s";
        case 0x05: return "2.8 s";
        case 0x06: return "4.0 s";
        case 0x07: return "5.7 s";
        case 0x08: return "8.0 s";
        case 0x09: return "11.3 s";
        case 0x0A: return "16.0 s";
        case 0x0B: return "22.6 s";
        case 0x0C: return "32.0 s";
        case 0x0D: return "45.3 s";
        case 0x0E: return "64.0 s";
        case 0x0F: return "90.5 s";
        default: return "unknown";
      }
    }

    /// <summary>
    /// Decodes the fade rate from the lower nibble of the same reply byte; the upper nibble is
    /// ignored here.
    /// </summary>
    public static string GetFadeRate(byte value)
    {
      // Masking with 0x0F keeps the switch within 0 to 15; for 0x27 the nibble is 7, giving "44.7
      // steps/s".
      switch ((value & 0x0F))
      {
        case 0x00: return "not applicable";
        case 0x01: return "358 steps/s";
        case 0x02: return "253 steps/s";
        case 0x03: return "179 steps/s";
        case 0x04: return "127 steps/s";
        case 0x05: return "89.4 steps/s";
        case 0x06: return "63.3 steps/s";
        case 0x07: return "44.7 steps/s";
        case 0x08: return "31.6 steps/s";
        case 0x09: return "22.4 steps/s";
        case 0x0A: return "15.8 steps/s";
        case 0x0B: return "11.2 steps/s";
        case 0x0C: return "7.9 steps/s";
        case 0x0D: return "5.6 steps/s";
        case 0x0E: return "4.0 steps/s";
        case 0x0F: return "2.8 steps/s";
        default: return "unknown";
      }
    }
    
	/// <summary>
	/// Builds a display name for a decoded command. The command first goes through ValidateCommand,
	/// and "RESERVED COMMAND" is returned when that rejects it. Otherwise the name comes from a
	/// fixed string, from a device-specific enum for application extended commands when device_type
	/// is known, or from the enum member name with underscores turned into spaces.
	/// </summary>
	public static string GetCommandName(eDaliCommand command, byte? additional_data, int? device_type)
    {
      bool valid = false;
      // valid is set by GetCommandNumber: false for RESERVED_COMMAND, and false for the scene and
      // group placeholder commands when additional_data is null.
      eDaliCommand validatedCommand = ValidateCommand(command, additional_data, ref valid);
      if (valid)
      {
        // The number comes from the validated command while the switch below tests the caller's
        // command; for members outside the placeholder list GetCommandNumber returns the member's
        // own value.
        ushort commandNumber = (ushort)validatedCommand;
        // Explicit cases exist where the wanted text needs a slash or hyphen, which the underscore
        // replacement in the default branch cannot produce.
        switch (command)
        {
          // QUERY
          case eDaliCommand.QUERY_FADE_TIME_FADE_RATE:
            return "QUERY FADE TIME / FADE RATE";
          case eDaliCommand.QUERY_GROUPS_0_7:
            return "QUERY GROUPS 0-7";
          case eDaliCommand.QUERY_GROUPS_8_15:
            return "QUERY GROUPS 8-15";
          // APPLICATION EXTENDED
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_0:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_1:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_2:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_3:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_4:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_5:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_6:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_7:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_8:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_9:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_10:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_11:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_12:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_13:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_14:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_15: 
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_16:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_17:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_18:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_19:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_20:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_21:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_22:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_23:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_24:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_25:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_26:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_27:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_28:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_29:
          case eDaliCommand.APPLICATION_EXTENDED_COMMAND_30:
          {
            // The generic name uses the decimal command number, so 0xE3 prints as APPLICATION
            // EXTENDED COMMAND 227; it stays in place when device_type is null or outside 0 to 8.
            string commandName = "APPLICATION EXTENDED COMMAND "+commandNumber.ToString();
            if (device_type != null)
            {
              // Application extended commands start at 0xE0, so subtracting it gives the index the
              // device-specific enums use: 0xE3 becomes 3. The byte cast keeps the low eight bits
              // of the difference.
              byte modifiedCommand = (byte)(commandNumber - 0xE0);
              // Device types 0 to 8 select eDaliCommand_201 through eDaliCommand_209 in order; any
              // other type keeps the generic name but still gets the device type suffix.
              switch ((int)device_type)
              {
                case 0:
                {
                    // IsFromEnum guards GetEnum: an index with no member in the device enum is
                    // labelled RESERVED COMMAND with the full command number instead of a
                    // converted name.
                    if (cEnum.IsFromEnum<eDaliCommand_201>((int)modifiedCommand))
                    {
                      eDaliCommand_201 cmd = cEnum.GetEnum<eDaliCommand_201>((int)modifiedCommand);
                      commandName = cmd.ToString();
                      commandName = commandName.Replace('_', ' ');
                    }
                    else
                    {
                      commandName = "RESERVED COMMAND "+commandNumber.ToString();
                    }
                    break;
                }
                case 1:
                {
                    if (cEnum.IsFromEnum<eDaliCommand_202>((int)modifiedCommand))
                    {
                      eDaliCommand_202 cmd = cEnum.GetEnum<eDaliCommand_202>((int)modifiedCommand);
                      switch (cmd)
                      {
                        // Written out because its text needs both a hyphen and a slash.
                        case eDaliCommand_202.RE_LIGHT_RESET_INHIBIT:
                        {
                          commandName = "RE-LIGHT / RESET INHIBIT";
                          break;
                        }
                        default:
                        {
                          commandName = cmd.ToString();
                          commandName = commandName.Replace('_', ' ');
                          break;
                        }
                      }
                    }
                    else
                    {
                      commandName = "RESERVED COMMAND "+commandNumber.ToString();
                    }
                    break;
                }
                case 2:
                {
                    if (cEnum.IsFromEnum<eDaliCommand_203>((int)modifiedCommand))
                    {
                      eDaliCommand_203 cmd = cEnum.GetEnum<eDaliCommand_203>((int)modifiedCommand);
                      commandName = cmd.ToString();
                      commandName = commandName.Replace('_', ' ');
                    }
                    else
                    {
                      commandName = "RESERVED COMMAND "+commandNumber.ToString();
                    }
                    break;
                }
                case 3:
                {
                    if (cEnum.IsFromEnum<eDaliCommand_204>((int)modifiedCommand))
                    {
                      eDaliCommand_204 cmd = cEnum.GetEnum<eDaliCommand_204>((int)modifiedCommand);
                      commandName = cmd.ToString();
                      commandName = commandName.Replace('_', ' ');
                    }
                    else
                    {
                      commandName = "RESERVED COMMAND "+commandNumber.ToString();
                    }
                    break;
                }
                case 4:
                {
                    if (cEnum.IsFromEnum<eDaliCommand_205>((int)modifiedCommand))
                    {
                      eDaliCommand_205 cmd = cEnum.GetEnum<eDaliCommand_205>((int)modifiedCommand);
                      commandName = cmd.ToString();
                      commandName = commandName.Replace('_', ' ');
                    }
                    else
                    {
                      commandName = "RESERVED COMMAND "+commandNumber.ToString();
                    }
                    break;
                }
                case 5:
                {
                    if (cEnum.IsFromEnum<eDaliCommand_206>((int)modifiedCommand))
                    {
                      eDaliCommand_206 cmd = cEnum.GetEnum<eDaliCommand_206>((int)modifiedCommand);
                      switch (cmd)
                      {
                        // The output range names need a hyphen between the voltages, which the
                        // underscore replacement would turn into a space, giving 1 10V.
                        case eDaliCommand_206.SET_OUTPUT_RANGE_TO_1_10V:
                        {
                          commandName = "SET OUTPUT RANGE TO 1-10V";
                          break;
                        }
                        case eDaliCommand_206.SET_OUTPUT_RANGE_TO_0_10V:
                        {
                          commandName = "SET OUTPUT RANGE TO 0-10V";
                          break;
                        }
                        case eDaliCommand_206.SWITCH_ON_INTERNAL_PULL_UP:
                        {
                          commandName = "SWITCH ON INTERNAL PULL-UP";
                          break;
                        }
                        case eDaliCommand_206.SWITCH_OFF_INTERNAL_PULL_UP:
                        {
                          commandName = "SWITCH OFF INTERNAL PULL-UP";
                          break;
                        }
                        default:
                        {
                          commandName = cmd.ToString();
                          commandName = commandName.Replace('_', ' ');
                          break;
                        }
                      }
                    }
                    else
                    {
                      commandName = "RESERVED COMMAND "+commandNumber.ToString();
                    }
                    break;
                }
                case 6:
                {
                    if (cEnum.IsFromEnum<eDaliCommand_207>((int)modifiedCommand))
                    {
                      eDaliCommand_207 cmd = cEnum.GetEnum<eDaliCommand_207>((int)modifiedCommand);
                      commandName = cmd.ToString();
                      commandName = commandName.Replace('_', ' ');
                    }
                    else
                    {
                      commandName = "RESERVED COMMAND "+commandNumber.ToString();
                    }
                    break;
                }
                case 7:
                {
                    if (cEnum.IsFromEnum<eDaliCommand_208>((int)modifiedCommand))
                    {
                      eDaliCommand_208 cmd = cEnum.GetEnum<eDaliCommand_208>((int)modifiedCommand);
                      switch (cmd)
                      {
                        // These threshold names carry hyphens such as SWITCH-ON and HOLD-OFF, so
                        // each is written out rather than derived from the member name.
                        case eDaliCommand_208.STORE_DTR_AS_UP_SWITCH_ON_THRESHOLD:
                        {
                          commandName = "STORE DTR AS UP SWITCH-ON THRESHOLD";
                          break;
                        }
                        case eDaliCommand_208.STORE_DTR_AS_UP_SWITCH_OFF_THRESHOLD:
                        {
                          commandName = "STORE DTR AS UP SWITCH-OFF THRESHOLD";
                          break;
                        }
                        case eDaliCommand_208.STORE_DTR_AS_DOWN_SWITCH_ON_THRESHOLD:
                        {
                          commandName = "STORE DTR AS DOWN SWITCH-ON THRESHOLD";
                          break;
                        }
                        case eDaliCommand_208.STORE_DTR_AS_DOWN_SWITCH_OFF_THRESHOLD:
                        {
                          commandName = "STORE DTR AS DOWN SWITCH-OFF THRESHOLD";
                          break;
                        }
                        case eDaliCommand_208.STORE_DTR_AS_ERROR_HOLD_OFF_TIME:
                        {
                          commandName = "STORE DTR AS ERROR HOLD-OFF TIME";
                          break;
                        }
                        case eDaliCommand_208.QUERY_UP_SWITCH_ON_THRESHOLD:
                        {
                          commandName = "QUERY UP SWITCH-ON THRESHOLD";
                          break;
                        }
                        case eDaliCommand_208.QUERY_UP_SWITCH_OFF_THRESHOLD:
                        {
                          commandName = "QUERY UP SWITCH-OFF THRESHOLD";
                          break;
                        }
                        case eDaliCommand_208.QUERY_DOWN_SWITCH_ON_THRESHOLD:
                        {
                          commandName = "QUERY DOWN SWITCH-ON THRESHOLD";
                          break;
                        }
                        case eDaliCommand_208.QUERY_DOWN_SWITCH_OFF_THRESHOLD:
                        {
                          commandName = "QUERY DOWN SWITCH-OFF THRESHOLD";
                          break;
                        }
                        case eDaliCommand_208.QUERY_ERROR_HOLD_OFF_TIME:
                        {
                          commandName = "QUERY ERROR HOLD-OFF TIME";
                          break;
                        }
                        default:
                        {
                          commandName = cmd.ToString();
                          commandName = commandName.Replace('_', ' ');
                          break;
                        }
                      }
                    }
                    else
                    {
                      commandName = "RESERVED COMMAND "+commandNumber.ToString();
                    }
                    break;
                }
                case 8:
                {
                    if (cEnum.IsFromEnum<eDaliCommand_209>((int)modifiedCommand))
                    {
                      eDaliCommand_209 cmd = cEnum.GetEnum<eDaliCommand_209>((int)modifiedCommand);
                      switch (cmd)
                      {
                        // The hyphenated x- and y-coordinate forms are written out, and the gear
                        // features names need a slash; other members fall to the generic
                        // conversion.
                        case eDaliCommand_209.SET_TEMPORARY_x_COORDINATE:
                        {
                          commandName = "SET TEMPORARY x-COORDINATE";
                          break;
                        }
                        case eDaliCommand_209.SET_TEMPORARY_y_COORDINATE:
                        {
                          commandName = "SET TEMPORARY y-COORDINATE";
                          break;
                        }
                        case eDaliCommand_209.x_COORDINATE_STEP_UP:
                        {
                          commandName = "x-COORDINATE STEP UP";
                          break;
                        }
                        case eDaliCommand_209.x_COORDINATE_STEP_DOWN:
                        {
                          commandName = "x-COORDINATE STEP DOWN";
                          break;
                        }
                        case eDaliCommand_209.y_COORDINATE_STEP_UP:
                        {
                          commandName = "y-COORDINATE STEP UP";
                          break;
                        }
                        case eDaliCommand_209.y_COORDINATE_STEP_DOWN:
                        {
                          commandName = "y-COORDINATE STEP DOWN";
                          break;
                        }
                        case eDaliCommand_209.STORE_xy_COORDINATE_PRIMARY_N:
                        {
                          commandName = "STORE xy-COORDINATE PRIMARY N";
                          break;
                        }
                        case eDaliCommand_209.STORE_GEAR_FEATURES_STATUS:
                        {
                          commandName = "STORE GEAR FEATURES/STATUS";
                          break;
                        }
                        case eDaliCommand_209.QUERY_GEAR_FEATURES_STATUS:
                        {
                          commandName = "QUERY GEAR FEATURES/STATUS";
                          break;
                        }
                        default:
                        {
                          commandName = cmd.ToString();
                          commandName = commandName.Replace('_', ' ');
                          break;
                        }
                      }
                    }
                    else
                    {
                      commandName = "RESERVED COMMAND "+commandNumber.ToString();
                    }
                    break;
                }
              }
              // The suffix is added for every non-null device_type, including types outside 0 to 8
              // and reserved results. Example: device type 8 with a known member gives its name
              // followed by " (device type 8)".
              commandName += " (device type "+device_type.ToString()+")";
            }
            return commandName;
          }
          default:
          {
            // Default naming: the member identifier with underscores replaced by spaces, so
            // QUERY_STATUS becomes QUERY STATUS.
            string s = command.ToString();
            s = s.Replace('_', ' ');
            return s;
          }
        }
      }
      else
      {
        // Reached only when ValidateCommand reports invalid, so no number is attached.
        return "RESERVED COMMAND";
      }
    }

    /// <summary>
    /// Formats a 16-bit forward frame into an address text and a command text, both returned by ref
    /// and reset to "-" first. Special commands, whose address byte encodes the command itself,
    /// leave address as "-" and return early. Otherwise the address is decoded and bit 0 of the
    /// address byte chooses between a command in the data byte and a direct arc power level.
    /// </summary>
    public static void PrintForwardFrame(uint frame_data, int? device_type, ref string address, ref string command)
    {
      eDaliCommand command_number = eDaliCommand.RESERVED_COMMAND;
      byte? additional_data = null;
      // The enum decoding is used only for the application extended range, where it goes to
      // GetCommandName with device_type; the rest of this method decodes the raw bytes itself.
      GetForwardFrameInfo(frame_data, ref command_number, ref additional_data);
      // Bits above 16 in frame_data are dropped before the bytes are split, so 0x12345 is handled
      // as 0x2345.
      ushort frame_data16 = Convert.ToUInt16(frame_data & 0xFFFF);
      byte address_byte = Convert.ToByte((frame_data16 >> 8) & 0xFF);
      byte data_byte = Convert.ToByte(frame_data16 & 0xFF);

      address = "-";
      command = "-";
      string evaluation = "";
      // Address bytes below 0x80 are short addresses; with bit 7 set the byte is a group address,
      // broadcast, or one of the special command codes, tested in that order.
      if ((address_byte & 0x80) != 0x00)
      {
        // 0x80 to 0x9F: bits 1 to 4 give the group, so 0x85 reads as group address = 2 with the
        // selector bit set.
        if ((address_byte & 0xE0) == 0x80)
        {
          address = "group address = " + ((address_byte >> 1) & 0x3F).ToString();
        }
        else if ((address_byte & 0xFE) == 0xFE)
        {
          // 0xFE and 0xFF both count as broadcast; bit 0 still decides between command and level
          // further down.
          address = "broadcast";
        }
        else
        {
          // Odd bytes 0xA1 to 0xBF: bits 1 to 4 pick one of sixteen special commands. Example:
          // 0xA5 gives (0x52 & 0x0F) = 2, which prints as INITIALISE.
          if ((address_byte & 0xE1) == 0xA1)
          {
            int logical_command = (address_byte >> 1) & 0x0F;
            switch (logical_command)
            {
              case 0:
              {
                command = "TERMINATE";
                break;
              }
              case 1:
              {
                command = "DATA TRANSFER REGISTER";
                evaluation = GetValueAndValueBinary(data_byte);
                command += " (data = "+evaluation+")";
                break;
              }
              case 2:
              {
                command = "INITIALISE";
                evaluation = GetValueAndValueBinary(data_byte);
                command += " (data = "+evaluation+")";
                break;
              }
              case 3:
              {
                command = "RANDOMISE";
                break;
              }
              case 4:
              {
                command = "COMPARE";
                break;
              }
              case 5:
              {
                command = "WITHDRAW";
                break;
              }
              case 6:
              case 7:
              {
                // Reserved numbers are 0x100 plus the index, printed in decimal: index 6 gives
                // 0x106, shown as RESERVED COMMAND 262.
                command = "RESERVED COMMAND "+(((address_byte >> 1) & 0x0F) + 0x100).ToString();
                break;
              }
              case 8:
              {
                command = "SEARCH ADDRESS (H";
                evaluation = GetValueAndValueBinary(data_byte);
                command += " = "+evaluation+")";
                break;
              }
              case 9:
              {
                command = "SEARCH ADDRESS (M";
                evaluation = GetValueAndValueBinary(data_byte);
                command += " = "+evaluation+")";
                break;
              }
              case 10:
              {
                command = "SEARCH ADDRESS (L";
                evaluation = GetValueAndValueBinary(data_byte);
                command += " = "+evaluation+")";
                break;
              }
              case 11:
              {
                command = "PROGRAM SHORT ADDRESS";
                // The data byte is shifted right by one to drop bit 0, so 0x0B shows as address =
                // 5.
                evaluation = (data_byte >> 1).ToString();
                command += " (address = "+evaluation+")";
                break;
              }
              case 12:
              {
                command = "VERIFY SHORT ADDRESS";
                evaluation = (data_byte >> 1).ToString();
                command += " (address = "+evaluation+")";
                break;
              }
              case 13:
              {
                command = "QUERY SHORT ADDRESS";
                break;
              }
              case 14:
              {
                command = "PHYSICAL SELECTION";
                break;
              }
              case 15:
              {
                command = "RESERVED COMMAND "+(((address_byte >> 1) & 0x0F) + 0x100).ToString();
                break;
              }
            }
          }
          else if ((address_byte & 0xE1) == 0xC1)
          {
            // Odd bytes 0xC1 to 0xDF form a second block numbered from 0x110; only its first four
            // indices have names.
            int logical_command = (address_byte >> 1) & 0x0F;
            switch (logical_command)
            {
              case 0:
              {
                command = "ENABLE DEVICE TYPE X";
                evaluation = GetValue(data_byte);
                command += " (data = "+evaluation+")";
                break;
              }
              case 1:
              {
                command = "DATA TRANSFER REGISTER 1";
                evaluation = GetValueAndValueBinary(data_byte);
                command += " (data = "+evaluation+")";
                break;
              }
              case 2:
              {
                command = "DATA TRANSFER REGISTER 2";
                evaluation = GetValueAndValueBinary(data_byte);
                command += " (data = "+evaluation+")";
                break;
              }
              case 3:
              {
                command = "WRITE MEMORY LOCATION";
                evaluation = GetValueAndValueBinary(data_byte);
                command += " (data = "+evaluation+")";
                break;
              }
              default:
              {
                // Indices 4 to 15 of this block print as 0x114 to 0x11F in decimal, 276 to 287.
                command = "RESERVED COMMAND "+(((address_byte >> 1) & 0x0F) + 0x110).ToString();
                break;
              }
            }
          }
          else if ((address_byte & 0xF1) == 0xE1)
          {
            // The remaining odd and then even bytes with bit 7 set are matched by narrowing masks
            // and numbered on from 0x120, all as reserved. Example: 0xE3 & 0xF1 is 0xE1 and (0xE3
            // >> 1) & 0x07 is 1, so it prints RESERVED COMMAND 289.
            command = "RESERVED COMMAND "+(((address_byte >> 1) & 0x07) + 0x120).ToString();
          }
          else if ((address_byte & 0xF9) == 0xF1)
          {
            // Odd bytes 0xF1 to 0xF7 map to 0x128 to 0x12B, printed as 296 to 299.
            command = "RESERVED COMMAND "+(((address_byte >> 1) & 0x03) + 0x128).ToString();
          }
          else if ((address_byte & 0xFD) == 0xF9)
          {
            // 0xF9 and 0xFB map to 0x12C and 0x12D, printed as 300 and 301.
            command = "RESERVED COMMAND "+(((address_byte >> 1) & 0x01) + 0x12C).ToString();
          }
          else if ((address_byte & 0xFF) == 0xFD)
          {
            command = "RESERVED COMMAND 302";
          }
          else if ((address_byte & 0xE1) == 0xA0)
          {
            // Even bytes 0xA0 to 0xBE continue the count at 0x12F, so 0xA0 prints as 303.
            command = "RESERVED COMMAND "+(((address_byte >> 1) & 0x0F) + 0x12F).ToString();
          }
          else if ((address_byte & 0xE1) == 0xC0)
          {
            command = "RESERVED COMMAND "+(((address_byte >> 1) & 0x0F) + 0x13F).ToString();
          }
          else if ((address_byte & 0xF1) == 0xE0)
          {
            command = "RESERVED COMMAND "+(((address_byte >> 1) & 0x07) + 0x14F).ToString();
          }
          else if ((address_byte & 0xF9) == 0xF0)
          {
            command = "RESERVED COMMAND "+(((address_byte >> 1) & 0x03) + 0x157).ToString();
          }
          else if ((address_byte & 0xFD) == 0xF8)
          {
            command = "RESERVED COMMAND "+(((address_byte >> 1) & 0x01) + 0x15B).ToString();
          }
          else if ((address_byte & 0xFF) == 0xFC)
          {
            // 0xFC ends the numbering at 0x15D, printed as 349.
            command = "RESERVED COMMAND 349";
          }
          else
          {
            command = "RESERVED COMMAND";
          }
          // Special commands carry no separate address, so the method stops here with address
          // still "-".
          return;
        }
      }
      else
      {
        // Short address from bits 1 to 6, so 0x0B reads as short address = 5; the same byte then
        // goes on to the selector test.
        address = "short address = " + ((address_byte >> 1) & 0x3F).ToString();
      }
      // Bit 0 of the address byte is the selector: set means the data byte is a command number,
      // clear means it is a direct arc power level.
      if ((address_byte & 0x01) != 0x00)
      {
        // Command bytes map to fixed names; the grouped ranges carry a 0 to 15 index in their low
        // nibble, and unassigned numbers print as RESERVED COMMAND with the decimal value.
        switch (data_byte)
        {
          case 0x00:
          {
            command = "OFF";
            break;
          }
          case 0x01:
          {
            command = "UP";
            break;
          }
          case 0x02:
          {
            command = "DOWN";
            break;
          }
          case 0x03:
          {
            command = "STEP UP";
            break;
          }
          case 0x04:
          {
            command = "STEP DOWN";
            break;
          }
          case 0x05:
          {
            command = "RECALL MAX LEVEL";
            break;
          }
          case 0x06:
          {
            command = "RECALL MIN LEVEL";
            break;
          }
          case 0x07:
          {
            command = "STEP DOWN AND OFF";
            break;
          }
          case 0x08:
          {
            command = "ON AND STEP UP";
            break;
          }
          case 0x09:
          {
            command = "ENABLE DAPC SEQUENCE";
            break;
          }
          case 0x0A:
          case 0x0B:
          case 0x0C:
          case 0x0D:
          case 0x0E:
          case 0x0F:
          {
            command = "RESERVED COMMAND " + data_byte.ToString();
            break;
          }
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
          {
            // Example: 0x13 prints GO TO SCENE 3.
            command = "GO TO SCENE " + (data_byte & 0x0F).ToString();
            break;
          }
          case 0x20:
          {
            command = "RESET";
            break;
          }
          case 0x21:
          {
            command = "STORE ACTUAL LEVEL IN DTR";
            break;
          }
          case 0x22:
          case 0x23:
          case 0x24:
          case 0x25:
          case 0x26:
          case 0x27:
          case 0x28:
          case 0x29:
          {
            command = "RESERVED COMMAND " + data_byte.ToString();
            break;
          }
          case 0x2A:
          {
            command = "STORE DTR AS MAX LEVEL";
            break;
          }
          case 0x2B:
          {
            command = "STORE DTR AS MIN LEVEL";
            break;
          }
          case 0x2C:
          {
            command = "STORE DTR AS SYSTEM FAILURE LEVEL";
            break;
          }
          case 0x2D:
          {
            command = "STORE DTR AS POWER ON LEVEL";
            break;
          }
          case 0x2E:
          {
            command = "STORE DTR AS FADE TIME";
            break;
          }
          case 0x2F:
          {
            command = "STORE DTR AS FADE RATE";
            break;
          }
          case 0x30:
          case 0x31:
          case 0x32:
          case 0x33:
          case 0x34:
          case 0x35:
          case 0x36:
          case 0x37:
          case 0x38:
          case 0x39:
          case 0x3A:
          case 0x3B:
          case 0x3C:
          case 0x3D:
          case 0x3E:
          case 0x3F:
          {
            command = "RESERVED COMMAND " + data_byte.ToString();
            break;
          }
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
          {
            command = "STORE DTR AS SCENE " + (data_byte & 0x0F).ToString();
            break;
          }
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
          {
            command = "REMOVE FROM SCENE " + (data_byte & 0x0F).ToString();
            break;
          }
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
          {
            command = "ADD TO GROUP " + (data_byte & 0x0F).ToString();
            break;
          }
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
          {
            command = "REMOVE FROM GROUP " + (data_byte & 0x0F).ToString();
            break;
          }
          case 0x80:
          {
            command = "STORE DTR AS SHORT ADDRESS";
            break;
          }
          case 0x81:
          {
            command = "ENABLE WRITE MEMORY";
            break;
          }
          case 0x82:
          case 0x83:
          case 0x84:
          case 0x85:
          case 0x86:
          case 0x87:
          case 0x88:
          case 0x89:
          case 0x8A:
          case 0x8B:
          case 0x8C:
          case 0x8D:
          case 0x8E:
          case 0x8F:
          {
            command = "RESERVED COMMAND " + data_byte.ToString();
            break;
          }
          case 0x90:
          {
            command = "QUERY STATUS";
            break;
          }
          case 0x91:
          {
            command = "QUERY CONTROL GEAR";
            break;
          }
          case 0x92:
          {
            command = "QUERY LAMP FAILURE";
            break;
          }
          case 0x93:
          {
            command = "QUERY LAMP POWER ON";
            break;
          }
          case 0x94:
          {
            command = "QUERY LIMIT ERROR";
            break;
          }
          case 0x95:
          {
            command = "QUERY RESET STATE";
            break;
          }
          case 0x96:
          {
            command = "QUERY MISSING SHORT ADDRESS";
            break;
          }
          case 0x97:
          {
            command = "QUERY VERSION NUMBER";
            break;
          }
          case 0x98:
          {
            command = "QUERY CONTENT DTR";
            break;
          }
          case 0x99:
          {
            command = "QUERY DEVICE TYPE";
            break;
          }
          case 0x9A:
          {
            command = "QUERY PHYSICAL MINIMUM LEVEL";
            break;
          }
          case 0x9B:
          {
            command = "QUERY POWER FAILURE";
            break;
          }
          case 0x9C:
          {
            command = "QUERY CONTENT DTR1";
            break;
          }
          case 0x9D:
          {
            command = "QUERY CONTENT DTR2";
            break;
          }
          case 0x9E:
          case 0x9F:
          {
            command = "RESERVED COMMAND " + data_byte.ToString();
            break;
          }
          case 0xA0:
          {
            command = "QUERY ACTUAL LEVEL";
            break;
          }
          case 0xA1:
          {
            command = "QUERY MAX LEVEL";
            break;
          }
          case 0xA2:
          {
            command = "QUERY MIN LEVEL";
            break;
          }
          case 0xA3:
          {
            command = "QUERY POWER ON LEVEL";
            break;
          }
          case 0xA4:
          {
            command = "QUERY SYSTEM FAILURE LEVEL";
            break;
          }
          case 0xA5:
          {
            command = "QUERY FADE TIME / FADE RATE";
            break;
          }
          case 0xA6:
          case 0xA7:
          case 0xA8:
          case 0xA9:
          case 0xAA:
          case 0xAB:
          case 0xAC:
          case 0xAD:
          case 0xAE:
          case 0xAF:
          {
            command = "RESERVED COMMAND " + data_byte.ToString();
            break;
          }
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
          {
            command = "QUERY SCENE LEVEL " + (data_byte & 0x0F).ToString();
            break;
          }
          case 0xC0:
          {
            command = "QUERY GROUPS 0-7";
            break;
          }
          case 0xC1:
          {
            command = "QUERY GROUPS 8-15";
            break;
          }
          case 0xC2:
          {
            command = "QUERY RANDOM ADDRESS (H)";
            break;
          }
          case 0xC3:
          {
            command = "QUERY RANDOM ADDRESS (M)";
            break;
          }
          case 0xC4:
          {
            command = "QUERY RANDOM ADDRESS (L)";
            break;
          }
          case 0xC5:
          {
            command = "READ MEMORY LOCATION";
            break;
          }
          case 0xC6:
          case 0xC7:
          case 0xC8:
          case 0xC9:
          case 0xCA:
          case 0xCB:
          case 0xCC:
          case 0xCD:
          case 0xCE:
          case 0xCF:
          case 0xD0:
          case 0xD1:
          case 0xD2:
          case 0xD3:
          case 0xD4:
          case 0xD5:
          case 0xD6:
          case 0xD7:
          case 0xD8:
          case 0xD9:
          case 0xDA:
          case 0xDB:
          case 0xDC:
          case 0xDD:
          case 0xDE:
          case 0xDF:
          {
            command = "RESERVED COMMAND " + data_byte.ToString();
            break;
          }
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
            // 0xE0 to 0xFE depend on the device type, so naming is handed to GetCommandName with
            // the enum value decoded at the start and the caller's device_type.
            command = GetCommandName(command_number, additional_data, device_type);
            break;
          }
          default:
          {
            // Every byte value other than 0xFF is listed above, so default is reached only for
            // 0xFF.
            command = "QUERY EXTENDED VERSION NUMBER";
            break;
          }
        }
      }
      else
      {
        // Selector clear: the data byte is a level, shown in hex and decimal, such as level = 0xFE
        // / 254.
        command = "DIRECT ARC POWER CONTROL ";
        evaluation = GetValue(data_byte);
        command += " (level = "+evaluation+")";
      }
    }

    /// <summary>
    /// Formats a backward frame, the single reply byte in the low eight bits of frame_data; it has
    /// no address, so address is "-" and command gets the hex, decimal and binary rendering.
    /// </summary>
    public static void PrintBackwardFrame(uint frame_data, ref string address, ref string command)
    {
      byte address_byte = Convert.ToByte(frame_data & 0xFF);
      address = "-";
      command = "-";
      string evaluation = GetValueAndValueBinary(address_byte);
      command = evaluation;
    }

    /// <summary>
    /// Interprets a reply byte through the forward frame that asked for it: the high byte of
    /// prev_frame_data classifies the request as PrintForwardFrame does, and its low byte picks the
    /// query. evaluation is cleared first and stays empty for any request whose reply gets no
    /// wording here.
    /// </summary>
    public static void PrintBackwardFrameEvaluation(uint bf_frame_data, uint prev_frame_data, int? device_type, ref string evaluation)
    {
      byte address_byte = Convert.ToByte(bf_frame_data & 0xFF);
      ushort data_and_address = Convert.ToUInt16(prev_frame_data & 0xFFFF);
      // data_byte holds the high byte of the previous forward frame, the byte PrintForwardFrame
      // calls address_byte, and command holds its low byte.
      byte data_byte = Convert.ToByte((data_and_address >> 8) & 0xFF);
      byte command = Convert.ToByte(data_and_address & 0xFF);
      
      evaluation = "";
      // Bit 7 set, not a group and not broadcast: the special-command space for which
      // PrintForwardFrame returns early. Group and broadcast requests fall through to the selector
      // test below, as short addresses do.
      if (((data_byte & 0x80) != 0x00) && ((data_byte & 0xE0) != 0x80) && ((data_byte & 0xFE) != 0xFE))
      {
        if ((data_byte & 0xE1) == 0xA1)
        {
          // The index matches PrintForwardFrame's numbering in the 0xA1 block: 4 is COMPARE, 12
          // VERIFY SHORT ADDRESS and 13 QUERY SHORT ADDRESS, the three given a reading.
          int logical_command = (data_byte >> 1) & 0x0f;
          switch (logical_command)
          {
            case 0:
            {
              break;
            }
            case 1:
            {
              break;
            }
            case 2:
            {
              break;
            }
            case 3:
            {
              break;
            }
            case 4:
            {
              // Any nonzero reply reads as YES because the mask is 0xFF.
              evaluation = "compare = "+GetYesNo(address_byte, 0xFF);
              break;
            }
            case 5:
            {
              break;
            }
            case 6:
            case 7:
            {
              break;
            }
            case 8:
            {
              break;
            }
            case 9:
            {
              break;
            }
            case 10:
            {
              break;
            }
            case 11:
            {
              break;
            }
            case 12:
            {
              evaluation = "verify short address = "+GetYesNo(address_byte, 0xFF);
              break;
            }
            case 13:
            {
              // The reply holds the address in bits 1 to 6, so 0x0B gives short address = 5.
              evaluation = "short address = "+((address_byte >> 1) & 0x3F).ToString();
              break;
            }
            case 14:
            {
              break;
            }
            case 15:
            {
              break;
            }
          }
        }
        else if ((data_byte & 0xE1) == 0xC1)
        {
          int logical_command = (data_byte >> 1) & 0x0f;
          switch (logical_command)
          {
            case 0:
            {
              break;
            }
            case 1:
            {
              break;
            }
            case 2:
            {
              break;
            }
            case 3:
            {
              break;
            }
          }
        }
        else if ((data_byte & 0xF1) == 0xE1)
        {
        }
        else if ((data_byte & 0xF9) == 0xF1)
        {
        }
        else if ((data_byte & 0xFD) == 0xF9)
        {
        }
        else if ((data_byte & 0xFF) == 0xFD)
        {
        }
        else if ((data_byte & 0xE1) == 0xA0)
        {
        }
        else if ((data_byte & 0xE1) == 0xC0)
        {
        }
        else if ((data_byte & 0xF1) == 0xE0)
        {
        }
        else if ((data_byte & 0xF9) == 0xF0)
        {
        }
        else if ((data_byte & 0xFD) == 0xF8)
        {
        }
      }
      else if ((data_byte & 0x01) != 0x00)
      {
        // Standard queries are identified by the low byte of the request; a request with the
        // selector clear, a direct arc power frame, skips this switch and leaves evaluation empty.
        switch (command)
        {
          case 0x00:
          {
            break;
          }
          case 0x01:
          {
            break;
          }
          case 0x02:
          {
            break;
          }
          case 0x03:
          {
            break;
          }
          case 0x04:
          {
            break;
          }
          case 0x05:
          {
            break;
          }
          case 0x06:
          {
            break;
          }
          case 0x07:
          {
            break;
          }
          case 0x08:
          {
            break;
          }
          case 0x09:
          {
            break;
          }
          case 0x0A:
          {
            break;
          }
          case 0x0B:
          {
            break;
          }
          case 0x0C:
          {
            break;
          }
          case 0x0D:
          {
            break;
          }
          case 0x0E:
          {
            break;
          }
          case 0x0F:
          {
            break;
          }
          case 0x10:
          {
            break;
          }
          case 0x11:
          {
            break;
          }
          case 0x12:
          {
            break;
          }
          case 0x13:
          {
            break;
          }
          case 0x14:
          {
            break;
          }
          case 0x15:
          {
            break;
          }
          case 0x16:
          {
            break;
          }
          case 0x17:
          {
            break;
          }
          case 0x18:
          {
            break;
          }
          case 0x19:
          {
            break;
          }
          case 0x1A:
          {
            break;
          }
          case 0x1B:
          {
            break;
          }
          case 0x1C:
          {
            break;
          }
          case 0x1D:
          {
            break;
          }
          case 0x1E:
          {
            break;
          }
          case 0x1F:
          {
            break;
          }
          case 0x20:
          {
            break;
          }
          case 0x21:
          {
            break;
          }
          case 0x22:
          {
            break;
          }
          case 0x23:
          {
            break;
          }
          case 0x24:
          {
            break;
          }
          case 0x25:
          {
            break;
          }
          case 0x26:
          {
            break;
          }
          case 0x27:
          {
            break;
          }
          case 0x28:
          {
            break;
          }
          case 0x29:
          {
            break;
          }
          case 0x2A:
          {
            break;
          }
          case 0x2B:
          {
            break;
          }
          case 0x2C:
          {
            break;
          }
          case 0x2D:
          {
            break;
          }
          case 0x2E:
          {
            break;
          }
          case 0x2F:
          {
            break;
          }
          case 0x30:
          {
            break;
          }
          case 0x31:
          {
            break;
          }
          case 0x32:
          {
            break;
          }
          case 0x33:
          {
            break;
          }
          case 0x34:
          {
            break;
          }
          case 0x35:
          {
            break;
          }
          case 0x36:
          {
            break;
          }
          case 0x37:
          {
            break;
          }
          case 0x38:
          {
            break;
          }
          case 0x39:
          {
            break;
          }
          case 0x3A:
          {
            break;
          }
          case 0x3B:
          {
            break;
          }
          case 0x3C:
          {
            break;
          }
          case 0x3D:
          {
            break;
          }
          case 0x3E:
          {
            break;
          }
          case 0x3F:
          {
            break;
          }
          case 0x40:
          {
            break;
          }
          case 0x41:
          {
            break;
          }
          case 0x42:
          {
            break;
          }
          case 0x43:
          {
            break;
          }
          case 0x44:
          {
            break;
          }
          case 0x45:
          {
            break;
          }
          case 0x46:
          {
            break;
          }
          case 0x47:
          {
            break;
          }
          case 0x48:
          {
            break;
          }
          case 0x49:
          {
            break;
          }
          case 0x4A:
          {
            break;
          }
          case 0x4B:
          {
            break;
          }
          case 0x4C:
          {
            break;
          }
          case 0x4D:
          {
            break;
          }
          case 0x4E:
          {
            break;
          }
          case 0x4F:
          {
            break;
          }
          case 0x50:
          {
            break;
          }
          case 0x51:
          {
            break;
          }
          case 0x52:
          {
            break;
          }
          case 0x53:
          {
            break;
          }
          case 0x54:
          {
            break;
          }
          case 0x55:
          {
            break;
          }
          case 0x56:
          {
            break;
          }
          case 0x57:
          {
            break;
          }
          case 0x58:
          {
            break;
          }
          case 0x59:
          {
            break;
          }
          case 0x5A:
          {
            break;
          }
          case 0x5B:
          {
            break;
          }
          case 0x5C:
          {
            break;
          }
          case 0x5D:
          {
            break;
          }
          case 0x5E:
          {
            break;
          }
          case 0x5F:
          {
            break;
          }
          case 0x60:
          {
            break;
          }
          case 0x61:
          {
            break;
          }
          case 0x62:
          {
            break;
          }
          case 0x63:
          {
            break;
          }
          case 0x64:
          {
            break;
          }
          case 0x65:
          {
            break;
          }
          case 0x66:
          {
            break;
          }
          case 0x67:
          {
            break;
          }
          case 0x68:
          {
            break;
          }
          case 0x69:
          {
            break;
          }
          case 0x6A:
          {
            break;
          }
          case 0x6B:
          {
            break;
          }
          case 0x6C:
          {
            break;
          }
          case 0x6D:
          {
            break;
          }
          case 0x6E:
          {
            break;
          }
          case 0x6F:
          {
            break;
          }
          case 0x70:
          {
            break;
          }
          case 0x71:
          {
            break;
          }
          case 0x72:
          {
            break;
          }
          case 0x73:
          {
            break;
          }
          case 0x74:
          {
            break;
          }
          case 0x75:
          {
            break;
          }
          case 0x76:
          {
            break;
          }
          case 0x77:
          {
            break;
          }
          case 0x78:
          {
            break;
          }
          case 0x79:
          {
            break;
          }
          case 0x7A:
          {
            break;
          }
          case 0x7B:
          {
            break;
          }
          case 0x7C:
          {
            break;
          }
          case 0x7D:
          {
            break;
          }
          case 0x7E:
          {
            break;
          }
          case 0x7F:
          {
            break;
          }
          case 0x80:
          {
            break;
          }
          case 0x81:
          {
            break;
          }
          case 0x82:
          {
            break;
          }
          case 0x83:
          {
            break;
          }
          case 0x84:
          {
            break;
          }
          case 0x85:
          {
            break;
          }
          case 0x86:
          {
            break;
          }
          case 0x87:
          {
            break;
          }
          case 0x88:
          {
            break;
          }
          case 0x89:
          {
            break;
          }
          case 0x8A:
          {
            break;
          }
          case 0x8B:
          {
            break;
          }
          case 0x8C:
          {
            break;
          }
          case 0x8D:
          {
            break;
          }
          case 0x8E:
          {
            break;
          }
          case 0x8F:
          {
            break;
          }
          case 0x90:
          {
            // Each status bit is reported separately. Example: 0x05 sets bits 0 and 2, giving
            // status gear = Failure, lamp failure = NO, lamp power on = YES, and NO for the rest.
            evaluation = "";
            evaluation += "status gear = " + GetFailureOK(address_byte, 0x01) + SPLIT_COUNT;
            evaluation += "lamp failure = " + GetYesNo(address_byte, 0x02) + SPLIT_COUNT;
            evaluation += "lamp power on = " + GetYesNo(address_byte, 0x04) + SPLIT_COUNT;
            evaluation += "limit error = " + GetYesNo(address_byte, 0x08) + SPLIT_COUNT;
            evaluation += "fade running = " + GetYesNo(address_byte, 0x10) + SPLIT_COUNT;
            evaluation += "reset state = " + GetYesNo(address_byte, 0x20) + SPLIT_COUNT;
            evaluation += "missing short address = " + GetYesNo(address_byte, 0x40) + SPLIT_COUNT;
            evaluation += "power failure = " + GetYesNo(address_byte, 0x80);
            break;
          }
          case 0x91:
          {
            evaluation = "control gear = " + GetYesNo(address_byte, 0xFF);
            break;
          }
          case 0x92:
          {
            evaluation = "lamp failure = " + GetYesNo(address_byte, 0xFF);
            break;
          }
          case 0x93:
          {
            evaluation = "lamp power on = " + GetYesNo(address_byte, 0xFF);
            break;
          }
          case 0x94:
          {
            evaluation = "limit error = " + GetYesNo(address_byte, 0xFF);
            break;
          }
          case 0x95:
          {
            evaluation = "reset state = " + GetYesNo(address_byte, 0xFF);
            break;
          }
          case 0x96:
          {
            evaluation = "missing short address = " + GetYesNo(address_byte, 0xFF);
            break;
          }
          case 0x97:
          {
            evaluation = "version = " + address_byte.ToString();
            break;
          }
          case 0x98:
          {
            evaluation = "DTR value = " + address_byte.ToString();
            break;
          }
          case 0x99:
          {
            // 0xFF is worded as multiple device types rather than given as a number.
            if (address_byte == 0xFF)
            {
              evaluation = "device type = multiple";
            }
            else
            {
              evaluation = "device type = " + address_byte.ToString();
            }
            break;
          }
          case 0x9A:
          {
            evaluation = "physical minimum level = " + address_byte.ToString();
            break;
          }
          case 0x9B:
          {
            evaluation = "power failure = " + GetYesNo(address_byte, 0xFF);
            break;
          }
          case 0x9C:
          {
            evaluation = "DTR1 value = " + address_byte.ToString();
            break;
          }
          case 0x9D:
          {
            evaluation = "DTR2 value = " + address_byte.ToString();
            break;
          }
          case 0x9E:
          {
            break;
          }
          case 0x9F:
          {
            break;
          }
          case 0xA0:
          {
            // 0xFF is reported as an unknown actual level; any other byte is the level itself.
            if (address_byte == 0xFF)
            {
              evaluation = "actual level = unknown";
            }
            else
            {
              evaluation = "actual level = " + address_byte.ToString();
            }
            break;
          }
          case 0xA1:
          {
            evaluation = "maximum level = " + address_byte.ToString();
            break;
          }
          case 0xA2:
          {
            evaluation = "minimum level = " + address_byte.ToString();
            break;
          }
          case 0xA3:
          {
            evaluation = "power on level = " + address_byte.ToString();
            break;
          }
          case 0xA4:
          {
            evaluation = "system failure level = " + address_byte.ToString();
            break;
          }
          case 0xA5:
          {
            // Both halves come from one byte: 0x27 gives fade time = 1.0 s, fade rate = 44.7
            // steps/s.
            evaluation = "fade time = "+GetFadeTime(address_byte) + SPLIT_COUNT;
            evaluation += "fade rate = "+GetFadeRate(address_byte);
            break;
          }
          case 0xA6:
          {
            break;
          }
          case 0xA7:
          {
            break;
          }
          case 0xA8:
          {
            break;
          }
          case 0xA9:
          {
            break;
          }
          case 0xAA:
          {
            break;
          }
          case 0xAB:
          {
            break;
          }
          case 0xAC:
          {
            break;
          }
          case 0xAD:
          {
            break;
          }
          case 0xAE:
          {
            break;
          }
          case 0xAF:
          {
            break;
          }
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
          {
            // The scene index is the offset from 0xB0, so a request byte of 0xB4 labels the reply
            // scene level 4.
            int scene_num = command - 0xB0;
            evaluation = "scene level "+scene_num.ToString()+" = " + address_byte.ToString();
            break;
          }
          case 0xC0:
          {
            evaluation = "";
            // Bit n of the reply stands for group n; the 0xC1 case does the same for groups 8 to
            // 15.
            evaluation += "group 0 = " + GetYesNo(address_byte, 0x01) + SPLIT_COUNT;
            evaluation += "group 1 = " + GetYesNo(address_byte, 0x02) + SPLIT_COUNT;
            evaluation += "group 2 = " + GetYesNo(address_byte, 0x04) + SPLIT_COUNT;
            evaluation += "group 3 = " + GetYesNo(address_byte, 0x08) + SPLIT_COUNT;
            evaluation += "group 4 = " + GetYesNo(address_byte, 0x10) + SPLIT_COUNT;
            evaluation += "group 5 = " + GetYesNo(address_byte, 0x20) + SPLIT_COUNT;
            evaluation += "group 6 = " + GetYesNo(address_byte, 0x40) + SPLIT_COUNT;
            evaluation += "group 7 = " + GetYesNo(address_byte, 0x80);
            break;
          }
          case 0xC1:
          {
            evaluation = "";
            evaluation += "group 8 = " + GetYesNo(address_byte, 0x01) + SPLIT_COUNT;
            evaluation += "group 9 = " + GetYesNo(address_byte, 0x02) + SPLIT_COUNT;
            evaluation += "group 10 = " + GetYesNo(address_byte, 0x04) + SPLIT_COUNT;
            evaluation += "group 11 = " + GetYesNo(address_byte, 0x08) + SPLIT_COUNT;
            evaluation += "group 12 = " + GetYesNo(address_byte, 0x10) + SPLIT_COUNT;
            evaluation += "group 13 = " + GetYesNo(address_byte, 0x20) + SPLIT_COUNT;
            evaluation += "group 14 = " + GetYesNo(address_byte, 0x40) + SPLIT_COUNT;
            evaluation += "group 15 = " + GetYesNo(address_byte, 0x80);
            break;
          }
          case 0xC2:
          {
            evaluation = "random address (H) = " + address_byte.ToString();
            break;
          }
          case 0xC3:
          {
            evaluation = "random address (M) = " + address_byte.ToString();
            break;
          }
          case 0xC4:
          {
            evaluation = "random address (L) = " + address_byte.ToString();
            break;
          }
          case 0xC5:
          {
            evaluation = "memory value = " + address_byte.ToString();
            break;
          }
          case 0xC6:
          case 0xC7:
          case 0xC8:
          case 0xC9:
          case 0xCA:
          case 0xCB:
          case 0xCC:
          case 0xCD:
          case 0xCE:
          case 0xCF:
          case 0xD0:
          case 0xD1:
          case 0xD2:
          case 0xD3:
          case 0xD4:
          case 0xD5:
          case 0xD6:
          case 0xD7:
          case 0xD8:
          case 0xD9:
          case 0xDA:
          case 0xDB:
          case 0xDC:
          case 0xDD:
          case 0xDE:
          case 0xDF:
          {
            break;
          }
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
            break;
          }
          default:
          {
            // Only 0xFF reaches default, since every other value is listed.
            evaluation = "extended version number = " + address_byte.ToString();
            break;
          }
        }
      }
    }
    #endregion
    
    #region Conversion-Methods

    /// <summary>
    /// Decodes a forward frame into a command, an address type with its index, and the data byte
    /// when the command carries one. Unknown numbers become eDaliCommand.UNKNOWN through the
    /// GetEnum fallback. Special commands return early with address_type left as BROADCAST and
    /// address_info null.
    /// </summary>
    public static void GetForwardFrameInfo(uint frame_data, ref eDaliCommand command, ref byte? data, ref eAddressType address_type, ref byte? address_info)
    {
      ushort frame_data16 = Convert.ToUInt16(frame_data & 0xFFFF);
      byte address_byte = Convert.ToByte((frame_data16 >> 8) & 0xFF);
      byte data_byte = Convert.ToByte(frame_data16 & 0xFF);

      // Defaults are set before decoding so that every exit path leaves defined outputs.
      address_type = eAddressType.BROADCAST;
      address_info = null;
      data = null;
      command = eDaliCommand.RESERVED_COMMAND;
      // Same order as PrintForwardFrame: group, then special commands; 0xFE and 0xFF skip both
      // inner branches and fall through with address_type still BROADCAST.
      if ((address_byte & 0x80) != 0x00)
      {
        // Group bytes 0x80 to 0x9F store the index from bits 1 to 4 in address_info.
        if ((address_byte & 0xE0) == 0x80)
        {
          address_type = eAddressType.GROUP_ADDRESS;
          address_info = (byte)((address_byte >> 1) & 0x3F);
        }
        else if ((address_byte & 0xFE) != 0xFE)
        {
          if ((address_byte & 0xE1) == 0xA1)
          {
            // Address byte 0xA1 + 2n decodes to number 0x100 + n, the inverse of the encoding in
            // GetForwardFrame.
            int command_number = (((address_byte >> 1) & 0x0F) + 0x100);
            command = cEnum.GetEnum<eDaliCommand>(command_number, eDaliCommand.UNKNOWN);
          }
          else if ((address_byte & 0xE1) == 0xC1)
          {
            int command_number = (((address_byte >> 1) & 0x0F) + 0x110);
            command = cEnum.GetEnum<eDaliCommand>(command_number, eDaliCommand.UNKNOWN);
          }
          else
          {
            // Every other special-range byte, which PrintForwardFrame labels reserved, becomes
            // RESERVED_COMMAND.
            command = eDaliCommand.RESERVED_COMMAND;
          }
          // Only commands listed in HasAdditionalData keep the low byte as data; the others leave
          // data null.
          if (HasAdditionalData(command))
          {
            data = data_byte;
          }
          // Returning here keeps the selector test below from overwriting the special command.
          return;
        }
      }
      else
      {
        address_type = eAddressType.SHORT_ADDRESS;
        address_info = (byte)((address_byte >> 1) & 0x3F);
      }
      // Selector set: the data byte is the command number, so 0x90 becomes the member with value
      // 0x90, or UNKNOWN if none has it. Selector clear means direct arc power with the byte as
      // level.
      if ((address_byte & 0x01) != 0x00)
      {
        int command_number = (int)data_byte;
        command = cEnum.GetEnum<eDaliCommand>(command_number, eDaliCommand.UNKNOWN);
      }
      else
      {
        command = eDaliCommand.DIRECT_ARC_POWER_CONTROL;
      }
      // HasAdditionalData is true for direct arc power, so the level ends up in data.
      if (HasAdditionalData(command))
      {
        data = data_byte;
      }
    }

    /// <summary>
    /// Overload for callers that need only command and data; the address results are discarded.
    /// </summary>
    public static void GetForwardFrameInfo(uint frame_data, ref eDaliCommand command, ref byte? data)
    {
      eAddressType address_type = eAddressType.BROADCAST;
      byte? address_info = null;
      GetForwardFrameInfo(frame_data, ref command, ref data, ref address_type, ref address_info);
    }

    /// <summary>
    /// Tells whether a command is one to transmit twice: numbers 0x20 to 0x8F, INITIALISE,
    /// RANDOMISE, and, when device_type is known, device-specific ranges of application extended
    /// commands. A null or unlisted device_type returns false for the extended range.
    /// </summary>
    public static bool HasToSendTwice(eDaliCommand command, int? device_type)
    {
      // The range is inclusive and also takes in numbers PrintForwardFrame labels reserved, such
      // as 0x22 to 0x29.
      if (((ushort)command >= 0x20) && ((ushort)command <= 0x8F))
      {
        return true;
      }
      if (command == eDaliCommand.INITIALISE)
      {
        return true;
      }
      if (command == eDaliCommand.RANDOMISE)
      {
        return true;
      }
      if (IsApplicationExtendedCommand(command))
      {
        int command_number = (int)command;
        if (device_type != null)
        {
          // Ranges compare the full command number and are inclusive. Example: device type 3 with
          // 0xE1 returns true, with 0xE3 false.
          switch (device_type)
          {
            case 0:
            {
              return false;
            }
            case 1:
            {
              if (((command_number >= 0xE0) && (command_number <= 0xF0)) || (command_number == 0xFE))
              {
                return true;
              }
              return false;
            }
            case 2:
            {
              if ((command_number == 0xE0) || (command_number == 0xF0))
              {
                return true;
              }
              return false;
            }
            case 3:
            {
              if ((command_number >= 0xE0) && (command_number <= 0xE2))
              {
                return true;
              }
              return false;
            }
            case 4:
            {
              if ((command_number >= 0xE0) && (command_number <= 0xE1))
              {
                return true;
              }
              return false;
            }
            case 5:
            {
              if ((command_number >= 0xE0) && (command_number <= 0xE6))
              {
                return true;
              }
              return false;
            }
            case 6:
            {
              if ((command_number >= 0xE0) && (command_number <= 0xE4))
              {
                return true;
              }
              return false;
            }
            case 7:
            {
              if ((command_number >= 0xE0) && (command_number <= 0xEf))
              {
                return true;
              }
              return false;
            }
            case 8:
            {
              // Device type 8 uses 0xEF to 0xF6, the one range here that does not start at 0xE0.
              if ((command_number >= 0xEF) && (command_number <= 0xF6))
              {
                return true;
              }
              return false;
            }
            default:
            {
              return false;
            }
          }
        }
        return false;
      }
      return false;
    }

    /// <summary>
    /// True only for commands above 0xFF other than direct arc power, the special commands whose
    /// address byte is fixed by the command itself; GetForwardFrame then ignores the caller's
    /// address.
    /// </summary>
    public static bool HasFixedAddress(eDaliCommand command)
    {
      if (command == eDaliCommand.DIRECT_ARC_POWER_CONTROL)
      {
        return false;
      }
      else if ((ushort)command <= 0xFF)
      {
        return false;
      }
      return true;
    }

    /// <summary>
    /// Lists the commands whose frame carries a data byte beyond the command: the special commands
    /// with a parameter, plus direct arc power whose level is the data. GetForwardFrame requires
    /// data for these, and GetForwardFrameInfo fills data only for them.
    /// </summary>
    public static bool HasAdditionalData(eDaliCommand command)
    {
      switch (command)
      {
        case eDaliCommand.DTR:
        case eDaliCommand.INITIALISE:
        case eDaliCommand.SEARCH_ADDRESS_H:
        case eDaliCommand.SEARCH_ADDRESS_M:
        case eDaliCommand.SEARCH_ADDRESS_L:
        case eDaliCommand.PROGRAM_SHORT_ADDRESS:
        case eDaliCommand.VERIFY_SHORT_ADDRESS:
        case eDaliCommand.ENABLE_DEVICE_TYPE:
        case eDaliCommand.DTR1:
        case eDaliCommand.DTR2:
        case eDaliCommand.WRITE_MEMORY_LOCATION:
        {
          return true;
        }
        case eDaliCommand.DIRECT_ARC_POWER_CONTROL:
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Decodes the frame first; special commands decode to numbers from 0x100 up, so they never
    /// qualify.
    /// </summary>
    public static bool IsApplicationExtendedCommand(uint frame_data)
    {
      eDaliCommand command = eDaliCommand.RESERVED_COMMAND;
      byte? data = null;
      GetForwardFrameInfo(frame_data, ref command, ref data);
      return IsApplicationExtendedCommand(command);
    }

    /// <summary>
    /// Compares the enum's ushort value against 0xE0 to 0xFF inclusive.
    /// </summary>
    public static bool IsApplicationExtendedCommand(eDaliCommand command)
    {
      if (((ushort)command >= 0xE0) && ((ushort)command <= 0xFF))
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Decodes the frame and reports whether it is ENABLE DEVICE TYPE, writing the device type to
    /// the ref argument.
    /// </summary>
    public static bool IsEnableDeviceType(uint frame_data, ref int? device_type)
    {
      eDaliCommand command = eDaliCommand.RESERVED_COMMAND;
      byte? data = null;
      GetForwardFrameInfo(frame_data, ref command, ref data);
      return IsEnableDeviceType(command, data, ref device_type);
    }

    public static bool IsEnableDeviceType(eDaliCommand command, byte? data, ref int? device_type)
    {
      if (command == eDaliCommand.ENABLE_DEVICE_TYPE)
      {
        // device_type takes the data byte, which is null if none was given; any other command sets
        // it to null, so the caller's earlier value is overwritten either way.
        device_type = data;
        return true;
      }
      device_type = null;
      return false;
    }

    /// <summary>
    /// Decodes the frame and asks whether the command is one whose reply carries a data value.
    /// </summary>
    public static bool IsDataQueryCommand(uint frame_data, int? device_type)
    {
      eDaliCommand command = eDaliCommand.RESERVED_COMMAND;
      byte? data = null;
      GetForwardFrameInfo(frame_data, ref command, ref data);
      return IsDataQueryCommand(command, data, device_type);
    }

    /// <summary>
    /// Standard commands qualify only if listed below, whatever device_type is. Application
    /// extended commands qualify only for device types 0 and 1 and only for the queries tested
    /// there; a null device_type returns false for them.
    /// </summary>
    public static bool IsDataQueryCommand(eDaliCommand command, byte? data, int? device_type)
    {
      if (!IsApplicationExtendedCommand(command))
      {
        switch (command)
        {
          case eDaliCommand.QUERY_STATUS:
          case eDaliCommand.QUERY_LAMP_FAILURE:
          case eDaliCommand.QUERY_LIMIT_ERROR:
          case eDaliCommand.QUERY_VERSION_NUMBER:
          case eDaliCommand.QUERY_CONTENT_DTR:
          case eDaliCommand.QUERY_DEVICE_TYPE:
          case eDaliCommand.QUERY_PHYSICAL_MINIMUM_LEVEL:
          case eDaliCommand.QUERY_POWER_FAILURE:
          case eDaliCommand.QUERY_CONTENT_DTR1:
          case eDaliCommand.QUERY_CONTENT_DTR2:
          case eDaliCommand.QUERY_ACTUAL_LEVEL:
          case eDaliCommand.QUERY_MAX_LEVEL:
          case eDaliCommand.QUERY_MIN_LEVEL:
          case eDaliCommand.QUERY_POWER_ON_LEVEL:
          case eDaliCommand.QUERY_SYSTEM_FAILURE_LEVEL:
          case eDaliCommand.QUERY_FADE_TIME_FADE_RATE:
          case eDaliCommand.QUERY_SCENE_LEVEL_0:
          case eDaliCommand.QUERY_SCENE_LEVEL_1:
          case eDaliCommand.QUERY_SCENE_LEVEL_2:
          case eDaliCommand.QUERY_SCENE_LEVEL_3:
          case eDaliCommand.QUERY_SCENE_LEVEL_4:
          case eDaliCommand.QUERY_SCENE_LEVEL_5:
          case eDaliCommand.QUERY_SCENE_LEVEL_6:
          case eDaliCommand.QUERY_SCENE_LEVEL_7:
          case eDaliCommand.QUERY_SCENE_LEVEL_8:
          case eDaliCommand.QUERY_SCENE_LEVEL_9:
          case eDaliCommand.QUERY_SCENE_LEVEL_10:
          case eDaliCommand.QUERY_SCENE_LEVEL_11:
          case eDaliCommand.QUERY_SCENE_LEVEL_12:
          case eDaliCommand.QUERY_SCENE_LEVEL_13:
          case eDaliCommand.QUERY_SCENE_LEVEL_14:
          case eDaliCommand.QUERY_SCENE_LEVEL_15:
          case eDaliCommand.QUERY_GROUPS_0_7:
          case eDaliCommand.QUERY_GROUPS_8_15:
          case eDaliCommand.QUERY_RANDOM_ADDRESS_H:
          case eDaliCommand.QUERY_RANDOM_ADDRESS_M:
          case eDaliCommand.QUERY_RANDOM_ADDRESS_L:
          {
            return true;
          }
        }
      }
      else if (device_type != null)
      {
        switch ((int)device_type)
        {
          case 0:
          {
            // The offset from 0xE0 selects the member; offsets with no member map to UNKNOWN and
            // give false.
            if (cEnum.GetEnum<eDaliCommand_201>((ushort)command - 0xE0, eDaliCommand_201.UNKNOWN) == eDaliCommand_201.QUERY_EXTENDED_VERSION_NUMBER)
            {
              return true;
            }
            break;
          }
          case 1:
          {
            eDaliCommand_202 cmd = cEnum.GetEnum<eDaliCommand_202>((ushort)command - 0xE0, eDaliCommand_202.UNKNOWN);
            // Members valued 0x11 to 0x1D count as queries, as does QUERY_EXTENDED_VERSION_NUMBER;
            // && binds before ||.
            if (((byte)cmd >= 0x11) && ((byte)cmd <= 0x1D) || (cmd == eDaliCommand_202.QUERY_EXTENDED_VERSION_NUMBER))
            {
              return true;
            }
            break;
          }
          default:
            break;
        }
      }
      return false;
    }

    /// <summary>
    /// Builds the address byte without the selector bit, which callers set afterwards. A null
    /// address_info forces broadcast whatever address_type says. Indices out of range are clamped
    /// rather than rejected: groups to 15, short addresses to 63.
    /// </summary>
    public static byte GetDaliAddress(eAddressType address_type, byte? address_info)
    {
      byte address = 0x00;
      if (address_info == null)
      {
        address_type = eAddressType.BROADCAST;
      }
      switch (address_type)
      {
        case eAddressType.BROADCAST:
        {
          address |= 0xFE;
          break;
        }
        case eAddressType.GROUP_ADDRESS:
        {
          // The clamp keeps the shifted index in bits 1 to 4, so the byte stays within 0x80 to
          // 0x9E.
          if (address_info > 15)
          {
            address_info = 15;
          }
          address |= 0x80;
          // Example: group 3 gives 0x80 | 0x06 = 0x86.
          address |= (byte)((int)(address_info << 1));
          break;
        }
        case eAddressType.SHORT_ADDRESS:
        {
          if (address_info > 63)
          {
            address_info = 63;
          }
          // Example: short address 5 gives 0x0A; bit 7 stays clear because 63 << 1 is 0x7E.
          address |= (byte)((int)(address_info << 1));
          break;
        }
      }
      return address;
    }
    
    /// <summary>
    /// Resolves placeholder commands through GetCommandNumber and maps the number back to an enum
    /// member, UNKNOWN when no member has it; valid tells whether the input could be resolved.
    /// </summary>
    public static eDaliCommand ValidateCommand(eDaliCommand dali_command, byte? additional_data, ref bool valid)
    {
      return cEnum.GetEnum<eDaliCommand>((int)GetCommandNumber(dali_command, additional_data, ref valid), eDaliCommand.UNKNOWN);
    }

    /// <summary>
    /// Placeholders such as GO_TO_SCENE_X need additional_data to become a concrete number; without
    /// it, or for RESERVED_COMMAND, valid is false and the raw value comes back. Every other member
    /// is valid as it is.
    /// </summary>
    private static ushort GetCommandNumber(eDaliCommand dali_command, byte? additional_data, ref bool valid)
    {
      switch (dali_command)
      {
        case eDaliCommand.GO_TO_SCENE_X:
        case eDaliCommand.STORE_DTR_AS_SCENE_X:
        case eDaliCommand.REMOVE_FROM_SCENE_X:
        case eDaliCommand.ADD_TO_GROUP_X:
        case eDaliCommand.REMOVE_FROM_GROUP_X:
        case eDaliCommand.QUERY_SCENE_LEVEL_X:
        case eDaliCommand.PART_2XX_COMMANDS:
        {
          if (additional_data != null)
          {
            valid = true;
            // The result is the placeholder's value minus 0x8000 plus the data byte, cast to 16
            // bits.
            return (ushort)((ushort)dali_command - 0x8000 + (int)additional_data);
          }
          else
          {
            valid = false;
            return (ushort)dali_command;
          }
        }
        case eDaliCommand.RESERVED_COMMAND:
        {
          valid = false;
          return (ushort)dali_command;
        }
        default:
        {
          valid = true;
          return (ushort)dali_command;
        }
      }
    }

    /// <summary>
    /// Maps a raw number to the enum only when a member has that value; otherwise valid is false
    /// and RESERVED_COMMAND is returned.
    /// </summary>
    public static eDaliCommand GetCommand(ushort command_number, ref bool valid)
    {
      if (cEnum.IsFromEnum<eDaliCommand>((int)command_number))
      {
        valid = true;
        return cEnum.GetEnum<eDaliCommand>((int)command_number);
      }
      else
      {
        valid = false;
        return eDaliCommand.RESERVED_COMMAND;
      }
    }

    /// <summary>
    /// Clamps a signed value to [minimum, maximum]; with 1 to 254, -5 gives 1 and 300 gives 254.
    /// </summary>
    private static byte Truncated(short dali_command_value, byte minimum, byte maximum)
    {
      if (dali_command_value < minimum)
      {
        return minimum;
      }
      if (dali_command_value > maximum)
      {
        return maximum;
      }
      // Reached only for in-range values, so the masked byte equals the input.
      return Convert.ToByte(dali_command_value & 0xFF);
    }

    /// <summary>
    /// Clamps user data to the range allowed for the command using the DALI_ constants; commands
    /// not listed accept 0 to 255. Max and min level both use 1 to 254.
    /// </summary>
    public static byte ValidateDaliCommandData(eDaliCommand dali_command_number, short dali_command_data)
    {
      switch (dali_command_number)
      {
        case eDaliCommand.STORE_DTR_AS_MAX_LEVEL:
        {
          return Truncated(dali_command_data, DALI_MIN_LEVEL, DALI_MAX_LEVEL);
        }
        case eDaliCommand.STORE_DTR_AS_MIN_LEVEL:
        {
          return Truncated(dali_command_data, DALI_MIN_LEVEL, DALI_MAX_LEVEL);
        }
        case eDaliCommand.STORE_DTR_AS_SYSTEM_FAILURE_LEVEL:
        {
          return Truncated(dali_command_data, DALI_MIN_SYSTEM_FAILURE_LEVEL, DALI_MAX_SYSTEM_FAILURE_LEVEL);
        }
        case eDaliCommand.STORE_DTR_AS_POWER_ON_LEVEL:
        {
          return Truncated(dali_command_data, DALI_MIN_POWER_ON_LEVEL, DALI_MAX_POWER_ON_LEVEL);
        }
        // Short address data is put in the form address in bits 1 to 6 with bit 0 set. Negative
        // input gives 0x01, 255 and up gives 0xFF, and 128 to 254 clamp to 0x7F.
        case eDaliCommand.STORE_DTR_AS_SHORT_ADDRESS:
        {
          if (dali_command_data < 0)
          {
            return 0x01;
          }
          if (dali_command_data >= 0xFF)
          {
            return 0xFF;
          }
          if ((dali_command_data >> 1) > 63)
          {
            return 0x7F;
          }
          // Example: 10 gives 0x01 + (5 << 1) = 11, and 11 gives 11 as well.
          return (byte)(0x01 + ((dali_command_data >> 1) << 1));
        }
        case eDaliCommand.STORE_DTR_AS_FADE_TIME:
        {
          return Truncated(dali_command_data, DALI_MIN_FADE_TIME, DALI_MAX_FADE_TIME);
        }
        case eDaliCommand.STORE_DTR_AS_FADE_RATE:
        {
          return Truncated(dali_command_data, DALI_MIN_FADE_RATE, DALI_MAX_FADE_RATE);
        }
        case eDaliCommand.ENABLE_DEVICE_TYPE:
        {
          return Truncated(dali_command_data, DALI_MIN_DEVICE_TYPE, DALI_MAX_DEVICE_TYPE);
        }
        case eDaliCommand.STORE_DTR_AS_SCENE_0:
        case eDaliCommand.STORE_DTR_AS_SCENE_1:
        case eDaliCommand.STORE_DTR_AS_SCENE_2:
        case eDaliCommand.STORE_DTR_AS_SCENE_3:
        case eDaliCommand.STORE_DTR_AS_SCENE_4:
        case eDaliCommand.STORE_DTR_AS_SCENE_5:
        case eDaliCommand.STORE_DTR_AS_SCENE_6:
        case eDaliCommand.STORE_DTR_AS_SCENE_7:
        case eDaliCommand.STORE_DTR_AS_SCENE_8:
        case eDaliCommand.STORE_DTR_AS_SCENE_9:
        case eDaliCommand.STORE_DTR_AS_SCENE_10:
        case eDaliCommand.STORE_DTR_AS_SCENE_11:
        case eDaliCommand.STORE_DTR_AS_SCENE_12:
        case eDaliCommand.STORE_DTR_AS_SCENE_13:
        case eDaliCommand.STORE_DTR_AS_SCENE_14:
        case eDaliCommand.STORE_DTR_AS_SCENE_15:
        case eDaliCommand.DTR:
        case eDaliCommand.INITIALISE:
        case eDaliCommand.SEARCH_ADDRESS_H:
        case eDaliCommand.SEARCH_ADDRESS_M:
        case eDaliCommand.SEARCH_ADDRESS_L:
        case eDaliCommand.PROGRAM_SHORT_ADDRESS:
        case eDaliCommand.VERIFY_SHORT_ADDRESS:
        case eDaliCommand.DTR1:
        case eDaliCommand.DTR2:
        {
          // These data commands take any byte, so the clamp spans 0 to 255 as in the default.
          return Truncated(dali_command_data, 0x00, 0xff);
        }
        default:
        {
          return Truncated(dali_command_data, 0x00, 0xFF);
        }
      }
    }

    /// <summary>
    /// Parses text input and returns it clamped for the command; when parsing fails, actual_value
    /// is returned as text instead.
    /// </summary>
    public static string ValidateDaliCommandString(eDaliCommand dali_command_number, byte actual_value, string value)
    {
      short dali_command_data; // ensure that huge value doesn´t overflow
      try
      {
        // Convert.ToInt16 throws on an empty string, non-numeric text or a value beyond the short
        // range, each of which sends control to the catch; a null string gives 0.
        dali_command_data = Convert.ToInt16(value);
        actual_value = ValidateDaliCommandData(dali_command_number, dali_command_data);
        dali_command_data = actual_value;
      }
      catch
      {
        // The fallback keeps the previous value, so an invalid entry leaves the caller's value as
        // it was.
        dali_command_data = actual_value;
      }
      return dali_command_data.ToString(); // should work even if value is left empty
    }

    #endregion

    #region Methods

    /// <summary>
    /// Encodes a command as a 16-bit forward frame in forward_frame and reports success. It fails
    /// without touching forward_frame when required data or a non-broadcast address index is
    /// missing. Standard commands put the address byte high with the selector set and the command
    /// number low; direct arc power clears the selector and puts the level low; special commands
    /// take the high byte from the command number.
    /// </summary>
    public static bool GetForwardFrame(eDaliCommand dali_command, byte? data, eAddressType? address_type, byte? address_info, ref ushort forward_frame)
    {
      byte data_byte = 0x00;
      // Only commands from HasAdditionalData demand data; for the others any data argument is
      // ignored.
      if (HasAdditionalData(dali_command))
      {
        if (data == null)
        {
          return false;
        }
        else
        {
          data_byte = (byte)data;
        }
      }
      // A null address_type means broadcast.
      if (address_type == null)
      {
        address_type = eAddressType.BROADCAST;
      }
      byte address = 0x00;
      // Special commands skip address handling, so address_type and address_info play no part for
      // them.
      if (!HasFixedAddress(dali_command))
      {
        if ((address_type != eAddressType.BROADCAST) && (address_info == null))
        {
          return false;
        }
        // Broadcast needs no index; 0 is filled in so the cast to byte below does not meet a null.
        if (address_type == eAddressType.BROADCAST)
        {
          address_info = 0;
        }
        address = GetDaliAddress((eAddressType)address_type, (byte)address_info);
      }
      // Cleared only after the address checks, so those failures leave the caller's value
      // untouched.
      forward_frame = 0x0000;
      if (dali_command == eDaliCommand.DIRECT_ARC_POWER_CONTROL)
      {
        // Example: short address 5 with level 128 gives 0x0A00, the selector cleared, then 0x0A80.
        forward_frame |= (ushort)(address << 8);
        forward_frame = SetSelectorBit(forward_frame, false);
        forward_frame |= data_byte;
        return true;
      }
      else if ((ushort)dali_command <= 0xFF)
      {
        forward_frame |= (ushort)(address << 8);
        forward_frame = SetSelectorBit(forward_frame, true);
        // Example: short address 5 with command number 0x90 gives 0x0A00, then 0x0B00 with the
        // selector set, then 0x0B90.
        forward_frame |= (ushort)dali_command;
        return true;
      }
      switch (dali_command)
      {
        /* no additional data */
        case eDaliCommand.TERMINATE:
        case eDaliCommand.RANDOMISE:
        case eDaliCommand.COMPARE:
        case eDaliCommand.WITHDRAW:
        case eDaliCommand.QUERY_SHORT_ADDRESS:
        case eDaliCommand.PHYSICAL_SELECTION:
        {
          // Address byte 0xA1 + 2n for number 0x100 + n, so 0x103 gives 0xA7 and the low byte
          // stays 0.
          forward_frame |= (ushort)((0xA1 + 2 * ((ushort)dali_command - 0x100)) << 8);
          return true;
        }
        /* one byte extra data */
        case eDaliCommand.DTR:
        case eDaliCommand.INITIALISE:
        case eDaliCommand.SEARCH_ADDRESS_H:
        case eDaliCommand.SEARCH_ADDRESS_M:
        case eDaliCommand.SEARCH_ADDRESS_L:
        case eDaliCommand.PROGRAM_SHORT_ADDRESS:
        case eDaliCommand.VERIFY_SHORT_ADDRESS:
        case eDaliCommand.ENABLE_DEVICE_TYPE:
        case eDaliCommand.DTR1:
        case eDaliCommand.DTR2:
        case eDaliCommand.WRITE_MEMORY_LOCATION:
        {
          // Same encoding with the data byte low: 0x101 with data 0x2A gives 0xA32A. Numbers from
          // 0x110 land in the 0xC1 block because 0xA1 + 0x20 is 0xC1.
          forward_frame |= (ushort)((0xA1 + 2 * ((ushort)dali_command - 0x100)) << 8);
          forward_frame |= data_byte;
          return true;
        }
        default:
        {
          // Special commands not listed cannot be encoded; forward_frame has already been zeroed
          // at this point.
          return false;
        }
      }
    }

    /// <summary>
    /// Builds a frame from a raw number. Numbers that exist in eDaliCommand go through
    /// GetForwardFrame; other numbers are encoded directly so reserved codes can still be produced.
    /// In that direct path the data byte written is always 0x00.
    /// </summary>
    public static bool GetForwardFrameFromCommandNumber(ushort command_number, byte? data, eAddressType? address_type, byte? address_info, ref ushort forward_frame)
    {
      bool valid = false;
      eDaliCommand dali_command = GetCommand(command_number, ref valid);
      if (valid)
      {
        return GetForwardFrame(dali_command, data, address_type, address_info, ref forward_frame);
      }
      else
      {
        byte data_byte = 0x00;
        if (address_type == null)
        {
          address_type = eAddressType.BROADCAST;
        }
        byte address = 0x00;
        // The address check applies to every number here, including special numbers whose frame
        // does not use the computed address.
        if ((address_type != eAddressType.BROADCAST) && (address_info == null))
        {
          return false;
        }
        if (address_type == eAddressType.BROADCAST)
        {
          address_info = 0;
        }
        address = GetDaliAddress((eAddressType)address_type, (byte)address_info);
        forward_frame = 0x0000;
        // 0xFFFF is encoded like direct arc power: selector cleared and a level of 0.
        if (command_number == 0xFFFF)
        {
          forward_frame |= (ushort)(address << 8);
          forward_frame = SetSelectorBit(forward_frame, false);
          forward_frame |= data_byte;
          return true;
        }
        else if (command_number <= 0xFF)
        {
          forward_frame |= (ushort)(address << 8);
          forward_frame = SetSelectorBit(forward_frame, true);
          forward_frame |= command_number;
          return true;
        }
        // Only the listed special numbers are encoded, with the same 0xA1 + 2n rule as
        // GetForwardFrame; others return false after forward_frame was zeroed.
        switch (command_number)
        {
          /* no additional data */
          case 0x100:
          case 0x103:
          case 0x104:
          case 0x105:
          case 0x10D:
          case 0x10E:
          {
            forward_frame |= (ushort)((0xA1 + 2 * (command_number - 0x100)) << 8);
            return true;
          }
          /* one byte extra data */
          case 0x101:
          case 0x102:
          case 0x108:
          case 0x109:
          case 0x10A:
          case 0x10B:
          case 0x10C:
          case 0x110:
          case 0x111:
          case 0x112:
          case 0x113:
          {
            forward_frame |= (ushort)((0xA1 + 2 * (command_number - 0x100)) << 8);
            forward_frame |= data_byte;
            return true;
          }
          default:
          {
            return false;
          }
        }
      }
    }

    /// <summary>
    /// Bit 8 of the frame is bit 0 of the address byte, the selector: set marks the low byte as a
    /// command, clear marks it as a level.
    /// </summary>
    private static ushort SetSelectorBit(ushort forward_frame, bool selector)
    {
      if (selector)
      {
        return (ushort)(forward_frame | 0x0100);
      }
      // 0xFEFF clears only bit 8 and keeps every other bit.
      return (ushort)(forward_frame & 0xFEFF);
    }

    #endregion
  }

}
