using JalreRio.DALI;
using Constants = JalreRio.DALI.Constants;
using JalreRio.Bravilix;
using JalreRio.TimeElement;
using SequencesDLLInterface.Sequences;
using System;
using System.Collections.Generic;

namespace SequencesDLLInterface.SequenceControl
{
    /// <summary>
    /// Test scripts see the bench only through this contract; every overload below is called by
    /// name from compiled sequences, so removing or reordering parameters breaks existing scripts
    /// even where a newer overload covers the same job.
    /// </summary>
    public interface iSequencesControl
    {
        // box B17 ---------------------------------------------------------------------------------------
        // common ----------------------------------------------------------------------------------------

        // Function: Wait ------------------------------------------------------
        // waits the given time (units in RESOURCE), pause-controllable
        bool Wait(List<int[]> time_list, string time_name, int wait_counter, bool create_message);

        // Functions: Wait -----------------------------------------------------
        // waits the given time (userdefined unit), Result-Time-Selection can be overwritten with "format",
        // pause-controllable; can accept either no format or offset, or both.
        void Wait(int time, string time_name);
        /// <summary>
        /// A null format keeps the default result-time selection; the overloads without format or
        /// offset fall back to the same defaults, so they must stay consistent with this full form.
        /// </summary>
        void Wait(int time, string time_name, int? format, int offset);
        /// <summary>
        /// The shortest form; it takes no time name, so nothing labels the wait in the log.
        /// </summary>
        void Wait(int time);
        /// <summary>
        /// The offset is passed separately from the time rather than added to it, so callers can
        /// keep the nominal time and the correction apart.
        /// </summary>
        void Wait(int time, int offset);
        /// <summary>
        /// The format is nullable so that passing null behaves like the overload without a format.
        /// </summary>
        void Wait(int time, int? format);
        /// <summary>
        /// Same as the four-argument form minus the time name.
        /// </summary>
        void Wait(int time, int? format, int offset);
        /// <summary>
        /// With create_message false the wait runs without a step message, for waits inside loops
        /// where one message per pass would flood the log.
        /// </summary>
        void Wait(int time, bool create_message);

        // Function: MessageEventTest ------------------------------------------
        // messages a test to AutoTest and also start a TestLog
        // Example: "Update/Imp/Dali-2/1.8.1"
        void MessageEventTest(string dll_version, string part, string chapter, string name);

        // Functions: MessageEventTestResult -----------------------------------
        // sets passed, aborted and messages the test result to AutoTest and also writes it to a TestLog
        void MessageEventTestResult(bool passed, bool aborted);
        /// <summary>
        /// Skip, replace and insufficient-specified are separate outcomes from passed or aborted;
        /// each carries its own comment text into the result instead of a bool.
        /// </summary>
        void MessageEventTestResultSkip(string skip_comment);
        /// <summary>
        /// The comment text is the only reason recorded for the replacement, so it should say what
        /// replaced the test.
        /// </summary>
        void MessageEventTestResultReplace(string replace_comment);
        /// <summary>
        /// Used when the test cannot be judged as written; the comment carries the reason into the
        /// result.
        /// </summary>
        void MessageEventTestResultInsufficientSpecified(string insufficient_specified_comment);

        // Function: MessageEventStep ------------------------------------------
        // messages a test step to AutoTest and also writes it to a TestLog
        void MessageEventStep(string step_message, bool add_time);

        // Function: MessageEventStepResult ------------------------------------
        // sets passed and messages the test step result to AutoTest and also writes it to a TestLog
        void MessageEventStepResult(bool passed);

        // Function: MessageEventStepEvaluate ----------------------------------
        void MessageEventStepEvaluate(bool passed, string summary, string summary_comment, string expected);

        // Function: SuppressAutoMessages --------------------------------------
        void SuppressAutoMessages(bool suppress);

        // DALI ------------------------------------------------------------------------------------------

        // Functions: SendCommand ----------------------------------------------
        // sends a DALI command with broadcast or simple device addressing
        bool SendCommand(Constants.eDaliCommand command_number, byte? data, Constants.eDaliDeviceType? enable_device_type, bool send_twice, ref cDaliResultTestsequences result);

        // Functions: SendCommand ----------------------------------------------
        // sends a DALI command with broadcast or simple device addressing with defined message
        bool SendCommand(Constants.eDaliCommand command_number, byte? data, Constants.eDaliDeviceType? enable_device_type, bool send_twice, ref cDaliResultTestsequences result, string msg);

        // Function: SendCommand -----------------------------------------------
        // sends a DALI command with simple device addressing only
        bool SendCommand(Constants.eDaliCommand command_number, byte? data, Constants.eDaliDeviceType? enable_device_type, Constants.eDaliDeviceType? device_type, bool send_twice, ref cDaliResultTestsequences result);

        // Functions: SendCommand ----------------------------------------------
        // sends a extended DALI command
        bool SendCommand(ushort command_number, byte? data, Constants.eDaliDeviceType? enable_device_type, bool send_twice, ref cDaliResultTestsequences result);

        // Function: SendCommand -----------------------------------------------
        // sends a DALI command with selected addressing
        bool SendCommand(Constants.eAddressType address_type, byte? address_info, Constants.eDaliCommand command_number, byte? data, Constants.eDaliDeviceType? enable_device_type, bool send_twice, ref cDaliResultTestsequences result);

        // Function: SendCommand -----------------------------------------------
        // sends DALI command given in bytes
        bool SendCommandBytes(byte address_byte, byte data_byte, Constants.eDaliDeviceType? enable_device_type, bool send_twice, ref cDaliResultTestsequences result);

        // Function: SendWaveform ----------------------------------
        /// <summary>
        /// Sends a waveform
        /// </summary>
        /// <param name="data">waveform data</param>
        /// <param name="add_timeout_time">for a controlgear answer</param>
        /// <param name="msg">message to the testreport</param>
        /// <param name="result">testreport container</param>
        /// <returns>true: success</returns>
        bool SendWaveform(List<ushort> data, bool add_timeout_time, string msg, ref cDaliResultTestsequences result);

        /// <summary>
        /// Sends a waveform
        /// </summary>
        /// <param name="data">waveform data</param>
        /// <param name="add_timeout_time">for a controlgear answer</param>
        /// <param name="num_forward_frames">Up to four 38-bit long forward frames may be transmitted in a waveform. They are sent first(0) to 4th (3). The indices for this task is 0 to 3.</param>
        /// <param name="msg">message to the testreport</param>
        /// <param name="result">testreport container</param>
        /// <returns>true: success</returns>
        bool SendWaveform(List<ushort> data, bool add_timeout_time, int num_forward_frames, string msg, ref cDaliResultTestsequences result);

        // Functions: SendCommandInBetween --------------------------------------------
        // sends command(1), then waits twice time of defined transmission rate
        // sends before selected command(2), then send command(1) again.
        // Note: This function is still maintained for backwards compatibility reasons
        //       The more generic link-down-up-wait function replaced it
        bool SendCommandInBetween(   Constants.eDaliCommand command_number_twice, byte? data_twice, Constants.eDaliCommand command_number_between, byte? data_between, ref cDaliResultTestsequences result    );
        /// <summary>
        /// Same order as the shorter form, but the between-command gets its own address type and
        /// address info instead of the default addressing.
        /// </summary>
        bool SendCommandInBetween(Constants.eDaliCommand command_number_twice, byte? data_twice, Constants.eAddressType address_type_between, byte? address_info_between, Constants.eDaliCommand command_number_between, byte? data_between, ref cDaliResultTestsequences result);
        /// <summary>
        /// The two device-type arguments affect only the report message, not what is sent; results
        /// follow the COMMAND_IN_BETWEEN_RESULT order of twice, between, twice.
        /// </summary>
        bool SendCommandInBetween(Constants.eDaliCommand command_number_twice, byte? data_twice, Constants.eDaliDeviceType? device_type_twice_for_msg_only, Constants.eAddressType address_type_between, byte? address_info_between, Constants.eDaliCommand command_number_between, byte? data_between, Constants.eDaliDeviceType? device_type_between_for_msg_only, ref cDaliResultTestsequences result);

        // Function: SendCommandList -------------------------------------------
        // sends command list, with defined waiting time in cCommandElement
        bool SendCommandList(List<Constants.cCommandElement> commands, ref cDaliResultTestsequences result);

        // Function: SendCommandAsLoop -----------------------------------------
        // loops through any DALI string ("quick-fire")
        bool SendCommandAsLoop(Constants.eDaliCommand command_number, byte? data, ushort loops, uint loop_delay, ref cDaliResultTestsequences result, string msg);

        // Function: SendCommandAsLoopWithBreak --------------------------------
        // loops DALI string until an expected byte at frame index 8 is received ("quick-fire")
        bool SendCommandAsLoopWithBreak(Constants.eDaliCommand command_number, byte? data, ushort loops, uint loop_delay, byte break_answer, byte break_mask, ref cDaliResultTestsequences result, string msg);

        // Function: SendCommandAsTimeMeasure ----------------------------------
        // waits until answer becomes valid via polling ("quick-fire" for measuring)
        bool SendCommandAsTimeMeasure(Constants.eDaliCommand start_command_number, byte? start_data, Constants.eDaliDeviceType? start_enable_device_type, bool start_send_twice, uint wait_before_polling_in_us, Constants.eDaliCommand polling_command_number, byte? polling_data, ushort polling_loops, uint polling_delay, byte polling_break_answer, byte polling_break_mask, ref cDaliResultTestsequences result, string start_msg, string polling_msg);

        // Function: SendCommandListAsTimeMeasure ------------------------------
        // Calls SendCommandAsTimeMeasure, with a list of commands
        bool SendCommandListAsTimeMeasure(List<Constants.cCommandElement> start_commands, uint wait_before_polling_in_us, Constants.eDaliCommand polling_command_number, byte? polling_data, ushort polling_loops, uint polling_delay, byte polling_break_answer, byte polling_break_mask, ref cDaliResultTestsequences result, string start_msg, string polling_msg);

        // Function: GetNextFrame ----------------------------------------------
        bool GetNextFrame(int time_index, int max_search_count, ref cTimeElement element, ref int found_time_index);

        // box B20 ---------------------------------------------------------------------------------------
        // power and polarity ----------------------------------------------------------------------------

        // Functions: SupplyOnDALI ---------------------------------------------
        // Turn on or off the DALI power supply or change the polarity and wait the predefined delay time.

        bool DisconnectLamps(bool? disconnect, string test_name);
        /// <summary>
        /// A null argument is accepted by every switch here; each call returns a bool for success,
        /// so callers should check it before measuring.
        /// </summary>
        bool DisconnectBattery(bool? disconnect, string test_name);
        /// <summary>
        /// use_connect_delay controls whether the predefined delay runs after switching; without
        /// it, a command sent at once may reach a bus that has not settled.
        /// </summary>
        bool DisconnectDALI(bool? disconnet, bool? use_connect_delay);
        /// <summary>
        /// use_switch_delay works like use_connect_delay: skip it only when the next step waits on
        /// its own.
        /// </summary>
        bool ChangePolarity(bool? invert, bool? use_switch_delay);
        /// <summary>
        /// The overloads without test_name do the same switching, but without the test name they
        /// take for logging.
        /// </summary>
        bool SupplyOnDALI(bool? on);
        /// <summary>
        /// Bus supply and device supply are switched separately, so a test can power the device
        /// while the bus is off, or the other way round.
        /// </summary>
        bool SupplyOnDUT(bool? on);
        /// <summary>
        /// Same as SupplyOnDALI(bool?) but passes a test name for the log.
        /// </summary>
        bool SupplyOnDALI(bool? on, string test_name);
        /// <summary>
        /// Same as SupplyOnDUT(bool?) but passes a test name for the log.
        /// </summary>
        bool SupplyOnDUT(bool? on, string test_name);

        // MESSAGES ---------------------------------------------------------------------------------------

        // Function: ErrorBreak ------------------------------------------------
        bool ErrorBreak(string notice, string test_name);

        // Function: UserQuestion ----------------------------------------------
        // yes = true, no = false
        // if comment is given and user response differs from "expected", an AutoTest comment is generated
        bool UserQuestion(string question, string test_name, string yes_comment, string no_comment, bool no_expected);

        // Function: User Action ----------------------------------------------
        // waits for a manual action
        bool UserAction(string action, string test_name);

        // box B80 ---------------------------------------------------------------------------------------
        // transmitter -----------------------------------------------------------------------------------

        // Function: SetTransmissionRate ----------------------------------------------
        bool SetTransmissionRate(double? transmission_rate);
        /// <summary>
        /// Sets the high and low half-bit times directly instead of a rate; either may be null,
        /// matching the nullable rate overload.
        /// </summary>
        bool SetTransmissionRate(ushort? te_high, ushort? te_low);

        // Function: SetWaveform ------------------------------------------------------
        bool SetWaveform(double? high, double? low, byte? rise, byte? fall, double? current_limit, bool? use_normal_snubber, bool? use_set_delay);

        // Function: SetDefaultState --------------------------------------------------
        // first activates a {test_name}-log, then
        // Turns DUT-power (default: false) and Lamp-disconnect (default: false) and Battery-disconnect (default: false) on or off depending on the parametes,
        // activates a wait time, defined by the general variable.
        void SetDefaultStateStart(bool power_on_dut_at_start, bool? lamp_disconnected = false, bool? battery_disconnected = false);

        // Function: SetDefaultState --------------------------------------------------
        // Turns DUT-power (default: false) and Lamp-disconnect (default: false) and Battery-disconnect (default: false) on or off depending on the parametes,
        // activates a wait time, defined by the general variable.
        // sets log
        // If the last test for the box has not been set yet, the current log (filled by the whole test run) will be set.
        void SetDefaultStateStop(bool power_on_dut_at_end, bool? lamp_disconnected = false, bool? battery_disconnected = false);

        // box B95 ---------------------------------------------------------------------------------------
        // measurement -----------------------------------------------------------------------------------

        // Function: ActivateTrigger ------------------------------------------------------
        /// <summary>
        /// Activates trigger after waiting for a number of force 1-1 transisitions of the Rx active state.
        /// </summary>
        /// <param name="num_trigger_edge">Externalinterpreter triggers when this number of force 1-1 transisions has been detected on Rx. I.e. a frame in case of Dali.</param>
        void ActivateTrigger(int num_trigger_edge);
        /// <summary>
        /// Call this after ActivateTrigger when the trigger is no longer wanted, so a later frame
        /// cannot fire a trigger set for an earlier step.
        /// </summary>
        void DeactivateTrigger();

        // Function: CurrentMeasurement ---------------------------------------------------
        /// <summary>
        /// 開始測量 current，並回傳第一個有量到的數值，有如測到Overflow則會回傳null
        /// </summary>
        /// <returns>成功回傳測量到的 double 數值；Overflow 或失敗回傳 null</returns>
        double? CurrentMeasurement();

        // Function: LightMeasurement -----------------------------------------------------    
        /// <summary>
        /// 開始測量 light，並回傳第一個有量到的數值，有如測到Overflow則會回傳null
        /// </summary>
        /// <returns>成功回傳測量到的 double 數值；Overflow 或失敗回傳 null</returns>
        double? LightMeasurement();

        // Function: AnalogMeasurement ----------------------------------------------------
        /// <summary>
        /// 開始測量 AnalogIn 指定的 port 的值，並回傳第一個有量到的數值，有如測到Overflow則會回傳null
        /// </summary>
        /// <param name="port">0：AnalogIn1, 1: AnalogIn2, 2: AnalogIn3, 3: AnalogIn4</param>
        /// <returns>成功回傳測量到的 double 數值；Overflow 或失敗回傳 null</returns>
        double? AnalogMeasurement(byte port);

        // box B100 --------------------------------------------------------------------------------------
        // gears -----------------------------------------------------------------------------------------

        // Function: SetGearDataValue ----------------------------------------------------------------
        /// <summary>
        /// set gear values. select multiple variables and multiple gear numbers by seperation with ','
        /// </summary>
        bool SetGearDataValue(JalreRio.Bravilix.GearsDefines.aGearDataValue variable, params int[] gear_numbers);

        /// <summary>
        /// The list form sets several variables in one call; the params gear numbers apply each
        /// variable to every listed gear.
        /// </summary>
        bool SetGearDataValue(List<JalreRio.Bravilix.GearsDefines.aGearDataValue> variables, params int[] gear_numbers);

        // Function: GetGearDataValue ----------------------------------------------------------------
        /// <summary>
        /// get a value of gears (!!! only for second hand gears !!!)
        /// </summary>
        bool GetGearDataValue(JalreRio.Bravilix.GearsDefines.aGearDataValue variable, byte gear_number, ref cGearsResultTestsequences result);

        /// <summary>
        /// Gets the gear data from gears.
        /// variable is a list til 32 elements
        /// </summary>
        /// <param name="variable">Expected gear data of type Bravilix.GearsDefines.aGearDataValue</param>
        bool GetGearDataValue(List<JalreRio.Bravilix.GearsDefines.aGearDataValue> variable, byte gear_number, ref cGearsResultTestsequences result);

        // Function: ResetGear ----------------------------------------------------------
        /// <summary>
        /// reset one or more fake gears or all
        /// </summary>
        bool ResetGear(params int[] gear_numbers);

        /// <summary>
        /// lock/unlock gear simulaiton in the interpretersoftware
        /// </summary>
        /// <param name="_lock">locked: true | unlocked : false</param>
        bool LockGearsSimulation(bool _lock);

        // box B110 --------------------------------------------------------------------------------------
        // bus-analyzer ----------------------------------------------------------------------------------

        // Function: DALISniffer ---------------------------------------------------------------
        /// <summary>
        /// starts the sniffer protocol
        /// </summary>
        bool DALISnifferStartMonitor();

        /// <summary>
        /// stops the sniffer protocol
        /// </summary>
        bool DALISnifferStopMonitor(ref List<cDALISnifferMonitorData> protocol);

        /// <summary>
        /// delete the monitor data in the monitor
        /// </summary>
        bool DALISnifferFlushMonitor(ref List<cDALISnifferMonitorData> protocol);

        // box B130 --------------------------------------------------------------------------------------
        // KNX -------------------------------------------------------------------------------------------

        // Function: KnxOpen/CloseConnectionLessConnection -------------------------------------
        // open/close a connection-less connection that is a service for UTILITY and TEST EIBs only
        bool KnxOpenConnectionLessConnection();
        /// <summary>
        /// Connection-less and connected modes have separate open, query and close calls; check the
        /// matching query, since opening one does not open the other.
        /// </summary>
        bool KnxIsConnectionLessConnectionOpened();
        /// <summary>
        /// Close with the same family of call used to open.
        /// </summary>
        bool KnxCloseConnectionLessConnection();

        // Function: GroupMonitor --------------------------------------------------------------
        // start/stop/flush connectionless KNX group data monitoring; 
        // start will insert defined frames, configured in the testsystem configuration (TestSolution.ini) ,into every device discovery
        bool KnxStartGroupMonitor();
        /// <summary>
        /// Stop returns the collected frames through the ref list; the caller supplies the list
        /// instance.
        /// </summary>
        bool KnxStopGroupMonitor(ref List<cKNXGroupMonitorData> protocol);
        /// <summary>
        /// Flush also fills the ref list, so clearing the monitor does not lose what was captured.
        /// </summary>
        bool KnxFlushGroupMonitor(ref List<cKNXGroupMonitorData> protocol);

        // Functions: Group Data ---------------------------------------------------------------
        // write and read commands for group addresses in groups of 255 devices
        // device addresses are referenced to a max of 65025 (255*255) devices per KNX connection
        bool KnxGroupDataWrite(byte main_group, byte middle_group, byte group_address, JalreRio.KNX.Defines.cKNXDefines.eKnxDataType knx_data_type, long knx_data);
        /// <summary>
        /// The array form takes the same three parts as the byte form; the data is passed as a long
        /// whatever the data type, and the data type selects how it is put on the bus.
        /// </summary>
        bool KnxGroupDataWrite(byte[] group_address, JalreRio.KNX.Defines.cKNXDefines.eKnxDataType knx_data_type, long knx_data);
        /// <summary>
        /// The value read arrives in result; the bool only reports whether the call succeeded.
        /// </summary>
        bool KnxGroupDataRead(byte main_group, byte middle_group, byte group_address, JalreRio.KNX.Defines.cKNXDefines.eKnxDataType knx_data_type, ref cKNXResultTestsequences result);
        /// <summary>
        /// Array form of the read above, with the group address parts in one array.
        /// </summary>
        bool KnxGroupDataRead(byte[] group_address, JalreRio.KNX.Defines.cKNXDefines.eKnxDataType knx_data_type, ref cKNXResultTestsequences result);

        // Function: KnxOpen/CloseConnection ---------------------------------------------------
        // connect/disconnect and reset KNX devices for an EMI2 KNX bus connection
        bool KnxOpenConnection();
        /// <summary>
        /// Same as the parameterless open, but also hands back the mask version through the ref
        /// argument.
        /// </summary>
        bool KnxOpenConnection(ref int mask_version);
        /// <summary>
        /// Query before opening or closing, since the connected mode is tracked apart from the
        /// connection-less mode.
        /// </summary>
        bool KnxIsConnectionOpened();
        /// <summary>
        /// Pairs with KnxOpenConnection; KnxResetDevice works over this EMI2 connection, so call it
        /// while the connection is open.
        /// </summary>
        bool KnxCloseConnection();
        /// <summary>
        /// Resets the bus device over the open connection.
        /// </summary>
        bool KnxResetDevice();

        // Functions: Memory -------------------------------------------------------------------
        // write to KNX microcontroller bus device memory (0..255 bytes)
        // read from KNX microcontroller bus device memory (0..255 bytes)
        bool KnxMemoryWrite(int address, params byte[] memory);
        /// <summary>
        /// size is in bytes and follows the 0..255 range given above; the bytes read come back in
        /// result.
        /// </summary>
        bool KnxMemoryRead(int address, int size, ref cKNXResultTestsequences result);

        // Functions: Property -----------------------------------------------------------------
        // write data elements to the bus device memory by accessing its object list
        bool KnxPropertyWrite(int object_index, int property_id, JalreRio.KNX.Defines.cKNXDefines.eKnxPropertyDataTypes data_type, List<byte[]> elements);
        /// <summary>
        /// start_index lets a write begin past the first element; the overload without it starts at
        /// the first element.
        /// </summary>
        bool KnxPropertyWrite(int object_index, int property_id, JalreRio.KNX.Defines.cKNXDefines.eKnxPropertyDataTypes data_type, int start_index, List<byte[]> elements);

        //Functions: Property READ ----------------------------------------------------------------
        // read data elements from the bus device memory by accessing its object list
        bool KnxPropertyRead(int object_index, int property_id, JalreRio.KNX.Defines.cKNXDefines.eKnxPropertyDataTypes data_type, int num_elements, ref cKNXResultTestsequences result);
        /// <summary>
        /// With start_index, num_elements counts from that index.
        /// </summary>
        bool KnxPropertyRead(int object_index, int property_id, JalreRio.KNX.Defines.cKNXDefines.eKnxPropertyDataTypes data_type, int num_elements, int start_index, ref cKNXResultTestsequences result);

        // box B140 --------------------------------------------------------------------------------------
        // DSS -------------------------------------------------------------------------------------------

        // DSS Stack functions -------------------------------------------------------------
        bool SetDssStackVariable(byte ballast_number, JalreRio.Bravilix.DSSDefines.cDSSDefines.eDssStackVariable_102 variable_id, byte variable_value);
        /// <summary>
        /// The ushort overloads exist for 16-bit variables; the byte and ushort forms share the
        /// same variable enum, so the value type picks the overload.
        /// </summary>
        bool SetDssStackVariable(byte ballast_number, JalreRio.Bravilix.DSSDefines.cDSSDefines.eDssStackVariable_102 variable_id, ushort variable_value);
        /// <summary>
        /// index selects one entry of an indexed variable.
        /// </summary>
        bool SetDssStackVariable(byte ballast_number, JalreRio.Bravilix.DSSDefines.cDSSDefines.eDssStackVariable_102 variable_id, ushort variable_value, byte index);
        /// <summary>
        /// Each enum belongs to one stack type, 1.02, 2.01 or 2.02, so the enum chosen also fixes
        /// which stack type is written.
        /// </summary>
        bool SetDssStackVariable(byte ballast_number, JalreRio.Bravilix.DSSDefines.cDSSDefines.eDssStackVariable_201 variable_id, byte variable_value);
        /// <summary>
        /// The 2.02 variables have both byte and ushort setters, like the 1.02 ones.
        /// </summary>
        bool SetDssStackVariable(byte ballast_number, JalreRio.Bravilix.DSSDefines.cDSSDefines.eDssStackVariable_202 variable_id, byte variable_value);
        /// <summary>
        /// 16-bit form for the 2.02 stack.
        /// </summary>
        bool SetDssStackVariable(byte ballast_number, JalreRio.Bravilix.DSSDefines.cDSSDefines.eDssStackVariable_202 variable_id, ushort variable_value);

        // Functions: Get DSS device/gear properties from  the GEAR -------------------------
        // (!!! only for second hand gears !!!)
        // the following methods are only for validating the simulator-software that is providing gear data in a bundle.
        /// <summary>
        /// reads the variable of the stackram of the simulator software (only second hand gears)
        /// type 1.02
        /// </summary>
        /// <param name="ballast_number">gear address of the gear to select</param>
        /// <param name="variable_id">Variable to select</param>
        /// <param name="result">returns informations of the testing stuff</param>
        /// <returns>true: success</returns>
        bool GetDssStackVariable(byte ballast_number, JalreRio.Bravilix.DSSDefines.cDSSDefines.eDssStackVariable_102 variable_id, ref cDSSResultTestsequences result);

        /// <summary>
        /// reads the variable of the stackram of the simulator software (only second hand gears)
        /// type 2.01
        /// </summary>
        /// <param name="ballast_number">gear address of the gear to select</param>
        /// <param name="variable_id">Variable to select</param>
        /// <param name="result">returns informations of the testing stuff</param>
        /// <returns>true: success</returns>
        bool GetDssStackVariable(byte ballast_number, JalreRio.Bravilix.DSSDefines.cDSSDefines.eDssStackVariable_201 variable_id, ref cDSSResultTestsequences result);

        /// <summary>
        /// reads the variable of the stackram of the simulator software (only second hand gears)
        /// type 2.02
        /// </summary>
        /// <param name="ballast_number">gear address of the gear to select</param>
        /// <param name="variable_id">Variable to select</param>
        /// <param name="result">returns informations of the testing stuff</param>
        /// <returns>true: success</returns>
        bool GetDssStackVariable(byte ballast_number, JalreRio.Bravilix.DSSDefines.cDSSDefines.eDssStackVariable_202 variable_id, ref cDSSResultTestsequences result);

        // box B200 --------------------------------------------------------------------------------------
        // block management ------------------------------------------------------------------------------

        // Functions: Begin/Cancel/End Block -----------------------------------
        bool BeginBlock();
        /// <summary>
        /// CancelBlock and EndBlock both close a block opened by BeginBlock; cancel discards it and
        /// end completes it.
        /// </summary>
        bool CancelBlock();
        /// <summary>
        /// Every BeginBlock should reach exactly one EndBlock or CancelBlock before the next block
        /// starts.
        /// </summary>
        bool EndBlock();
    }
}
