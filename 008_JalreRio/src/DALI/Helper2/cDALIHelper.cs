/*
 * Turns command, answer and frame data into readable strings and forwards per-version work to
 * version-specific helpers. Methods that take a command ask it which type version it is (2 to 7),
 * cast it to the matching element class and hand it to that version's helper or to one of six
 * shared static exception handlers; any other version gets a neutral result such as 0, false, null
 * or an empty string. The value formatters combine hex, decimal and binary renderings joined by
 * SPLIT. GetSendCommandString may run PreProcessCommand first when the command has no preprocessed
 * data yet.
 */
using System.Collections.Generic;

using JalreRio.TimeElement;
using JalreRio.Tag.Defines;
using JalreRio.DALI.Constants2;

namespace JalreRio.DALI.Helper2
{
	public static class cDALIHelper
    {
        /// <summary>
        /// Shared display strings. SPLIT is the separator between the hex, decimal, binary and word
        /// forms in the composite strings built below, and SPLIT_COUNT separates list items such as
        /// accepted exception names.
        /// </summary>
        public const string ERROR = "error";
        public const string TIMEOUT = "timeout";
        public const string TIMEOUT_SHORT = "t.o.";
        public const string NOT_DEFINED = "not defined";
        public const string NOT_DEFINED_SHORT = "n.a.";
        public const string SPLIT = " / ";
        public const string FORMAT = "X2"; // hexadecimal format for 1 byte data / hex 8 bit
        public const string SPLIT_COUNT = ", ";

        #region transmit information functions

        /// <summary>
        /// Builds a labelled list of the transmit timing and count fields of a transmit information
        /// object, one sData entry per field that is set. The entries always come in the same
        /// order: idle before first loop, before other loops, after last loop, after other loops,
        /// then number of transmits.
        /// </summary>
        public static List<sData> GetDataFromTransmitInformation(cTransmitInformation transmit_info)
        {
			// A null argument returns null, while an object whose fields are all null returns an
			// empty list, so callers can tell "no information object" from "object with nothing
			// set".
			if (transmit_info != null)
			{
                List<sData> datas = new List<sData>();
                // Each field is added only when non-null, so the list length varies from 0 to 5
                // and positions in it are not fixed per field.
                if (transmit_info.m_min_idle_time_before_first_session_loop != null)
                {
                    datas.Add(new sData("Command transmit info before first idle", transmit_info.m_min_idle_time_before_first_session_loop));
                }
                if (transmit_info.m_min_idle_time_before_other_session_loops != null)
                {
                    datas.Add(new sData("Command transmit info before other idle", transmit_info.m_min_idle_time_before_other_session_loops));
                }
                if (transmit_info.m_min_idle_time_after_last_session_loop != null)
                {
                    datas.Add(new sData("Command transmit info after last idle", transmit_info.m_min_idle_time_after_last_session_loop));
                }
                if (transmit_info.m_min_idle_time_after_other_session_loops != null)
                {
                    datas.Add(new sData("Command transmit info after other idle", transmit_info.m_min_idle_time_after_other_session_loops));
                }
                if (transmit_info.m_number_of_transmits != null)
                {
                    datas.Add(new sData("Command transmit info number transmits", transmit_info.m_number_of_transmits));
                }

                return datas;
			}

            return null;
		}

        /// <summary>
        /// Only elements whose tag, cast to eMacroTag, is MACRO_COMMAND produce transmit
        /// information; every other tag gives null. The element itself must not be null, because
        /// GetTag is called on it before any check.
        /// </summary>
        public static cTransmitInformation GetTransmitInformationByElement(cTimeElement element)
        {
            if ((eMacroTag)element.GetTag() == eMacroTag.MACRO_COMMAND)
            {
                return cTransmitInformation.CreateFrom(element);
            }

            return null;
        }

        #endregion
        /// <summary>
        /// One exception handler instance per command type version 2 to 7, created once and shared
        /// by every call to GetCommandExpectedRangeString and IsException. The index in the field
        /// name matches the version that IsCommandTypeVersion reports.
        /// </summary>
        public static readonly cExceptionHandler2 m_exception_handler2 = new cExceptionHandler2();
        public static readonly cExceptionHandler3 m_exception_handler3 = new cExceptionHandler3();
        public static readonly cExceptionHandler4 m_exception_handler4 = new cExceptionHandler4();
        public static readonly cExceptionHandler5 m_exception_handler5 = new cExceptionHandler5();
        public static readonly cExceptionHandler6 m_exception_handler6 = new cExceptionHandler6();
        public static readonly cExceptionHandler7 m_exception_handler7 = new cExceptionHandler7();
        /// <summary>
        /// Collects the expected transmit frames of a list of commands. The result is never null: a
        /// null list, or one where no command has any expected frames, gives an empty list.
        /// Commands that are null or contribute nothing are skipped, so an index in the result does
        /// not line up with an index in the input list.
        /// </summary>
        public static List<cExpectedTransmitFrames> GetExpectedTransmitFrames(List<cCommandElementBase> commands)
        {
            List<cExpectedTransmitFrames> expected_transmit_frames = new List<cExpectedTransmitFrames>();

            if (commands != null)
            {
                foreach (cCommandElementBase command in commands)
                {
                    if (command != null)
                    {
                        cExpectedTransmitFrames temp_expected_frame = null;
                        // The object returned by GetCopy is what gets extended below and returned,
                        // rather than the command's own m_expected_transmit_frames.
                        if (command.m_expected_transmit_frames != null)
                        {
                            temp_expected_frame = command.m_expected_transmit_frames.GetCopy();
                        }

                        // When the flag is set, the command's preprocessed data also contributes
                        // expected frames: either as the only source, when the command had none of
                        // its own, or appended to the copy made above.
                        if (command.m_expected_transmit_frames_add_from_preprocessed_data == true)
                        {
                            if (temp_expected_frame == null)
                            {
                                // No explicit frames existed, so a new set is built from a
                                // one-element array holding just this command's preprocessed data.
                                temp_expected_frame = cExpectedTransmitFrames.CreateFromPreProcessedData(new cPreProcessedData[] { command.m_preprocessed_data });
                            }
                            else
                            {
                                temp_expected_frame.AddExpectedFromPreProcessedData(command.m_preprocessed_data);
                            }
                        }

                        // A command that had neither explicit frames nor the preprocessed-data
                        // flag leaves temp_expected_frame null and adds nothing.
                        if (temp_expected_frame != null)
                        {
                            expected_transmit_frames.Add(temp_expected_frame);
                        }
                    }
                }
            }

            return expected_transmit_frames;
        }

        /// <summary>
        /// Returns how many times a command is to be transmitted by forwarding to the helper for
        /// its type version. The version checks run in order 2 to 7 and the first match decides
        /// which helper and which element cast are used.
        /// </summary>
        public static ushort GetNumberOfTransmits(cCommandElementBase command)
        {
            if (command != null)
            {
                // The cast relies on IsCommandTypeVersion(2) meaning the object is a
                // cCommandElement2; if the two disagree the cast throws an InvalidCastException.
                // The same pairing holds for each branch below.
                if (command.IsCommandTypeVersion(2) == true)
                {
                    return cDALIHelper2.GetNumberOfTransmits((cCommandElement2)command);
                }
                else if (command.IsCommandTypeVersion(3) == true)
                {
                    return cDALIHelper3.GetNumberOfTransmits((cCommandElement3)command);
                }
                else if (command.IsCommandTypeVersion(4) == true)
                {
                    return cDALIHelper4.GetNumberOfTransmits((cCommandElement4)command);
                }
                else if (command.IsCommandTypeVersion(5) == true)
                {
                    return cDALIHelper5.GetNumberOfTransmits((cCommandElement5)command);
                }
                else if (command.IsCommandTypeVersion(6) == true)
                {
                    return cDALIHelper6.GetNumberOfTransmits((cCommandElement6)command);
                }
                else if (command.IsCommandTypeVersion(7) == true)
                {
                    return cDALIHelper7.GetNumberOfTransmits((cCommandElement7)command);
                }
            }

            // Reached for a null command or one whose version is none of 2 to 7, so 0 stands for
            // "unknown" as well as for a real zero count.
            return 0;
        }

        /// <summary>
        /// Prepares a command for sending by forwarding it to the helper for its type version
        /// together with that version's address information. standard_addresses is indexed by
        /// version number, so a version 5 command needs an array of at least 6 entries and uses
        /// entry 5.
        /// </summary>
        public static bool PreProcessCommand(ref cCommandElementBase command, object[] standard_addresses)
        {
            if (command != null && standard_addresses != null)
            {
                // The length test keeps the index in range. If it fails, the chain moves on to the
                // next version check instead of returning at once, and usually ends at return
                // false.
                if (command.IsCommandTypeVersion(2) == true && standard_addresses.Length > 2)
                {
                    cCommandElement2 t_new = (cCommandElement2)command;
                    // The array element is cast to the version's address type; an element of
                    // another type makes the cast throw. The return value is whatever the version
                    // helper reports for success.
                    return cDALIHelper2.PreProcessCommand(ref t_new, (cAddressInformation2)standard_addresses[2]);
                }
                else if (command.IsCommandTypeVersion(3) == true && standard_addresses.Length > 3)
                {
                    cCommandElement3 t_new = (cCommandElement3)command;
                    return cDALIHelper3.PreProcessCommand(ref t_new, (cAddressInformation3)standard_addresses[3]);
                }
                else if (command.IsCommandTypeVersion(4) == true && standard_addresses.Length > 4)
                {
                    cCommandElement4 t_new = (cCommandElement4)command;
                    return cDALIHelper4.PreProcessCommand(ref t_new, (cAddressInformation4)standard_addresses[4]);
                }
                else if (command.IsCommandTypeVersion(5) == true && standard_addresses.Length > 5)
                {
                    cCommandElement5 t_new = (cCommandElement5)command;
                    return cDALIHelper5.PreProcessCommand(ref t_new, (cAddressInformation5)standard_addresses[5]);
                }
                else if (command.IsCommandTypeVersion(6) == true && standard_addresses.Length > 6)
                {
                    cCommandElement6 t_new = (cCommandElement6)command;
                    return cDALIHelper6.PreProcessCommand(ref t_new, (cAddressInformation6)standard_addresses[6]);
                }
                else if (command.IsCommandTypeVersion(7) == true && standard_addresses.Length > 7)
                {
                    cCommandElement7 t_new = (cCommandElement7)command;
                    return cDALIHelper7.PreProcessCommand(ref t_new, (cAddressInformation7)standard_addresses[7]);
                }
            }

            // False is returned for a null command, a null array, a version outside 2 to 7, or an
            // array too short for the command's version.
            return false;
        }

        #region version extraction functions

        /// <summary>
        /// Splits v into a whole part from the bits above the lowest two and a tenths digit from
        /// the lowest two bits. Example: v = 9 (binary 1001) gives 9 &gt;&gt; 2 = 2 and 9 &amp; 3 =
        /// 1, so 2 + 0.1 = 2.1. The tenths digit can only be 0 to 3.
        /// </summary>
        public static double GetVersionNumber(int v)
        {
            double left = ((double)(v >> 2));
            double right = ((double)(v & 3)) / 10.0;

            return left + right;
        }

        #endregion
        #region value functions

        /// <summary>
        /// Maps a byte onto three labels: 0x00 is "standard", 0x80 to 0xFF is "manufacturer
        /// specific", and everything from 0x01 to 0x7F falls through to "reserved".
        /// </summary>
        public static string GetOperatingMode(byte data_byte)
        {
            if (data_byte == 0x00)
            {
                return "standard";
            }
            else if (data_byte >= 0x80 && data_byte <= 0xFF)
            {
                return "manufacturer specific";
            }

            return "reserved";
        }

        /// <summary>
        /// 0xFF is shown as the word "MASK"; any other byte is shown as its plain decimal value,
        /// e.g. 200 gives "200".
        /// </summary>
        public static string GetLevel(byte data_byte)
        {
            if (data_byte == 0xFF)
            {
                return "MASK";
            }
            else
            {
                return data_byte.ToString();
            }
        }

        /// <summary>
        /// Shows a byte as two hex digits and decimal, e.g. 10 gives "0x0A / 10".
        /// </summary>
        public static string GetValue(byte data_byte)
        {
            return "0x" + data_byte.ToString(FORMAT) + SPLIT + data_byte;
        }

        /// <summary>
        /// Like the byte overload, but the number of hex digits grows with the bit width, two
        /// digits per started byte. Example: data_bytes = 0x1A3 with 12 bits picks "X4" and gives
        /// "0x01A3 / 419". A width outside 1 to 32 keeps the default "X2", which still prints every
        /// significant digit of a larger value because it only sets a minimum width.
        /// </summary>
        public static string GetValue(int data_bytes, int number_bits)
        {
            string format = FORMAT;

            if (number_bits > 0 && number_bits <= 8) // 1 byte data / hex 8 bit
            {
                format = "X2";
            }
            else if (number_bits > 8 && number_bits <= 16) // 2 byte data / hex 16 bit
            {
                format = "X4";
            }
            else if (number_bits > 16 && number_bits <= 24) // 3 byte data / hex 24 bit
            {
                format = "X6";
            }
            else if (number_bits > 24 && number_bits <= 32) // 4 byte data / hex 32 bit
            {
                format = "X8";
            }

            return "0x" + data_bytes.ToString(format) + SPLIT + data_bytes;
        }

        /// <summary>
        /// Renders the 8 bits of value with every bit that is clear in mask replaced by 'x',
        /// followed by "b". Example: value 0x05 with mask 0x0F gives "xxxx0101b".
        /// </summary>
        public static string GetValueBinary(byte value, byte mask)
        {
            // Convert.ToString(…, 2) drops leading zeros, so the loop pads the text to exactly 8
            // characters; the indexing below depends on that fixed length.
            string binary = System.Convert.ToString(value, 2);
            while (binary.Length < 8)
            {
                binary = "0" + binary;
            }

            string mask_str = "";
            // The mask is read from its lowest bit upward while characters are prepended, so the
            // string is built right to left. binary[7 - i] is the character for bit i because
            // index 7 holds the lowest bit.
            for (int i = 0; i < 8; ++i)
            {
                if ((mask & 0x01) == 0x00)
                {
                    mask_str = "x" + mask_str;
                }
                else
                {
                    mask_str = binary[7 - i] + mask_str;
                }

                mask >>= 1;
            }

            return mask_str + "b";
        }

        /// <summary>
        /// Same masking idea as the byte overload for a chosen width: each of the lowest
        /// number_of_bits positions shows the value bit when the mask bit is set and 'x' otherwise.
        /// Example: value 5, mask 6, 3 bits gives "10xb".
        /// </summary>
        public static string GetValueBinary(int value, int mask, int number_of_bits)
        {
            string binary = System.Convert.ToString(value, 2);
            // Padding to number_of_bits characters lets (number_of_bits - 1) - i address bit i
            // from the right end of the string.
            while (binary.Length < number_of_bits)
            {
                binary = "0" + binary;
            }

            string mask_str = "";
            for (int i = 0; i < number_of_bits; ++i)
            {
                if ((mask & 0x01) == 0x00)
                {
                    mask_str = "x" + mask_str;
                }
                else
                {
                    mask_str = binary[(number_of_bits - 1) - i] + mask_str;
                }

                mask >>= 1;
            }

            return mask_str + "b";
        }

        /// <summary>
        /// Combines hex, decimal and full 8-bit binary, e.g. 10 gives "0x0A / 10 / 00001010b".
        /// </summary>
        public static string GetValueAndValueBinary(byte data_byte)
        {
            return GetValue(data_byte) + SPLIT + GetValueBinary(data_byte, 0xff);
        }

        /// <summary>
        /// Builds a mask with the lowest number_bits bits set, so that no bit is shown as 'x', then
        /// joins the sized hex/decimal form with the binary form. Example: 0x1A3 with 12 bits uses
        /// mask 0xFFF and gives "0x01A3 / 419 / 000110100011b".
        /// </summary>
        public static string GetValueAndValueBinary(int data_bytes, int number_bits)
        {
            int mask = 0;

            // Summing 1 << i for i from 0 to number_bits - 1 gives 2^number_bits - 1; for 4 bits
            // that is 1 + 2 + 4 + 8 = 15.
            for (int i = 0; i < number_bits; ++i)
            {
                mask += 1 << i;
            }

            return GetValue(data_bytes, number_bits) + SPLIT + GetValueBinary(data_bytes, mask, number_bits);
        }

        /// <summary>
        /// Reports "YES" when any bit selected by mask is set. Example: 0x12 with mask 0x02 gives
        /// "YES", while 0x12 with mask 0x01 gives "NO".
        /// </summary>
        public static string GetYesNoBits(byte value, byte mask)
        {
            value &= mask;

            if (value != 0)
            {
                return "YES";
            }
            else
            {
                return "NO";
            }
        }

        /// <summary>
        /// Always starts with "YES" and appends the raw value in hex, decimal and binary, whatever
        /// the value is.
        /// </summary>
        public static string GetYesData(byte value)
        {
            return "YES" + SPLIT + GetValue(value) + SPLIT + GetValueBinary(value, 0xff);
        }

        /// <summary>
        /// Only exactly 0xFF counts as a plain "YES". Any other byte gives a "YES?" followed by its
        /// value, e.g. 0x12 gives "YES? / 0x12 / 18 / 00010010b".
        /// </summary>
        public static string GetYes(byte value)
        {
            if (value == 0xff)
            {
                return "YES";
            }
            else
            {
                return "YES?" + SPLIT + GetValue(value) + SPLIT + GetValueBinary(value, 0xff);
            }
        }

        /// <summary>
        /// Same masking rule as GetYesNoBits, but the words are "ON" and "OFF".
        /// </summary>
        public static string GetOnOff(byte value, byte mask)
        {
            value &= mask;

            if (value != 0)
            {
                return "ON";
            }
            else
            {
                return "OFF";
            }
        }

        /// <summary>
        /// Only the upper four bits choose the text; the lower four bits are ignored. Example: 0x35
        /// has upper nibble 3 and gives "1.4 s", and 0x00 to 0x0F all give "no fade".
        /// </summary>
        public static string GetFadeTime(byte value)
        {
            int multiplicand = (value >> 4) & 0x0f;

            switch (multiplicand)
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
            }

            return "unknown";
        }

        /// <summary>
        /// Only the lower four bits choose the text. Example: 0x35 has lower nibble 5 and gives
        /// "89.4 steps/s"; a lower nibble of 0 gives "not applicable".
        /// </summary>
        public static string GetFadeRate(byte value)
        {
            switch (value & 0x0F)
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
            }

            return "unknown";
        }

        /// <summary>
        /// Splits the byte into a unit selector in bits 4 to 6 and a count in bits 0 to 3. The
        /// count plus one (1 to 16) is scaled by a per-selector factor, and the selector also picks
        /// the unit text. Selectors 5 to 7 give "reserved".
        /// </summary>
        public static string GetExtendedFadeTime(byte value)
        {
            int multiplicand = (value >> 4) & 0x07; // FF40 doesn't consider MSB as fadetimebase, so it must be in range [0x00-0x05]
            // Adding 1 makes the count run from 1 to 16 instead of 0 to 15. Example: 0x23 has
            // selector 2 and count 3 + 1 = 4, and gives "4 s"; 0x15 has selector 1 and gives (5 +
            // 1) * 100 = "600 ms".
            double milliseconds = ((value & 0x0F) + 1);

            switch (multiplicand)
            {
                case 0x00:
                    {
                        milliseconds *= 0;
                        return milliseconds + " ms";
                    }

                case 0x01:
                    {
                        milliseconds *= 100;
                        return milliseconds + " ms";
                    }

                case 0x02:
                    {
                        milliseconds *= 1;
                        return milliseconds + " s";
                    }

                case 0x03:
                    {
                        milliseconds *= 10;
                        return milliseconds + " s";
                    }

                case 0x04:
                    {
                        milliseconds *= 1;
                        return milliseconds + " min";
                    }

                case 0x05:
                case 0x06:
                case 0x07:
                    {
                        return "reserved";
                    }
            }

            return "unknown";
        }

        /// <summary>
        /// Turns an answer value into text in the requested format. Special answer codes are tested
        /// first and each gets a fixed bracketed message, so their values never reach the format
        /// switch. Only values that cAnswer-style checks accept as a timeout or a real answer value
        /// are formatted; anything else ends in "[unknown test system error]".
        /// </summary>
        public static string GetStringByValue(int? value, eStrFormat f)
        {
            // The order of these checks matters: a value that matches one of the sentinel
            // constants is reported as that error even if it would also pass a later check.
            if (value == cDALIAnswer.UNEXPECTED_DUT_COMMUNICATION)
            {
                return "[unexpected answer error]";
            }
            else if (value == cDALIAnswer.TEST_SYSTEM_INTERFACE_ERROR)
            {
                return "[general test system interface error]";
            }
            else if (value == cDALIAnswer.TEST_SYSTEM_NOTHING_EXECUTED)
            {
                return "[general test system interface error / nothing executed]";
            }
            else if (cDALIAnswer.IsAnswerFramingError(value) == true)
            {
                return "[frame violation error]";
            }
            else if (cDALIAnswer.IsAnswerTimeout(value) == true ||
                     cDALIAnswer.IsAnswerValue(value) == true)
            {
                // In every case, comparisons such as value >= 0 are false for null, so a null
                // (timeout) value falls through the range test. Some formats then report it as
                // "[timeout]", while the multi-byte and version formats report it as "[not
                // defined]".
                switch (f)
                {
                    // Besides the two answer constants, any other byte value is echoed with a
                    // marker, e.g. 7 gives "7 / [not defined]"; values outside 0 to 255 give just
                    // "[not defined]".
                    case eStrFormat.BOOL:
                        {
                            if (value == cDALIAnswer.DALI_YES)
                            {
                                return "YES";
                            }
                            else if (value == cDALIAnswer.DALI_NO)
                            {
                                return "NO";
                            }
                            else if (value >= 0 && value <= 255)
                            {
                                return value + " / [not defined]";
                            }
                            else
                            {
                                return "[not defined]";
                            }
                        }

                    // Gives the value as 8 binary digits with leading zeros, e.g. 5 gives
                    // "00000101b".
                    case eStrFormat.BINARY:
                        {
                            if (value >= 0 && value <= 255)
                            {
                                string binary = System.Convert.ToString((byte)value, 2);
                                while (binary.Length < 8)
                                {
                                    binary = "0" + binary;
                                }
                                return binary + "b";
                            }
                            else if (value == null)
                            {
                                return "[timeout]";
                            }
                            else
                            {
                                return "[not defined]";
                            }
                        }

                    // Single-byte hex has no space after "0x", e.g. 10 gives "0x0A", unlike the
                    // multi-byte formats below.
                    case eStrFormat.HEX_1BYTE:
                        {
                            if (value >= 0 && value <= 255)
                            {
                                return "0x" + value.Value.ToString(FORMAT);
                            }
                            else if (value == null)
                            {
                                return "[timeout]";
                            }
                            else
                            {
                                return "[not defined]";
                            }
                        }

                    // Each byte is formatted separately with two digits and the digits are joined
                    // after "0x " with a space. Example: 0x1234 gives "0x 1234" and 0x00AB gives
                    // "0x 00AB".
                    case eStrFormat.HEX_2BYTES:
                        {
                            if (value >= 0 && value <= 65535)
                            {
                                string value_hex = string.Format("{0:X2}{1:X2}", ((value.Value >> 8) & 0xFF), (value.Value & 0xFF));
                                return "0x " + value_hex;
                            }
                            else
                            {
                                return "[not defined]";
                            }
                        }

                    // Three bytes, highest first, e.g. 0x012345 gives "0x 012345". Values above
                    // 0xFFFFFF are "[not defined]".
                    case eStrFormat.HEX_3BYTES:
                        {
                            if (value >= 0 && value <= 16777215)
                            {
                                string value_hex = string.Format("{0:X2}{1:X2}{2:X2}", ((value.Value >> 16) & 0xFF), ((value.Value >> 8) & 0xFF), (value.Value & 0xFF));
                                return "0x " + value_hex;
                            }
                            else
                            {
                                return "[not defined]";
                            }
                        }

                    // Four bytes, highest first, e.g. 0x01020304 gives "0x 01020304". Because
                    // value is an int compared with a larger constant, every non-negative value
                    // passes the range test.
                    case eStrFormat.HEX_4BYTES:
                        {
                            if (value >= 0 && value <= 4294967295)
                            {
                                string value_hex = string.Format("{0:X2}{1:X2}{2:X2}{3:X2}",
                                                                 ((value.Value >> 24) & 0xFF),
                                                                 ((value.Value >> 16) & 0xFF),
                                                                 ((value.Value >> 8) & 0xFF),
                                                                 (value.Value & 0xFF));

                                return "0x " + value_hex;
                            }
                            else
                            {
                                return "[not defined]";
                            }
                        }

                    // Decimal output is limited to one byte; 300 gives "[not defined]" even though
                    // it is a valid number.
                    case eStrFormat.DECIMAL:
                        {
                            if (value >= 0 && value <= 255)
                            {
                                return value.ToString();
                            }
                            else if (value == null)
                            {
                                return "[timeout]";
                            }
                            else
                            {
                                return "[not defined]"; // error case
                            }
                        }

                    // Same range as HEX_3BYTES, but the three bytes are separated by spaces, e.g.
                    // 0x123456 gives "0x 12 34 56".
                    case eStrFormat.RANDOM_ADDRESS:
                        {
                            if (value >= 0 && value <= 16777215)
                            {
                                string value_hex = string.Format("{0:X2} {1:X2} {2:X2}", ((value.Value >> 16) & 0xFF), ((value.Value >> 8) & 0xFF), (value.Value & 0xFF));
                                return "0x " + value_hex;
                            }
                            else
                            {
                                return "[not defined]";
                            }
                        }

                    // Uses GetVersionNumber, so 9 gives "2.1"; double.ToString follows the current
                    // culture, so the decimal separator can differ between systems.
                    case eStrFormat.VERSION_NUMBER:
                        {
                            if (value >= 0 && value <= 255)
                            {
                                double version = GetVersionNumber(value.Value);
                                return version.ToString();
                            }
                            else
                            {
                                return "[not defined]";
                            }
                        }

                    // DEFAULT and any format not listed share this branch. 0xFF gets a fixed
                    // string naming every reading of it, including "YES" and "MASK"; 0x00 to 0xFE
                    // give hex, decimal and binary, e.g. 10 gives "0x0A / 10 / 00001010b"; null
                    // gives "NO / [timeout]".
                    case eStrFormat.DEFAULT:
                    default:
                        {
                            if (value == 0xff)
                            {
                                return "0xFF" + SPLIT + "255" + SPLIT + "11111111b" + SPLIT + "YES" + SPLIT + "MASK";
                            }
                            else if (value >= 0x00 && value <= 0xfe)
                            {
                                string binary = System.Convert.ToString((byte)value, 2);
                                while (binary.Length < 8)
                                {
                                    binary = "0" + binary;
                                }

                                return "0x" + value.Value.ToString(FORMAT) + SPLIT + value + SPLIT + binary + "b";
                            }
                            else if (value == null)
                            {
                                return "NO" + SPLIT + "[timeout]";
                            }
                            else
                            {
                                return "[not defined]"; // error case
                            }
                        }
                }
            }

            return "[unknown test system error]"; // error case !!! => should never appear
        }

        #region special value functions

        /// <summary>
        /// Rounds to the given number of decimal places and appends "%". Math.Round without a mode
        /// rounds halves to the even neighbour, so 2.5 with 0 digits gives "2%". digits must be in
        /// 0 to 15 or Math.Round throws.
        /// </summary>
        public static string GetGenericPercentage(double percentage, int digits)
        {
            double t_percentage = System.Math.Round(percentage, digits);
            return t_percentage.ToString() + "%";
        }

        /// <summary>
        /// Multiplies the two values and appends a unit, e.g. base 10 and multiplier 3 give "30 s".
        /// GetGenericTimeMillisecond below works the same way with "ms".
        /// </summary>
        public static string GetGenericTimeSecond(uint multiplier, uint _base)
        {
            return (_base * multiplier).ToString() + " s";
        }

        public static string GetGenericTimeMillisecond(uint multiplier, uint _base)
        {
            return (_base * multiplier).ToString() + " ms";
        }

        #endregion

        #endregion
        /// <summary>
        /// Unsigned counterpart of GetStringByValue. No sentinel answer codes are checked here, so
        /// every input, including null, goes straight to the format switch. A uint can never be
        /// negative, so the value &gt;= 0 parts of the tests only let null through the outer
        /// condition.
        /// </summary>
        public static string GetStringByValueUInt(uint? value, eStrFormat f)
        {
            if (value == null || value >= 0)
            {
                switch (f)
                {
                    case eStrFormat.BOOL:
                        {
                            // Unlike the signed version, the YES/NO decision here uses fixed
                            // values: 0xFF is "YES" and null (no answer) is "NO", while 0 to 254
                            // give e.g. "7 / [not defined]".
                            if (value == 0xff)
                            {
                                return "YES";
                            }
                            else if (value == null)
                            {
                                return "NO";
                            }
                            else if (value >= 0 && value <= 255)
                            {
                                return value + " / [not defined]";
                            }
                            else
                            {
                                return "[not defined]";
                            }
                        }

                    case eStrFormat.BINARY:
                        {
                            if (value >= 0 && value <= 255)
                            {
                                string binary = System.Convert.ToString((byte)value, 2);
                                while (binary.Length < 8)
                                {
                                    binary = "0" + binary;
                                }
                                return binary + "b";
                            }
                            else if (value == null)
                            {
                                return "[timeout]";
                            }
                            else
                            {
                                return "[not defined]";
                            }
                        }

                    case eStrFormat.HEX_1BYTE:
                        {
                            if (value >= 0 && value <= 255)
                            {
                                // The cast to int is needed to use the int hex formatting; inside
                                // this range it keeps the value unchanged.
                                return "0x" + ((int)value).ToString(FORMAT);
                            }
                            else if (value == null)
                            {
                                return "[timeout]";
                            }
                            else
                            {
                                return "[not defined]";
                            }
                        }

                    case eStrFormat.HEX_2BYTES:
                        {
                            if (value >= 0 && value <= 65535) // 0xFFFF
                            {
                                string value_hex = string.Format("{0:X2}{1:X2}", (((int)value >> 8) & 0xFF), ((int)value & 0xFF));
                                return "0x " + value_hex;
                            }
                            else
                            {
                                return "[not defined]";
                            }
                        }

                    case eStrFormat.HEX_3BYTES:
                        {
                            if (value >= 0 && value <= 16777215) // 0xFFFFFF
                            {
                                string value_hex = string.Format("{0:X2}{1:X2}{2:X2}", (((int)value >> 16) & 0xFF), (((int)value >> 8) & 0xFF), ((int)value & 0xFF));
                                return "0x " + value_hex;
                            }
                            else
                            {
                                return "[not defined]";
                            }
                        }

                    // Four bytes, highest first, each taken by shifting the int-cast value and
                    // masking with 0xFF, e.g. 0x01020304 gives "0x 01020304".
                    case eStrFormat.HEX_4BYTES:
                        {
                            if (value >= 0 && value <= 4294967295) // 0xFFFFFFFF
                            {
                                string value_hex = string.Format("{0:X2}{1:X2}{2:X2}{3:X2}",
                                                                 (((int)value >> 24) & 0xFF),
                                                                 (((int)value >> 16) & 0xFF),
                                                                 (((int)value >> 8) & 0xFF),
                                                                 ((int)value & 0xFF));

                                return "0x " + value_hex;
                            }
                            else
                            {
                                return "[not defined]";
                            }
                        }

                    case eStrFormat.DECIMAL:
                        {
                            if (value >= 0 && value <= 255)
                            {
                                return value.ToString();
                            }
                            else if (value == null)
                            {
                                return "[timeout]";
                            }
                            else
                            {
                                return "[not defined]"; // error case
                            }
                        }

                    case eStrFormat.RANDOM_ADDRESS:
                        {
                            if (value >= 0 && value <= 16777215) // 0xFFFFFF
                            {
                                string value_hex = string.Format("{0:X2} {1:X2} {2:X2}", (((int)value >> 16) & 0xFF), (((int)value >> 8) & 0xFF), ((int)value & 0xFF));
                                return "0x " + value_hex;
                            }
                            else
                            {
                                return "[not defined]";
                            }
                        }

                    case eStrFormat.VERSION_NUMBER:
                        {
                            if (value >= 0 && value <= 255)
                            {
                                // Same version decoding as the signed variant: 9 gives "2.1".
                                double version = GetVersionNumber((int)value);
                                return version.ToString();
                            }
                            else
                            {
                                return "[not defined]";
                            }
                        }

                    // Same output as the signed DEFAULT branch: 0xFF gives the combined string,
                    // 0x00 to 0xFE give hex, decimal and binary, and null gives "NO / [timeout]".
                    case eStrFormat.DEFAULT:
                    default:
                        {
                            if (value == 0xff)
                            {
                                return "0xFF" + SPLIT + "255" + SPLIT + "11111111b" + SPLIT + "YES" + SPLIT + "MASK";
                            }
                            else if (value >= 0x00 && value <= 0xfe)
                            {
                                string binary = System.Convert.ToString((byte)value, 2);
                                while (binary.Length < 8)
                                {
                                    binary = "0" + binary;
                                }
                                return "0x" + ((int)value).ToString(FORMAT) + SPLIT + value + SPLIT + binary + "b";
                            }
                            else if (value == null)
                            {
                                return "NO" + SPLIT + "[timeout]";
                            }
                            else
                            {
                                return "[not defined]"; // error case
                            }
                        }
                }
            }
            else
            {
                return "[unknown test system error]"; // error case !!! => should never appear
            }
        }

        /// <summary>
        /// Writes the lowest bits of the preprocessed frame as a '0'/'1' string, most significant
        /// bit first. data must not be null, as its fields are read without a check.
        /// </summary>
        public static string GetBitPatternString(cPreProcessedData data, bool exclude_start_bit)
        {
            string binary = "";

            // The length of the text comes from m_frame_size, not from the value, so leading zero
            // bits are kept; a size of 0 gives an empty string.
            int compare_bits = (int)data.m_frame_size;
            // When the frame contains a start bit and it should be hidden, one bit fewer is
            // printed. That drops the top bit (index m_frame_size - 1), so the start bit is taken
            // to sit above the data bits. Example: a 17-bit frame gives 16 characters, bits 15
            // down to 0.
            if (data.m_includes_start_bit == true && exclude_start_bit == true)
            {
                compare_bits--;
            }

            // Bits are tested from bit 0 upward and each character is prepended, so the highest
            // bit ends up on the left.
            for (int i = 0; i < compare_bits; ++i)
            {
                if ((data.m_frame & (1ul << i)) != 0ul)
                {
                    binary = "1" + binary;
                }
                else
                {
                    binary = "0" + binary;
                }
            }

            return binary;
        }

        /// <summary>
        /// Hex counterpart of GetBitPatternString for preprocessed data. The number of hex digits
        /// follows the bit width, two per started byte for widths of 9 to 64 bits.
        /// </summary>
        public static string GetHexPatternString(cPreProcessedData data, bool exclude_start_bit)
        {
            int data_bits = (int)data.m_frame_size;
            ulong pattern = data.m_frame;

            // Here the start bit is not only left out of the width but also cleared in the
            // pattern; otherwise it would still show up as an extra leading hex digit.
            if (data.m_includes_start_bit == true && exclude_start_bit == true)
            {
                data_bits--;
                // data_bits has already been reduced, so 1ul << data_bits points at the old top
                // bit. Example: a 17-bit frame 0x1FF00 becomes 16 bits, bit 16 is cleared to give
                // 0xFF00, the X4 format is chosen and the result is "FF00".
                pattern &= ~(1ul << data_bits);
            }

            string format = FORMAT;

            if (data_bits > 8 && data_bits <= 16) // 2 byte data / hex 16 bit
            {
                format = "X4";
            }
            else if (data_bits > 16 && data_bits <= 24) // 3 byte data / hex 24 bit
            {
                format = "X6";
            }
            else if (data_bits > 24 && data_bits <= 32) // 4 byte data / hex 32 bit
            {
                format = "X8";
            }
            else if (data_bits > 32 && data_bits <= 40) // 5 byte data / hex 40 bit
            {
                format = "X10";
            }
            else if (data_bits > 40 && data_bits <= 48) // 6 byte data / hex 48 bit
            {
                format = "X12";
            }
            else if (data_bits > 48 && data_bits <= 56) // 7 byte data / hex 56 bit
            {
                format = "X14";
            }
            else if (data_bits > 56 && data_bits <= 64) // 8 byte data / hex 64 bit
            {
                format = "X16";
            }
            else
            {
                format = "X";   // generic formatting till hex 64 bit...
            }

            return pattern.ToString(format);
        }

        /// <summary>
        /// Command-based counterpart of the preprocessed-data overload, using m_bitpattern,
        /// m_bitpattern_size and m_start_bit_added instead. command must not be null.
        /// </summary>
        public static string GetBitPatternString(cCommandElementBase command, bool exclude_start_bit)
        {
            string binary = "";

            // Only commands flagged as test bit-pattern frames have a pattern to show; all others
            // give an empty string.
            if (command.m_is_test_bitpattern_frame == true)
            {
                int compare_bits = (int)command.m_bitpattern_size;
                if (command.m_start_bit_added == true && exclude_start_bit == true)
                {
                    compare_bits--;
                }

                for (int i = 0; i < compare_bits; ++i)
                {
                    if ((command.m_bitpattern & (1ul << i)) != 0ul)
                    {
                        binary = "1" + binary;
                    }
                    else
                    {
                        binary = "0" + binary;
                    }
                }
            }

            return binary;
        }

        /// <summary>
        /// Same width and start-bit handling as the preprocessed-data overload, applied to the
        /// command's bit pattern; non-pattern commands give an empty string.
        /// </summary>
        public static string GetHexPatternString(cCommandElementBase command, bool exclude_start_bit)
        {
            string value_hex = "";

            if (command.m_is_test_bitpattern_frame == true)
            {
                int data_bits = (int)command.m_bitpattern_size;
                ulong pattern = command.m_bitpattern;

                // As in the other overload, the start bit is both removed from the width and
                // cleared, so it affects neither the digit count nor the digits.
                if (command.m_start_bit_added == true && exclude_start_bit == true)
                {
                    data_bits--;
                    pattern &= ~(1ul << data_bits);
                }

                string format = FORMAT;

                if (data_bits > 8 && data_bits <= 16) // 2 byte data / hex 16 bit
                {
                    format = "X4";
                }
                else if (data_bits > 16 && data_bits <= 24) // 3 byte data / hex 24 bit
                {
                    format = "X6";
                }
                else if (data_bits > 24 && data_bits <= 32) // 4 byte data / hex 32 bit
                {
                    format = "X8";
                }
                else if (data_bits > 32 && data_bits <= 40) // 5 byte data / hex 40 bit
                {
                    format = "X10";
                }
                else if (data_bits > 40 && data_bits <= 48) // 6 byte data / hex 48 bit
                {
                    format = "X12";
                }
                else if (data_bits > 48 && data_bits <= 56) // 7 byte data / hex 56 bit
                {
                    format = "X14";
                }
                else if (data_bits > 56 && data_bits <= 64) // 8 byte data / hex 64 bit
                {
                    format = "X16";
                }
                else
                {
                    format = "X";   // generic formatting till hex 64 bit...
                }

                value_hex = pattern.ToString(format);
            }

            return value_hex;
        }

        /// <summary>
        /// Builds a one-line summary of how a command is sent: how often, to which address text and
        /// under which frame name. With do_preprocessing set, a command without preprocessed data
        /// is prepared first using preprocessing_standard_addresses.
        /// </summary>
        public static string GetSendCommandString(cCommandElementBase command, bool do_preprocessing = false, object[] preprocessing_standard_addresses = null)
        {
            if (command != null)
            {
                // Preprocessing is attempted only when data is missing and the caller asked for
                // it, so existing preprocessed data is never rebuilt here.
                if (command.m_preprocessed_data == null)
                {
                    if (do_preprocessing == true)
                    {
                        // A failed preprocessing step gives an empty string at once. The default
                        // null address array also ends here, because PreProcessCommand returns
                        // false for it.
                        if (PreProcessCommand(ref command, preprocessing_standard_addresses) == false)
                        {
                            return "";
                        }
                    }
                }

                if (command.m_preprocessed_data != null)
                {
                    string send_string;

                    // 1 and 2 get words; every other count, including 0, is spelled out, e.g. 3
                    // gives "Send (3 times)".
                    if (command.m_preprocessed_data.m_number_of_transmits == 1)
                    {
                        send_string = "Send once";
                    }
                    else if (command.m_preprocessed_data.m_number_of_transmits == 2)
                    {
                        send_string = "Send twice";
                    }
                    else
                    {
                        send_string = "Send (" + command.m_preprocessed_data.m_number_of_transmits + " times)";
                    }

                    // The address part is only added when the address text is set, and then it
                    // gets a leading space, so no double spaces appear when it is missing.
                    string address_info = "";
                    if (command.m_preprocessed_data.m_frame_address_info != null)
                    {
                        address_info = "to " + command.m_preprocessed_data.m_frame_address_info;
                    }

                    if (address_info != "")
                    {
                        address_info = " " + address_info;
                    }

                    // The frame name is attached after a colon only when it is set and not empty.
                    // Example: 2 transmits, address text "X" and name "Y" give "Send twice to X:
                    // Y".
                    string frame_info = "";
                    if (command.m_preprocessed_data.m_frame_name != null)
                    {
                        frame_info = command.m_preprocessed_data.m_frame_name;
                    }

                    if (frame_info != "")
                    {
                        frame_info = ": " + frame_info;
                    }

                    // The parts are joined in a fixed order: count, address, then name.
                    return send_string + address_info + frame_info;
                }
            }

            // An empty string also covers a null command and a command that still has no
            // preprocessed data after the optional preprocessing.
            return "";
        }

        /// <summary>
        /// Describes which answers a command expects. It asks the version's shared exception
        /// handler for the expected range of the command's m_command, then lists the extra
        /// exception types the command accepts.
        /// </summary>
        public static string GetCommandExpectedRangeString(cCommandElementBase command)
        {
            string retval = "";

            if (command != null)
            {
                if (command.IsCommandTypeVersion(2) == true)
                {
                    retval = m_exception_handler2.GetExpectedRange(((cCommandElement2)command).m_command);
                }
                else if (command.IsCommandTypeVersion(3) == true)
                {
                    retval = m_exception_handler3.GetExpectedRange(((cCommandElement3)command).m_command);
                }
                else if (command.IsCommandTypeVersion(4) == true)
                {
                    retval = m_exception_handler4.GetExpectedRange(((cCommandElement4)command).m_command);
                }
                else if (command.IsCommandTypeVersion(5) == true)
                {
                    retval = m_exception_handler5.GetExpectedRange(((cCommandElement5)command).m_command);
                }
                else if (command.IsCommandTypeVersion(6) == true)
                {
                    retval = m_exception_handler6.GetExpectedRange(((cCommandElement6)command).m_command);
                }
                else if (command.IsCommandTypeVersion(7) == true)
                {
                    retval = m_exception_handler7.GetExpectedRange(((cCommandElement7)command).m_command);
                }
                else
                {
                    // Unsupported versions return immediately, so their accepted exceptions are
                    // not listed either.
                    return "";
                }

                // A null accept list leaves only the range text; an accept list with no shown
                // entries adds nothing.
                if (command.m_accept_exceptions != null)
                {
                    string exceptions = "";
                    for (int i = 0; i < command.m_accept_exceptions.Length; ++i)
                    {
                        // COMPLETED_WITH_ERRORS and TEST_SYSTEM entries are left out of the text
                        // even when present in the array.
                        if (command.m_accept_exceptions[i] != eExceptionType.COMPLETED_WITH_ERRORS && command.m_accept_exceptions[i] != eExceptionType.TEST_SYSTEM)
                        {
                            if (exceptions != "")
                            {
                                exceptions += SPLIT_COUNT;
                            }

                            // Enum names are shown with underscores turned into spaces, e.g. an
                            // entry named A_B shows as "A B", and entries are joined with ", ".
                            exceptions += command.m_accept_exceptions[i].ToString().Replace("_", " ");
                        }
                        
                    }

                    // The suffix is added only when at least one entry survives the filter, giving
                    // "<range> + accept: <names>".
                    if (exceptions != "")
                    {
                        retval += " + accept: " + exceptions;
                    }
                }
            }

            return retval;
        }

        /// <summary>
        /// Adds the "answer = " prefix to GetStringByValue, so all special-code and format rules
        /// from there apply unchanged.
        /// </summary>
        public static string GetAnswerResultString(int? answer_result, eStrFormat f)
        {
            return "answer = " + GetStringByValue(answer_result, f);
        }

        /// <summary>
        /// Reports whether an answer would raise a test-sequence exception for this command. The
        /// version's shared exception handler checks the command's m_command, the answer and the
        /// accepted exceptions; a cTestsequenceException thrown by that check is turned into true.
        /// </summary>
        public static bool IsException(cCommandElementBase command, int? command_result)
        {
            bool retval = false;

            if (command != null)
            {
                if (command.IsCommandTypeVersion(2) == true)
                {
                    try
                    {
                        // Only cTestsequenceException is caught; any other exception from the
                        // check or from the cast passes through to the caller.
                        m_exception_handler2.CheckAnswerException(((cCommandElement2)command).m_command, command_result, command.m_accept_exceptions);
                    }
                    catch (cTestsequenceException)
                    {
                        retval = true;
                    }
                }
                else if (command.IsCommandTypeVersion(3) == true)
                {
                    try
                    {
                        m_exception_handler3.CheckAnswerException(((cCommandElement3)command).m_command, command_result, command.m_accept_exceptions);
                    }
                    catch (cTestsequenceException)
                    {
                        retval = true;
                    }
                }
                else if (command.IsCommandTypeVersion(4) == true)
                {
                    try
                    {
                        m_exception_handler4.CheckAnswerException(((cCommandElement4)command).m_command, command_result, command.m_accept_exceptions);
                    }
                    catch (cTestsequenceException)
                    {
                        retval = true;
                    }
                }
                else if (command.IsCommandTypeVersion(5) == true)
                {
                    try
                    {
                        m_exception_handler5.CheckAnswerException(((cCommandElement5)command).m_command, command_result, command.m_accept_exceptions);
                    }
                    catch (cTestsequenceException)
                    {
                        retval = true;
                    }
                }
                else if (command.IsCommandTypeVersion(6) == true)
                {
                    try
                    {
                        m_exception_handler6.CheckAnswerException(((cCommandElement6)command).m_command, command_result, command.m_accept_exceptions);
                    }
                    catch (cTestsequenceException)
                    {
                        retval = true;
                    }
                }
                else if (command.IsCommandTypeVersion(7) == true)
                {
                    try
                    {
                        m_exception_handler7.CheckAnswerException(((cCommandElement7)command).m_command, command_result, command.m_accept_exceptions);
                    }
                    catch (cTestsequenceException)
                    {
                        retval = true;
                    }
                }
            }

            // False also comes back for a null command or a version outside 2 to 7, where no check
            // runs at all.
            return retval;
        }

    }
}
