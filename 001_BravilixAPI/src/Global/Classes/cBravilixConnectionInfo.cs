/*
 * Describes one reachable device: its physical layer, host id, device type, COM port name and two
 * status flags, all fixed at construction. It can be built from an enum value or from a device
 * name parsed into that enum, and both paths force CalviLor entries active. GetName turns the type
 * into a display name through m_device_names, and ToString appends the port, so a BravilixLab on
 * COM3 prints as "BravilixLab (COM3)".
 */
using System;
using System.Collections.Generic;
using BravilixAPI.Global.Defines;
using Defines = BravilixAPI.Global.Defines;

namespace BravilixAPI
{
    public class cBravilixConnectionInfo
    {
        public readonly Defines.ePhysicalLayerType m_physical_layer_type;
        public readonly int m_host_id;
        public readonly eHardwareDeviceType m_device_type;
        public readonly string m_device_comport_name;
        public readonly bool m_device_comport_in_use;
        public readonly bool m_device_is_active;
        /// <summary>
        /// Further components of the device, each updated after this one; null for none.
        /// </summary>
        public List<cBravilixConnectionInfo> multichannel_connection_info = null;

        public cBravilixConnectionInfo(Defines.ePhysicalLayerType physical_layer_type, int host_id, eHardwareDeviceType device_type, string comport_name, bool comport_in_use, bool device_is_active)
        {
            m_physical_layer_type = physical_layer_type;
            m_host_id = host_id;
            m_device_type = device_type;
            m_device_comport_name = comport_name;
            m_device_comport_in_use = comport_in_use;
            m_device_is_active = device_is_active;

            // A CALVILOR device is always reported active, whatever device_is_active says.
            if (m_device_type == eHardwareDeviceType.CalviLor)
            {
                m_device_is_active = true;
            }
            
        }

        public cBravilixConnectionInfo(Defines.ePhysicalLayerType physical_layer_type, int host_id, string device_name, string comport_name, bool comport_in_use, bool device_is_active)
        {
            m_physical_layer_type = physical_layer_type;
            m_host_id = host_id;
            // The support library parses the name into eHardwareDeviceType, so from here on this
            // constructor sets the same fields as the enum-typed one.
            m_device_type = SupportLibrary.Enum.cEnum.GetEnum<eHardwareDeviceType>(device_name, false);
            m_device_comport_name = comport_name;
            m_device_comport_in_use = comport_in_use;
            m_device_is_active = device_is_active;

            // The same CalviLor override as in the other constructor keeps both ways of building
            // an entry in agreement.
            if (m_device_type == eHardwareDeviceType.CalviLor)
            {
                m_device_is_active = true;
            }
        }

        /// <summary>
        /// Only the six readonly fields are copied, so multichannel_connection_info is not carried
        /// over and stays null in the copy.
        /// </summary>
        public cBravilixConnectionInfo GetCopy()
        {
            return new cBravilixConnectionInfo(m_physical_layer_type, m_host_id, m_device_type, m_device_comport_name, m_device_comport_in_use, m_device_is_active);
        }

        public string GetName()
        {
            // The enum value is used directly as the index: Unknown (0) maps to "Unknown" and
            // BravilixLab (1) to "BravilixLab".
            return m_device_names[(int)m_device_type];
        }

        public override string ToString()
        {
            return (GetName() + " (" + m_device_comport_name + ")");
        }

        /// <summary>
        /// The order must follow the numeric values of eHardwareDeviceType, because GetName indexes
        /// this array with the type cast to int. A value below 0 or above 8 throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static readonly string[] m_device_names = { "Unknown", "BravilixLab", "CalviLor", "BravilixDiagnostic", "BravilixSniffer", "BravilixDongle", "BravilixSite", "BravilixLab2", "SystemCom" };
    }
}
