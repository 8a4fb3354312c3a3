/*
 * Reads command-line flags into static settings on FormGears, then starts the Windows Forms
 * message loop with a new FormGears window. The flags are applied before the form is constructed,
 * so anything the form reads from those fields when it is created sees the parsed values.
 */
using System;
using System.Windows.Forms;

namespace QuameRel
{
    internal static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Arguments are processed in order, so when a flag repeats, the last occurrence wins.
            // Arguments that match nothing fall through the default branch and are ignored.
            foreach (string x in args)
            {
                if (x == null)
                {
                    continue;
                }

                switch (x)
                {
                    // Matching is exact and case-sensitive, so "Enable_Expert_Mode" would be
                    // ignored.
                    case "enable_expert_mode": FormGears.USE_EXPERT_MODE = true; break;
                    default:
                        {
                            if (x.StartsWith("overwrite_device_type="))
                            {
                                var flag_type = x.Replace("overwrite_device_type=", "");

                                // An unknown code, such as "overwrite_device_type=XYZ", matches no
                                // case and leaves USE_DEVICE_TYPE at its prior value.
                                switch (flag_type)
                                {
                                    case "PBL": FormGears.USE_DEVICE_TYPE = BravilixAPI.Global.Defines.eHardwareDeviceType.BravilixLab; break;
                                    case "PBL2": FormGears.USE_DEVICE_TYPE = BravilixAPI.Global.Defines.eHardwareDeviceType.BravilixLab2; break;
                                    case "PBG": FormGears.USE_DEVICE_TYPE = BravilixAPI.Global.Defines.eHardwareDeviceType.CalviLor; break;
                                    case "PBD": FormGears.USE_DEVICE_TYPE = BravilixAPI.Global.Defines.eHardwareDeviceType.BravilixDiagnostic; break;
                                    case "PBS": FormGears.USE_DEVICE_TYPE = BravilixAPI.Global.Defines.eHardwareDeviceType.BravilixSniffer; break;
                                    case "PBDongle": FormGears.USE_DEVICE_TYPE = BravilixAPI.Global.Defines.eHardwareDeviceType.BravilixDongle; break;
                                    case "PBSite": FormGears.USE_DEVICE_TYPE = BravilixAPI.Global.Defines.eHardwareDeviceType.BravilixSite; break;
                                }
                            }

                            if (x.StartsWith("search_path="))
                            {
                                var search_path = x.Replace("search_path=", "");

                                // An empty value, as in "search_path=", keeps the existing
                                // SEARCH_PATH.
                                if (!string.IsNullOrEmpty(search_path))
                                {
                                    FormGears.SEARCH_PATH = search_path;
                                }
                            }
                            break;
                        }
                }
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormGears());
        }
    }
}
