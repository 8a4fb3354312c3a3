using System;
using System.Collections.Generic;

namespace JalreRio.Bravilix.Defines
{
    /// <summary>
    /// The information types of these defines; the value types are those of
    /// GearsDefines.cInformationDataEnums, each taken as the data type of the same name here.
    /// </summary>
    public static class cInformationDataEnums
    {
        public enum eInformationType : int
        {
            UNKNOWN = -1,
            GENERAL = 0,
            GEARS_SIMULATOR = 1,
            APPLICIATION_CONTROLLERS_SIMULATOR = 2,
            INPUT_DEVICES_SIMULATOR = 3,
        }

        public static List<Type> GetValueTypes(eInformationType type)
        {
            return cDeviceDataEnums.ToDefinesTypes(GearsDefines.cInformationDataEnums.GetValueTypes((GearsDefines.cInformationDataEnums.eInformationType)type));
        }
    }
}
