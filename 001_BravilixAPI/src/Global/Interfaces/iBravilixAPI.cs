using System.Collections.Generic;
using System.Linq;

using JalreRio.Bravilix.GearsDefines;

using BravilixAPI.Global.Defines;

namespace BravilixAPI.Global.Interfaces
{
    /// <summary>
    /// Takes each received byte together with the frame data that goes with it.
    /// </summary>
    public delegate void dBravilixDirectReceive(byte new_byte, List<byte> frame_data);

    // for receiving responses from the module
    public delegate void dBravilixReceive(eBravilixAnswerResult result, List<object> parameters);

    /// <summary>
    /// Init must succeed before any receive event is added; ConnectToBravilix takes an entry from
    /// GetBravilixList plus the PIN.
    /// </summary>
    public interface iBravilixAPI
    {
        // core functions
        bool Init();
        bool Uninit();

        // add custom receive events (must be called after Init())
        bool AddUpdateReceiveEvent(dBravilixReceive non_triggered_receive);
        /// <summary>
        /// Answer events receive triggered responses, while update events receive non-triggered
        /// ones.
        /// </summary>
        bool AddAnswerReceiveEvent(dBravilixReceive triggered_receive);
        bool AddSpecialReceiveEvent(dBravilixReceive special_receive);

        // connection
        bool GetBravilixList(List<cBravilixConnectionInfo> bravilix_list);
        bool ConnectToBravilix(cBravilixConnectionInfo connection, string pin);

        // E: Telling the API to ignore all pending commands already in the API queue which have not yet be sent to the Bravilix module.
        bool FlushQueues();

        // other
        void SetFrameID(ushort frame_id);
        /// <summary>
        /// Sets the retry count given to commands queued afterwards.
        /// </summary>
        void SetRetries(int retries);
        int GetRetries();

        // commands
        eBravilixResult GetDeviceInformation(cInformationDataEnums.eInformationType information_type);
        /// <summary>
        /// The params arrays let several values be sent in one call.
        /// </summary>
        eBravilixResult SetDeviceDataValue(params cDeviceData[] device_data_list);
        eBravilixResult GetDeviceDataValue(params cDeviceDataType[] device_data_type_list);

        eBravilixResult EnableTrigger(cTriggerSource trigger_source, cTriggerCondition trigger_condition);
        eBravilixResult SetSoftTriggerCondition(cTriggerSource trigger_source);
        eBravilixResult SetCalibrationOutputMode(bool enable);

        eBravilixResult Wait(cBravilixUCharEnums.eWaitMode wait_mode, uint wait_duration);
        eBravilixResult FlushCommunicationPipe();
        eBravilixResult ResetDevice();
        eBravilixResult RebootDevice();

        eBravilixResult AddSessionBufferTiming(bool buffer_clear, cSessionControl session_control, params cTimingData[] timing_data_list);
        eBravilixResult AddSessionBufferBitFrame(bool buffer_clear, cSessionControl session_control, params cBitFrameData[] bit_frame_data_list);
        eBravilixResult AddSessionPipeBitFrame(bool pipe_clear, bool pipe_start, cSessionControl session_control, params cBitFrameData[] bit_frame_data_list);

        eBravilixResult StopCurrentSessionTransmission();
        eBravilixResult ClearSessionBufferAndSessionPipe();

        eBravilixResult LockGearsSimulation(bool _lock);
        /// <summary>
        /// The change_id together with the address mask selects which simulated gears receive the
        /// values.
        /// </summary>
        eBravilixResult SetGearDataValue(ushort change_id, cGearsAddressMask gears, params cGearData[] gear_data_list);
        eBravilixResult GetGearDataValue(byte gear, params cGearDataType[] gear_data_type_list);
        eBravilixResult ResetGear(cGearsAddressMask gears);
    }
}
