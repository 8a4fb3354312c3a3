using System;
using System.Collections.Generic;

namespace JalreRio.Bravilix.Defines
{
    /// <summary>
    /// The device data of these defines; the value types are those of GearsDefines.cDeviceDataEnums,
    /// each taken as the data type of the same name here.
    /// </summary>
    public static class cDeviceDataEnums
    {
        public enum eDeviceDataCategory
        {
            UNKNOWN = -1,
            READ_WRITE = 0,
            WRITE_ONLY,
            READ_ONLY,
            CALIBRATION,
        }

        public enum eSnubberSelect
        {
            UNKNOWN = -1,
            CLASSIC_SNUBBER = 0,
            ADVANCED_SNUBBER = 1
        }

        // named as value types by cUChar.FromObject; their members are in no file
        public enum eExternalTriggerCouplingMode { }
        public enum eMainsStageSelect { }
        public enum eBPSStageSelect { }
        public enum eTransmitterStageSelect { }
        public enum eReferenceSinkStageSelect { }

        public static List<Type> GetValueTypes(cDeviceDataType data_type)
        {
            if (data_type == null)
                return null;
            GearsDefines.cDeviceDataType gears_type = new GearsDefines.cDeviceDataType((GearsDefines.cDeviceDataEnums.eDeviceDataCategory)data_type.m_category, data_type.m_id, data_type.m_parameters);
            return ToDefinesTypes(GearsDefines.cDeviceDataEnums.GetValueTypes(gears_type));
        }

        /// <summary>
        /// GearsDefines data types to the ones of the same name here; null stays null.
        /// </summary>
        internal static List<Type> ToDefinesTypes(List<Type> gears_types)
        {
            return gears_types?.ConvertAll(t => typeof(cDeviceDataEnums).Assembly.GetType(typeof(cDeviceDataEnums).Namespace + "." + t.Name, true));
        }
    }
}
