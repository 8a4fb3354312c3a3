/*
 * Maps each information type to the ordered list of value types that follow its type byte. It also
 * offers a byte-to-type lookup and a count check used with cInformationData. The order of entries
 * in each case is the wire order that cInformationData.FromBytes and ToBytes rely on.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalreRio.Bravilix.GearsDefines
{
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

        /// <summary>
        /// Returns null for UNKNOWN and for any value without a case, and callers treat null as a
        /// type they cannot parse. Reordering or adding entries changes the byte layout of that
        /// type.
        /// </summary>
        public static List<Type> GetValueTypes(eInformationType type)
        {
            List<Type> ret = SupportLibrary.List.cList<Type>.CreateList();

            switch(type)
            {
                case eInformationType.GENERAL: 
                    ret.Add(typeof(cUChar)); //INFORMATION_TYPE_GENERAL_FIRMWARE_VERSION
                    ret.Add(typeof(cUChar)); //INFORMATION_TYPE_GENERAL_FIRMWARE_STEP
                    ret.Add(typeof(cUShort));//INFORMATION_TYPE_GENERAL_FIRMWARE_SVN
                    ret.Add(typeof(cUChar)); //INFORMATION_TYPE_GENERAL_BOARD_VERSION
                    ret.Add(typeof(cUChar)); //INFORMATION_TYPE_GENERAL_PROTOCOL_VERSION
                    ret.Add(typeof(cULong)); //INFORMATION_TYPE_GENERAL_UNIQUE_ID
                    ret.Add(typeof(cUShort));//INFORMATION_TYPE_GENERAL_MAXIUM_DATAGEARS
                    break;

                case eInformationType.GEARS_SIMULATOR:
                    ret.Add(typeof(cUChar)); //Current output states
                    ret.Add(typeof(cULongLong)); //Gears state [111 downto 000], this is a up counter
                    ret.Add(typeof(cULongLong)); //Gears state [223 downto 112], this is a up counter
                    ret.Add(typeof(cULongLong)); //Gears state [335 downto 224], this is a up counter                    
                    break;

                case eInformationType.APPLICIATION_CONTROLLERS_SIMULATOR:
                    ret.Add(typeof(cUChar)); //Springy state
                    break;

                case eInformationType.INPUT_DEVICES_SIMULATOR:
                    ret.Add(typeof(cUChar)); //Current output state
                    ret.Add(typeof(cULongLong)); //Loopback active gears
                    break;

                default: return null;
            }

            return ret;
        }

        /// <summary>
        /// Returns true only when the type has a value list and the record holds exactly that many
        /// values; the kinds of the values are not compared. A null record or null values give
        /// false.
        /// </summary>
        public static bool IsValid(cInformationData information_data)
        {
            if (information_data != null)
            {
                List<Type> value_types = GetValueTypes(information_data.m_info_type);

                if (value_types != null)
                {
                    if (information_data.m_info_values != null)
                    {
                        if (value_types.Count == information_data.m_info_values.Count)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// The byte goes to cEnum.GetEnum with UNKNOWN as the fallback, and GetValueTypes then
        /// rejects UNKNOWN.
        /// </summary>
        public static eInformationType GetInformationType(byte info_type)
        {
            return SupportLibrary.Enum.cEnum.GetEnum<eInformationType>(info_type, eInformationType.UNKNOWN);
        }
    }
}
