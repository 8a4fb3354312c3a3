/*
 * Two static classes of string constants give the names under which tagged data values are
 * labelled. cDataNames holds the current names in sections marked by comment headings.
 * cDataNamesOld repeats a subset of the same identifiers with other text, so a field can be found
 * under either spelling. Each member is a const, so its string is copied into every caller at
 * compile time, and a changed value reaches other assemblies only when they are rebuilt.
 */
using System;
using System.Collections.Generic;

namespace JalreRio.Tag.Defines
{
    /// <summary>
    /// Data carries the string value, not the member name, and the two can differ, as with
    /// ApplicationID holding "AppID"; search stored data by the value.
    /// </summary>
    public static class cDataNames
    {
        // BravilixDLL :
        public const string Name                        = "Name";
        public const string Visible                     = "Visible";
        public const string Description                 = "Description";
        public const string SessionID                   = "SessionID";
        public const string Clock                       = "Clock";
        public const string Source                      = "Source";
        public const string Sync                        = "Sync";
        public const string ApplicationID               = "AppID";
        public const string SubID                       = "SubID";
        public const string Param                       = "Param";
        public const string Retries                     = "Retries";
        public const string UsedRetries                 = "Used retries";
        public const string APIName                     = "APIName";
        public const string PacketIndex                 = "Packet index";
        public const string NumberOfLostPackets         = "Number of lost packets";
        public const string AnswerHeader                = "Answer header";
        public const string ListLength                  = "List length";
        public const string TimeDelta                   = "Time delta";
        public const string TimeWindow                  = "Time window";
        public const string EventSource                 = "Event source";
        public const string EventData                   = "Event data";
        public const string EventTime                   = "Event time";

        // RS485
        public const string ReferenceEdgeTime = "Reference edge time";
        /// <summary>
        /// Each RS485 frame name from ReferenceEdgeTime to FrameName has a counterpart in
        /// cDataNamesOld with different text; ReceiveBeginTime, for example, is "First edge" there.
        /// </summary>
        public const string ReceiveBeginTime = "Receive begin time";
        public const string IdleTimeBeforeBegin = "Idle time before begin";
        public const string FrameNumberOfBits = "Frame number of bits";
        public const string FrameValue = "Frame value";
        public const string FrameName = "Frame name";
        //RS485 old
        public const string ReceiverGreyAreaC           = "Receiver grey area C";
        /// <summary>
        /// ReceiverEd1LogicalBitsOk and the two GearsReceiver names have no counterpart in
        /// cDataNamesOld. The two BitTimeViolation names have different old text, and the remaining
        /// names in this group are identical in both classes.
        /// </summary>
        public const string ReceiverEd1LogicalBitsOk = "Receiver Ed1 logical bits ok";
        public const string ReceiverEd1TimingsOk        = "Receiver Ed1 bit timings ok";
        public const string GearsReceiverEd1TimingsOk = "Gears Receiver Ed1 bit timings ok";
        public const string TransmitterEd1TimingsOk     = "Transmitter Ed1 bit timings ok";
        public const string ReceiverEd2TimingsOk        = "Receiver Ed2 bit timings ok";
        public const string GearsReceiverEd2TimingsOk = "Gears Receiver Ed2 bit timings ok";
        public const string TransmitterEd2TimingsOk     = "Transmitter Ed2 bit timings ok";
        public const string MultiTransmitterEd2TimingsOk= "Multi Master Transmitter Ed2 bit timings ok";
        public const string BitTimeViolationEventTime   = "Bit time violation event time";
        public const string BitTimeViolationEdgeTime    = "Bit time violation edge time";

        // Event
        public const string Chapter                     = "Chapter";
        public const string Part                        = "Part";
        public const string RegistrationScheme          = "Registration scheme";
        public const string TestScopeTime               = "Test scope time";
        public const string TestDateTime                = "Test date time";
        public const string TestID                      = "TestID";
        //BravilixSoftwareInformationResult
        public const string Version                     = "Version";
        /// <summary>
        /// Version is a general name, while the DLL and Prog names keep the library's name, version
        /// and hash apart from the program's name, version and development information.
        /// </summary>
        public const string DLLName                     = "DLL name";
        public const string DLLVersion                  = "DLL version";
        public const string DLLHash                     = "DLL hash";
        public const string ProgName                    = "Program name";
        public const string ProgVersion                 = "Program version";
        public const string ProgDevInfo                 = "Program development information";
        //BravilixHardwareInformationResult
        public const string HWName                      = "Hardware name";
        public const string HWID                        = "Hardware ID";
        public const string FWVersion                   = "Firmware version";
        public const string FWDevInfo                   = "Firmware development information";
        public const string DefaultConfig               = "Default config";
        public const string BPSVoltage                  = "BPS voltage";
        public const string BPSCurrentLimit             = "BPS current limit";
        public const string LowVoltage                  = "Low voltage";
        public const string RiseTime                    = "Rise time";
        public const string FallTime                    = "Fall time";
        //BravilixDUTInformationResult
        public const string DUTName                     = "DUT name";
        public const string DUTManufacturer             = "DUT manufacturer";
        public const string DUTVersion                  = "DUT version";
        public const string DUTComment                  = "DUT comment";
        //SnifferSetup
        public const string UsedTestSystemOptions       = "Used test system options";
        /// <summary>
        /// The sniffer setup names spell the editions as lowercase "ed1" and "ed2", unlike "Ed1"
        /// and "Ed2" in the RS485 names, so text containing the two spellings is not
        /// interchangeable.
        /// </summary>
        public const string UsedEd1TestOptions          = "Used ed1 options";
        public const string UsedEd2TestOptions          = "Used ed2 options";
        public const string UsedGenericTestOptions      = "Used generic options";
        public const string UsedRegistrationRelevantOptions = "Used registration relevant options";
        public const string UsedEdition                     = "Used edition";
        public const string UsedDALIInterface               = "Used DALI interface";
        public const string UsedBreakOnError                = "Used break on error";

        //SequenceEvents & Sequence names
        public const string Result                      = "Result";
        public const string StepID                      = "StepID";
        public const string StepAdditionalData          = "Step additional data";
        public const string Summary                     = "Summary";
        public const string Expected                    = "Expected";
        public const string Comment                     = "Comment";

        // FormatDataDefinition
        public const string StepFormat = "StepFormat";
        public const string SummaryFormat = "SummaryFormat";
        public const string CommentFormat = "CommentFormat";
        public const string ExpectedFormat = "ExpectedFormat";

        public const string ErrorReference = "Error reference";
        public const string WarningReference = "Warning reference";
        public const string ReportReference = "Report reference";

        //CGUnit,CDUnit, InstUnit
        public const string CGUnit = "Control gear unit";
        public const string CDUnit = "Control device unit";
        public const string InstUnit = "Instance unit";

        //TestUnitSummary
        public const string UnitSkipped = "Unit skipped";
        public const string AllUnitsTested = "All units tested";
        public const string NumberOfAvailableUnits = "Number of available units";
        public const string NumberOfTests = "Number of tests";
        public const string NumberOfFailedTests = "Number of failed tests";
        public const string NumberOfErrors = "Number of errors";
        /// <summary>
        /// Use the constants rather than retyped text: NumberOfWarnings, for instance, holds the
        /// singular "Number of warning".
        /// </summary>
        public const string NumberOfWarnings = "Number of warning";
        public const string NumberOfReports = "Number of reports";

        //New names
        public const string Index = "Signature";
        /// <summary>
        /// Index holds "Signature", so a lookup written with the text "Index" will not find this
        /// field.
        /// </summary>
        public const string Timestamp = "Timestamp";
        public const string ChangeID = "ChangeID";
        public const string MeasureChannel = "Measure channel";
        public const string MeasuredValue = "Measured value";
        public const string MeasureUnit = "Measure unit";

        /// <summary>
        /// The Command names give each field of a command its own key under a shared prefix;
        /// Command_Command's text is "Command commmand" and must be matched exactly as written.
        /// </summary>
        public const string Command_StringMode = "Command string mode";
        public const string Command_Command = "Command commmand";
        public const string Command_AdditionalData = "Command additional data";
        /// <summary>
        /// The AddressInfo suffixes Data0 to Data3 are positions, and their text gives their
        /// meaning: 0 and 1 are the device address type and value, 2 and 3 the instance address
        /// type and value.
        /// </summary>
        public const string Command_AddressInfo_Data0 = "Command address info device address type";
        public const string Command_AddressInfo_Data1 = "Command address info device address value";
        public const string Command_AddressInfo_Data2 = "Command address info instance address type";
        public const string Command_AddressInfo_Data3 = "Command address info instance address value";
        /// <summary>
        /// The TransmitInfo positions Data0 to Data3 are the four idle settings (before first,
        /// before other, after last, after other), and Data4 is the number of transmits.
        /// </summary>
        public const string Command_TransmitInfo_Data0 = "Command transmit info before first idle";
        public const string Command_TransmitInfo_Data1 = "Command transmit info before other idle";
        public const string Command_TransmitInfo_Data2 = "Command transmit info after last idle";
        public const string Command_TransmitInfo_Data3 = "Command transmit info after other idle";
        public const string Command_TransmitInfo_Data4 = "Command transmit info number transmits";
        public const string Command_IsBitpattern = "Command is bitpattern";
        public const string Command_Bitpattern = "Command bitpattern";
        public const string Command_BitpatternSize = "Command bitpattern size";
    }

    /// <summary>
    /// Holds earlier text for a subset of the cDataNames identifiers under the same member names,
    /// so the same field can be tried as cDataNames.X and then as cDataNamesOld.X.
    /// </summary>
    public static class cDataNamesOld
    {
        // RS485
        public const string EventTime = "Single event time";
        /// <summary>
        /// Old and new texts are often unrelated, such as "Delta" for IdleTimeBeforeBegin. Neither
        /// can be derived from the other, so the pairs must be kept in step by hand.
        /// </summary>
        public const string ReferenceEdgeTime = "Last edge";
        public const string ReceiveBeginTime = "First edge";
        public const string IdleTimeBeforeBegin = "Delta";
        public const string FrameNumberOfBits = "Number of bits";
        public const string FrameValue = "Frame";
        public const string FrameName = "Name";
        //RS485 old
        public const string ReceiverGreyAreaC = "Receiver grey area C";
        /// <summary>
        /// These six keep the same text as in cDataNames, so either class gives the same key for
        /// them.
        /// </summary>
        public const string ReceiverEd1TimingsOk = "Receiver Ed1 bit timings ok";
        public const string TransmitterEd1TimingsOk = "Transmitter Ed1 bit timings ok";
        public const string ReceiverEd2TimingsOk = "Receiver Ed2 bit timings ok";
        public const string TransmitterEd2TimingsOk = "Transmitter Ed2 bit timings ok";
        public const string MultiTransmitterEd2TimingsOk = "Multi Master Transmitter Ed2 bit timings ok";
        /// <summary>
        /// The old texts for the two bit-violation names speak of stop and start, where the new
        /// ones speak of event time and edge time, so the two must be matched by identifier, not by
        /// wording.
        /// </summary>
        public const string BitTimeViolationEventTime = "Bit violation stop";
        public const string BitTimeViolationEdgeTime = "Bit violation start";
    }
}
