/*
 * Drives a firmware download over a serial link to a device bootloader that speaks the command set
 * in eSTMCommand and eSTMAnswer. Callers first set firmware and connection parameters;
 * StartBootloader then runs MainThread on its own thread, while IsActive and TryAbortDownload read
 * or steer it through shared fields. MainThread splits the image into pages, connects through
 * cBravilixAPI in direct mode, triggers the bootloader, checks its version and product id, erases
 * flash, writes and optionally reads back every page, and ends with a closing command. Received
 * bytes come in through the UpdateStream callback into m_stream, which the WaitFor methods consume
 * under a lock after SendCommand sends each request. Progress builds up in m_logdata, goes to the
 * update delegates on each change, and is appended to a log file when the run ends; for
 * multichannel connections the cycle repeats per sub-connection.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Threading;

using BravilixAPI;
using BravilixAPI.Global.Defines;
using SupportLibrary.Time;

namespace Bootloader.CalviLor
{
    public class cBootloaderSTM
    {
        /// <summary>
        /// Pause in milliseconds after each protocol step, and the poll interval of every WaitFor
        /// loop.
        /// </summary>
        private const int DEFAULT_THREAD_SLEEP_DURATION = 10;

        /// <summary>
        /// The single-byte replies the target sends after each request phase; any other byte seen
        /// while waiting for one of these is dropped.
        /// </summary>
        private enum eSTMAnswer : byte
        {
            ACK = 0x79,
            NACK = 0x1f,
        };

        /// <summary>
        /// Command codes sent as the first byte of a request; every command except
        /// TRIGGER_BOOTLOADER goes out followed by its bitwise complement.
        /// </summary>
        private enum eSTMCommand : byte
        {
            TRIGGER_BOOTLOADER = 0x7f,

            GET                     = 0x00,
            GETVERSION              = 0x01,
            GETID                   = 0x02,
            READMEMORY              = 0x11,
            GO                      = 0x21,
            WRITEMEMORY             = 0x31,
            ERASE                   = 0x43,
            EXTENDEDERASE           = 0x44,
            WRITEPROTECT            = 0x63,
            WRITEUNPROTECT          = 0x73,
            REBOOT                  = 0x74,
            READPROTECT             = 0x82,
            READUNPROTECT           = 0x92,
        };

        private cBravilixAPI m_api;

        /// <summary>
        /// Accepted product ids; the GETID reply must equal one of these for the download to go on.
        /// </summary>
        private ushort[] PID = new ushort[] { 0x0413, 0x0450 };

        private string m_filename;
        /// <summary>
        /// Receive buffer filled by UpdateStream on the API's thread and drained from the front by
        /// the WaitFor methods; always locked on itself.
        /// </summary>
        private List<byte> m_stream = new List<byte>();
        /// <summary>
        /// Collects every received byte of the current connection; it is cleared per connection but
        /// never drained.
        /// </summary>
        private List<byte> m_stream_shadow = new List<byte>();

        /// <summary>
        /// Hands each received byte from UpdateStream into m_stream; locked on itself.
        /// </summary>
        private Queue<byte> m_stream_queue = new Queue<byte>();

        /// <summary>
        /// Whole log text of the current run; AddLog rewrites it and the full text is passed to the
        /// update delegates each time.
        /// </summary>
        public string m_logdata = "";

        /// <summary>
        /// One buffer of m_page_size bytes per page, allocated up front for m_max_num_pages pages
        /// and refilled by each firmware load.
        /// </summary>
        private List<byte[]> m_pages;
        private List<byte[]> m_pages_read;
        /// <summary>
        /// Pages used by the last loaded image; MainThread writes pages 0 to m_num_pages - 1.
        /// </summary>
        private int m_num_pages;
        private int m_max_num_pages = 0;
        private int m_page_size = 0;
        /// <summary>
        /// Index of the page being written, also reported by IsActive as the current step.
        /// </summary>
        private int m_page_cnt;

        /// <summary>
        /// Set before the worker thread starts and cleared when MainThread ends or when
        /// ConnectionLostCallback gives up; every step of MainThread checks it.
        /// </summary>
        private bool m_download_active = false;
        /// <summary>
        /// Abort request; MainThread checks it before each step, so a command in flight still
        /// completes first.
        /// </summary>
        private bool m_try_abort = false;
        /// <summary>
        /// Result of the last download cycle: 0 not finished or aborted, 1 success, -1 protocol
        /// failure, -2 connect failure.
        /// </summary>
        public int m_download_result = 0;

        /// <summary>
        /// -1 selects the main connection; 0 and up index multichannel_connection_info.
        /// </summary>
        private int m_current_multichannel_id;
        private int m_max_multichannels;

        /// <summary>
        /// ConnectionLostCallback treats a timeout as a failure only while this is true.
        /// </summary>
        private bool m_timeout_exception_valid;

        /// <summary>
        /// Whether a failed trigger may be retried with a manual power cycle;
        /// m_trigger_with_power_cycle switches SendCommand to that variant for the retry only.
        /// </summary>
        private bool m_use_trigger_with_power_cycle = false;
        private bool m_trigger_with_power_cycle = false;

        private string m_pw;

        cBravilixConnectionInfo m_connection = null;

        /// <summary>
        /// Optional delegate that receives the whole log text after each AddLog call.
        /// </summary>
        public dUpdate m_update;

        private int m_id;
        private dUpdateCallback m_update_callback;

        public bool m_recover_only = false;
        /// <summary>
        /// Passed to ConnectToBravilixDirectMode when the link is opened.
        /// </summary>
        private bool m_power_via_dtr = true;
        /// <summary>
        /// When set, the wait in milliseconds after connecting, before queues are flushed.
        /// </summary>
        private int? m_powerup_delay_ms = null;

        /// <summary>
        /// Enables the read-back and byte-by-byte compare of each page after it is written.
        /// </summary>
        private bool m_verify_flash_write = true;

        /// <summary>
        /// When set, replaces the device-type baud rate chosen in MainThread.
        /// </summary>
        private int? m_overwrite_baudrate = null;

        Assembly m_file_embedded_assembly = null;

        /// <summary>
        /// Milliseconds to wait after RTS is released, after the second power-on prompt and before
        /// the API is re-initialised.
        /// </summary>
        const int startup_sleep_duration = 1000;
        /// <summary>
        /// Milliseconds waited after disconnecting and after RTS is raised when triggering.
        /// </summary>
        const int com_close_sleep_duration = 500;
        /// <summary>
        /// Flash address of page 0; page n is written at this base plus n times m_page_size.
        /// </summary>
        const int FLASH_MEMORY_BASE_ADDRESS = 0x08000000;

        /// <summary>
        /// The last flag has no counterpart in this class.
        /// </summary>
        public void SetFirmwareParameters(string filename, Assembly file_embedded_assembly, int page_size, int max_num_pages, bool unused)
        {
            m_filename = filename;
            m_file_embedded_assembly = file_embedded_assembly;

            m_page_size = page_size;
            m_max_num_pages = max_num_pages;
            // Buffers are only allocated when both values are non-zero, so with a zero value the
            // previous buffers, or null, remain in place.
            if ((m_page_size != 0) && (m_max_num_pages != 0))
            {
                m_pages = new List<byte[]>();
                m_pages_read = new List<byte[]>();
                for (int i = 0; i < m_max_num_pages; i++)
                {
                    m_pages.Add(new byte[m_page_size]);
                    m_pages_read.Add(new byte[m_page_size]);
                }
            }
            // The page count is filled in later by BootloaderSTM_LoadFirmwares for each download
            // cycle.
            m_num_pages = 0;
        }

        /// <summary>
        /// The id tags each log update that goes to update_callback.
        /// </summary>
        public cBootloaderSTM(int id, cBravilixAPI api, dUpdateCallback update_callback)
        {
            m_id = id;
            m_update_callback = update_callback;

            // Without a supplied API object a private one is created; either way it is reset with
            // Uninit and Init before use.
            if (api == null)
            {
                m_api = new cBravilixAPI();
            }
            else
            {
                m_api = api;
            }
            m_api.Uninit();
            m_api.Init();
            // Registers the handler that reacts to a lost or timed-out port during a download.
            m_api.AddSpecialReceiveEvent(ConnectionLostCallback);
            m_api.MuteStreamLostTimeout(true);
        }

        public bool GetBravilixList(List<cBravilixConnectionInfo> bravilix_list)
        {
            // Listing devices is refused while a download holds the API.
            if (!m_download_active)
            {
                return m_api.GetBravilixList(bravilix_list);
            }
            else
            {
                return false;
            }
        }

        public bool SetConnectionParameters(cBravilixConnectionInfo connection, string pw, int? overwrite_baudrate, bool power_via_dtr, int? powerup_delay_ms, bool verify_flash_write, bool use_trigger_with_power_cycle, bool recover_only)
        {
            // Parameters are only taken while no download runs, so a running cycle keeps a stable
            // configuration; false means nothing was changed.
            if (!m_download_active)
            {
                m_connection = connection;
                m_pw = pw;
                m_overwrite_baudrate = overwrite_baudrate;
                m_verify_flash_write = verify_flash_write;
                m_power_via_dtr = power_via_dtr;
                m_powerup_delay_ms = powerup_delay_ms;
                m_use_trigger_with_power_cycle = use_trigger_with_power_cycle;
                m_recover_only = recover_only;
                return true;
            }
            return false;
        }

        public void TryAbortDownload()
        {
            // Only flags the request; MainThread notices it at its next check and logs "Update
            // aborted." at the end.
            if (m_download_active)
            {
                m_try_abort = true;
                m_logdata += "Try abort.\r\n";
            }
        }

        public bool IsActive(ref int step, ref int max_step, ref int current_download_cycle, ref int num_download_cycles)
        {
            // The ref values are only written while active, otherwise they keep what the caller
            // passed in.
            if (m_download_active)
            {
                step = m_page_cnt;
                max_step = m_num_pages;
                // Both counts are shifted by one because the main connection counts as a cycle:
                // with two sub-connections the first cycle reports 0 of 3.
                current_download_cycle = m_current_multichannel_id + 1;
                num_download_cycles = m_max_multichannels + 1;
            }
            return m_download_active;
        }

        public bool IsActive()
        {
            return m_download_active;
        }

        /// <summary>
        /// Runs MainThread on a thread of its own; the bootloader is active as soon as this returns.
        /// </summary>
        public void StartBootloader()
        {
            // Set here as well as in MainThread so IsActive is already true before the new thread
            // runs.
            m_download_active = true;
            SupportLibrary.Threading.cThread.Create(MainThread, true).Start();
        }

        private string GetChannelIDString(int channel)
        {
            // Maps channel indexes 0 to 7 to the letters that replace "%X" in the firmware file
            // name; any other index, including -1 for the main connection, gives an empty string.
            switch (channel)
            {
                case 0: return "a";
                case 1: return "b";
                case 2: return "c";
                case 3: return "d";
                case 4: return "e";
                case 5: return "f";
                case 6: return "g";
                case 7: return "h";
            }
            return "";
        }

        public void MainThread()
        {
            System.Threading.Thread.CurrentThread.Name = "Bootloader Main Thread";

            bool next_multichannel_update;

            // Starting at -1 makes the first cycle use the main connection; each successful cycle
            // increments it, so with two sub-connections the run goes -1, 0, 1 and stops when it
            // reaches 2.
            m_current_multichannel_id = -1;

            m_max_multichannels = 0;
            if (m_connection.multichannel_connection_info != null)
            {
                m_max_multichannels = m_connection.multichannel_connection_info.Count;
            }

            m_download_active = true;
            m_try_abort = false;

            // The log is reset per run, not per cycle, so all cycles of one run end up in the same
            // saved block.
            m_logdata = "";
            m_logdata += "-----------------------------------\r\n";
            m_logdata += DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "\r\n";
            m_logdata += "-----------------------------------\r\n";

            do
            {
                next_multichannel_update = false;

                // Per-cycle state is reset so that one cycle's result or progress does not carry
                // into the next.
                m_download_result = 0;
                m_page_cnt = 0;
                m_timeout_exception_valid = false;
                // The image is reloaded each cycle because the file name can differ per channel;
                // on the first cycle "%X" is replaced with the empty string.
                if (BootloaderSTM_LoadFirmwares(GetChannelIDString(m_current_multichannel_id)) && m_api != null)
                { //Firmware is ready for update
                    if(!m_try_abort && m_download_active)
                    {
                        cBravilixConnectionInfo connection = null;
                        // Picks the main connection or the current sub-connection.
                        if(m_current_multichannel_id<0) connection = m_connection; else connection = m_connection.multichannel_connection_info[m_current_multichannel_id];

                        // Default rate is 115200, raised to 921600 for SystemCom devices and
                        // replaced entirely by m_overwrite_baudrate when set.
                        int baudrate = 115200;
                        if(connection.m_device_type == eHardwareDeviceType.SystemCom) baudrate = 921600;

                        if (m_overwrite_baudrate!=null)
                        {
                            baudrate = m_overwrite_baudrate.Value;
                        }

                        // The link opens with even parity and routes every received byte to
                        // UpdateStream.
                        if (m_api.ConnectToBravilixDirectMode(connection, m_pw, baudrate, Parity.Even, null, UpdateStream, m_power_via_dtr, false))
                        {
                            if (m_powerup_delay_ms != null) Thread.Sleep(m_powerup_delay_ms.Value);
                            // Drops anything received during power-up so it cannot be taken for a
                            // bootloader reply.
                            m_api.FlushQueues();

                            bool result = true;

                            List<byte> out_data = new List<byte>();

                            ClearStream();
                            m_stream_shadow.Clear();

                            // Set from the command list that the GET reply returns; at least one
                            // must be true for the erase step.
                            bool erase_allowed = false;
                            bool extended_erase_allowed = false;

                            AddLog("Serial connection established.", true);

                            if (result && m_download_active && !m_try_abort)
                            {
                                AddLog("Trigger bootloader => ", false);
                                result = SendCommand(eSTMCommand.TRIGGER_BOOTLOADER, ref out_data);
                                if (result) AddLog("ok", true); else AddLog("failed", true);
                                Thread.Sleep(DEFAULT_THREAD_SLEEP_DURATION);

                                // The power-cycle retry only runs after a plain trigger failed and
                                // the option is on; the flag is cleared right after so later
                                // triggers use the plain variant again.
                                if(!result && m_use_trigger_with_power_cycle)
                                {
                                    m_trigger_with_power_cycle = true;
                                    AddLog("Trigger bootloader (via power cycle) => ", false);
                                    result = SendCommand(eSTMCommand.TRIGGER_BOOTLOADER, ref out_data);
                                    if (result) AddLog("ok", true); else AddLog("failed", true);
                                    Thread.Sleep(DEFAULT_THREAD_SLEEP_DURATION);

                                    m_trigger_with_power_cycle = false;
                                }
                            }

                            if (result && m_download_active && !m_try_abort)
                            {
                                // Names kept as they stand; the first holds the version byte of
                                // the GET reply, the second the one from GETVERSION.
                                byte version_mayor=0, version_minor=0;
                                ushort pid = 0;

                                AddLog("Check bootloader => ", false);

                                // The GET reply is the version byte followed by the codes of
                                // supported commands, which are scanned for the two erase
                                // commands.
                                result = SendCommand(eSTMCommand.GET, ref out_data);
                                // A short or empty reply makes the index throw; the catch then
                                // treats the bootloader as unknown and no erase as allowed.
                                try
                                {
                                    if (result) version_mayor = out_data[0];

                                    for (int i = 1; i < out_data.Count; i++)
                                    {
                                        if (out_data[i] == (byte)eSTMCommand.ERASE) erase_allowed = true;
                                        if (out_data[i] == (byte)eSTMCommand.EXTENDEDERASE) extended_erase_allowed = true;
                                    }
                                }
                                catch
                                {
                                    version_mayor = 0;
                                    erase_allowed = false;
                                    extended_erase_allowed = false;
                                }

                                // Each further query is combined into result, so one failed query
                                // fails the whole check.
                                result &= SendCommand(eSTMCommand.GETVERSION, ref out_data);
                                try
                                {
                                    if (result) version_minor = out_data[0];
                                }
                                catch
                                {
                                    version_minor = 0;
                                }

                                result &= SendCommand(eSTMCommand.GETID, ref out_data);
                                try
                                {
                                    // The GETID reply holds the id high byte first; for example
                                    // bytes 0x04, 0x13 give 0x0413.
                                    if (result) pid = System.Convert.ToUInt16(out_data[0] << 8 | out_data[1]);
                                }
                                catch
                                {
                                    pid = 0;
                                }

                                if (result)
                                {                                        
                                    bool pid_matches = false;
                                    foreach (ushort id in PID)
                                    {
                                        if (pid == id) pid_matches = true;
                                    }

                                    // Passes only if both version bytes agree, equal 0x30 or 0x31,
                                    // and the product id is in PID.
                                    result = ((version_mayor == 0x30 || version_mayor == 0x31) && (version_mayor == version_minor)) && pid_matches;
                                }

                                if (result) AddLog("ok", true); else AddLog("failed", true);
                                Thread.Sleep(DEFAULT_THREAD_SLEEP_DURATION);
                            }

                            if (result)
                            {
                                // Normal erase is preferred when both are listed; each erase sends
                                // an empty list, which SendCommand reads as a full erase request.
                                if (erase_allowed)
                                {
                                    AddLog("Full erase by normal erase => please wait", true, false);
                                    out_data = new List<byte>();
                                    result = SendCommand(eSTMCommand.ERASE, ref out_data);
                                    if (result) AddLog("Full erase by normal erase => ok", true, true); else AddLog("Full erase by normal erase => failed", true, true);
                                }
                                else if (extended_erase_allowed)
                                {
                                    AddLog("Full erase by extended erase => please wait", true, false);
                                    out_data = new List<byte>();
                                    result = SendCommand(eSTMCommand.EXTENDEDERASE, ref out_data);
                                    if (result) AddLog("Full erase by extended erase => ok", true, true); else AddLog("Full erase by extended erase => failed", true, true);
                                }
                                else
                                {
                                    AddLog("Erase not suported => abort", true);
                                    result = false;
                                }

                                Thread.Sleep(DEFAULT_THREAD_SLEEP_DURATION);
                            }
                            // The log line "0 of N pages" is later replaced in place, so the log
                            // shows one progress line that keeps updating.
                            if (result)
                            {
                                string msg = "Write ";
                                if (m_verify_flash_write) msg = "Write and check ";
                                AddLog(msg + "0 of " + m_num_pages.ToString() + " pages => please wait", true, false);
                                // The loop ends at the first failed page, on abort or when the
                                // download is stopped; m_page_cnt stays readable by IsActive while
                                // it runs.
                                for (m_page_cnt = 0; ((m_page_cnt < m_num_pages) & result) && m_download_active && !m_try_abort; m_page_cnt++)
                                {
                                    if (result && m_download_active && !m_try_abort)
                                    {
                                        // For page 3 with 256-byte pages this is 0x08000000 + 768
                                        // = 0x08000300, sent big-endian as 0x08, 0x00, 0x03, 0x00.
                                        int addr = FLASH_MEMORY_BASE_ADDRESS + m_page_cnt * m_page_size;

                                        out_data = new List<byte>();

                                        out_data.Add(System.Convert.ToByte((addr >> 24) & 0xff));
                                        out_data.Add(System.Convert.ToByte((addr >> 16) & 0xff));
                                        out_data.Add(System.Convert.ToByte((addr >> 8) & 0xff));
                                        out_data.Add(System.Convert.ToByte((addr >> 0) & 0xff));
                                        // The protocol carries the length as count minus one in
                                        // one byte, so the page size must be 1 to 256, otherwise
                                        // Convert.ToByte throws; 256 is sent as 0xFF.
                                        out_data.Add(System.Convert.ToByte(m_page_size - 1));

                                        // The page bytes follow the five header bytes, as
                                        // SendCommand expects for WRITEMEMORY.
                                        for (int j = 0; j < m_page_size; j++)
                                        {
                                            out_data.Add(m_pages[m_page_cnt][j]);
                                        }

                                        result = SendCommand(eSTMCommand.WRITEMEMORY, ref out_data);

                                        Thread.Sleep(DEFAULT_THREAD_SLEEP_DURATION);
                                    }

                                    // The read request uses the same address and length header;
                                    // SendCommand replaces out_data with the bytes read.
                                    if(m_verify_flash_write)
                                    {
                                        if (result && m_download_active && !m_try_abort)
                                        {
                                            int addr = FLASH_MEMORY_BASE_ADDRESS + m_page_cnt * m_page_size;

                                            out_data = new List<byte>();

                                            out_data.Add(System.Convert.ToByte((addr >> 24) & 0xff));
                                            out_data.Add(System.Convert.ToByte((addr >> 16) & 0xff));
                                            out_data.Add(System.Convert.ToByte((addr >> 8) & 0xff));
                                            out_data.Add(System.Convert.ToByte((addr >> 0) & 0xff));
                                            out_data.Add(System.Convert.ToByte(m_page_size - 1));

                                            result = SendCommand(eSTMCommand.READMEMORY, ref out_data);
                                            if (result)
                                            {
                                                string str = "";

                                                // Because result is set back to true at the end of
                                                // every pass, all bytes are compared and each
                                                // differing index is logged; a reply too short makes
                                                // the index throw and counts as a mismatch.
                                                for (int j = 0; j < m_page_size & result; j++)
                                                {
                                                    try
                                                    {
                                                        result &= (m_pages[m_page_cnt][j] == out_data[j]);
                                                    }
                                                    catch
                                                    {
                                                        result = false;
                                                    }
                                                    if (!result)
                                                    {
                                                        str += "Error on byte " + j.ToString() + "\r\n";
                                                    }
                                                    result = true;
                                                }
                                                // The page passes only if no mismatch was recorded.
                                                result = (str == "");
                                                AddLog(str, false);
                                            }

                                            Thread.Sleep(DEFAULT_THREAD_SLEEP_DURATION);
                                        }
                                    }

                                    // Each progress line replaces the previous one; the last page
                                    // logs "ok", a failed page logs "failed" with its number.
                                    if (result && (m_page_cnt + 1 == m_num_pages)) AddLog(msg+(m_page_cnt + 1).ToString() + " of " + m_num_pages.ToString() + " pages => ok", true, true);
                                    else if (result) AddLog(msg + (m_page_cnt + 1).ToString() + " of " + m_num_pages.ToString() + " pages => please wait", true, true);
                                    else AddLog(msg + (m_page_cnt + 1).ToString() + " of " + m_num_pages.ToString() + " pages => failed", true, true);

                                    Thread.Sleep(DEFAULT_THREAD_SLEEP_DURATION);
                                }
                            }

                            // Closing command, only sent after every earlier step succeeded.
                            if (result && m_download_active && !m_try_abort)
                            {
                                out_data = new List<byte>();
                                AddLog("Reboot => ", false);
                                result = SendCommand(eSTMCommand.REBOOT, ref out_data);
                                if (result) AddLog("ok", true); else AddLog("failed", true);
                                Thread.Sleep(DEFAULT_THREAD_SLEEP_DURATION);
                            }
                            // On abort, or when the download was stopped from the callback,
                            // m_download_result is not set here, so the abort branch or the result
                            // set elsewhere decides the log line.
                            if (m_download_active && !m_try_abort)
                            {
                                if (result)
                                {
                                    m_download_result = 1;

                                    // Moves to the next sub-connection only after success; a
                                    // failure ends the run with the remaining channels not
                                    // updated.
                                    m_current_multichannel_id += 1;
                                    if (m_current_multichannel_id < m_max_multichannels)
                                    {
                                        next_multichannel_update = true;
                                    }
                                }
                                else
                                {
                                    m_download_result = -1;
                                }
                            }
                        }
                        else
                        {
                            // Connecting failed, logged below as a busy port.
                            m_download_result = -2;
                        }

                        // Disconnect runs after every connect attempt, successful or not, followed
                        // by a pause before the port is reused.
                        m_api.DisconnectFromBravilix();
                        Thread.Sleep(com_close_sleep_duration);
                    }

                    m_timeout_exception_valid = false;
                    if (m_try_abort) AddLog("Update aborted.", true);
                    else
                    {
                        if (m_download_result == 1)
                        { //Success
                            AddLog("Update ok.", true);
                        }
                        else if (m_download_result == -1)
                        { //Failed
                            AddLog("Update failed.", true);
                        }
                        else if (m_download_result == -2)
                        { //Port already in use
                            AddLog("Update not started because of busy comport.", true);
                        }
                        else
                        { //Fail
                            AddLog("Update exited without known reason.", true);
                        }
                    }
                }
                else
                {
                    AddLog("Failed to open firmware data.", true);
                }
                // The loop repeats only when the cycle succeeded and sub-connections remain.
                if(next_multichannel_update)
                {
                    AddLog("\r\nProceed with update of next component of device.\r\n", true);
                }

            } while (next_multichannel_update);

            // The run's log is appended to file before the active flag drops, so a caller that
            // waits for IsActive to turn false finds it written.
            SaveLog();

            m_download_active = false;
        }

        /// <summary>
        /// Called by the API for each received byte; the byte passes through m_stream_queue and
        /// lands in m_stream and m_stream_shadow, with m_stream locked first to match the WaitFor
        /// methods.
        /// </summary>
        private void UpdateStream(byte new_byte, List<byte> frame_data)
        {
            lock (m_stream_queue)
            {
                m_stream_queue.Enqueue(new_byte);
            }

            lock (m_stream)
            {
                lock (m_stream_queue)
                {
                    byte add_byte = m_stream_queue.Dequeue();

                    m_stream.Add(add_byte);
                    m_stream_shadow.Add(add_byte);
                }
            }
        }

        private void ConnectionLostCallback(eBravilixAnswerResult result, List<object> parameters)
        {
            // A timeout only counts as a failure while m_timeout_exception_valid is set; otherwise
            // a result already reached is kept.
            if (result == eBravilixAnswerResult.TIMEOUT_EXCEPTION)
            { //Port is already in download mode and must have been returned gracefully, thus keep any possible succes report
                if (m_timeout_exception_valid)
                {
                    m_download_result = -1;
                    m_download_active = false;
                }
            }
            else if ((result != eBravilixAnswerResult.PORT_NOT_CONNECTED) && (result != eBravilixAnswerResult.PORT_NOT_OPEN))
            { //Port is lost without reason due to faulty PC software or usb/rs232 converter then restore Connect/Disconnect capability
                m_download_result = -1;
                m_download_active = false;

                // The same Uninit, Init and registration sequence as the constructor, with a pause
                // in between.
                m_api.Uninit();
                GC.Collect();
                Thread.Sleep(startup_sleep_duration);
                m_api.Init();
                m_api.AddSpecialReceiveEvent(ConnectionLostCallback);
                m_api.MuteStreamLostTimeout(true);
            }
        }

        private byte GetChecksum(byte[] array, int num_values)
        {
            // XOR of the first num_values bytes; for address bytes 0x08, 0x00, 0x03, 0x00 this is
            // 0x0B. A null array gives 0.
            byte retval = 0;
            if (array != null)
            {
                for (int i = 0; (i < num_values) && (i < array.Length); i++)
                {
                    retval = (byte)(retval ^ array[i]);
                }
            }
            return retval;
        }

        private byte GetComplement(byte value)
        {
            // Bitwise inverse, sent after a command or length byte; for 0x11 this is 0xEE.
            return System.Convert.ToByte((byte)(~value) & 0xff);
        }

        /// <summary>
        /// Drops stale bytes before each request so that replies are only matched against the
        /// current command.
        /// </summary>
        private void ClearStream()
        {
            lock (m_stream)
            {
                m_stream.Clear();
            }
        }

        /// <summary>
        /// Same as WaitForAck but with a 60000 limit, thirty times as long, for the full erase
        /// steps.
        /// </summary>
        private bool WaitForAckLong()
        {
            bool ack = false;

            cTime.eDeltaFormat format = cTime.eDeltaFormat.msec10;
            long waitForAckLongTimeout = 60000;
            long timestamp_start = cTime.GetNow(format);

            // Each pass sleeps first and then takes at most one byte off the front; bytes other
            // than ACK or NACK are discarded and the wait goes on.
            do
            {
                Thread.Sleep(DEFAULT_THREAD_SLEEP_DURATION);
                lock (m_stream)
                {
                    if (m_stream.Count >= 1)
                    {
                        byte cByte = m_stream[0];
                        m_stream.RemoveRange(0, 1);

                        if (cByte == (byte)eSTMAnswer.ACK)
                        {
                            ack = true;
                            break;
                        }
                        // NACK ends the wait at once with false.
                        if (cByte == (byte)eSTMAnswer.NACK)
                        {
                            break;
                        }
                    }
                }

                // The limit is counted in the units of cTime's msec10 delta format from the start
                // of the call.
                if (cTime.GetDelta(format, timestamp_start) > waitForAckLongTimeout)
                {//Timeout
                    break;
                }
            } while (true);
            return ack;
        }

        private bool WaitForAck()
        {
            bool ack = false;

            cTime.eDeltaFormat format = cTime.eDeltaFormat.msec10;
            // Limit for one reply, in msec10 units of cTime; reaching it returns false.
            long waitForAckTimeout = 2000;
            long timestamp_start = cTime.GetNow(format);

            do
            {
                Thread.Sleep(DEFAULT_THREAD_SLEEP_DURATION);
                lock (m_stream)
                {
                    if (m_stream.Count >= 1)
                    {
                        byte cByte = m_stream[0];
                        m_stream.RemoveRange(0, 1);

                        if (cByte == (byte)eSTMAnswer.ACK)
                        {
                            ack = true;
                            break;
                        }
                        if(cByte == (byte)eSTMAnswer.NACK)
                        {
                            break;
                        }
                    }
                }

                if (cTime.GetDelta(format, timestamp_start) > waitForAckTimeout)
                {//Timeout
                    break;
                }
            } while (true);
            return ack;
        }

        /// <summary>
        /// Reads a length-prefixed reply: the first byte N announces N + 1 further bytes, which the
        /// second overload then collects into data; the length byte itself is not stored.
        /// </summary>
        private bool WaitForData(ref List<byte> data)
        {
            bool retval = false;

            cTime.eDeltaFormat format = cTime.eDeltaFormat.msec10;
            long waitForDataTimeout = 2000;
            long timestamp_start = cTime.GetNow(format);

            int expectedNumberOfBytes = 0;

            do
            {
                Thread.Sleep(DEFAULT_THREAD_SLEEP_DURATION);
                lock (m_stream)
                {
                    if (m_stream.Count >= 1)
                    {
                        byte cByte = m_stream[0];
                        m_stream.RemoveRange(0, 1);

                        // For a GETID reply the first byte is 1, so two id bytes are expected.
                        expectedNumberOfBytes = cByte + 1;
                        retval = true;
                        break;
                    }
                }

                if (cTime.GetDelta(format, timestamp_start) > waitForDataTimeout)
                {//Timeout
                    break;
                }
            } while (true);

            // The second wait has its own full time limit, starting when the length byte arrived.
            if (retval) retval = WaitForData(ref data, expectedNumberOfBytes);

            return retval;
        }

        private bool WaitForData(ref List<byte> data, int number_of_bytes)
        {
            bool retval = false;

            cTime.eDeltaFormat format = cTime.eDeltaFormat.msec10;
            long waitForDataTimeout = 2000;
            long timestamp_start = cTime.GetNow(format);

            do
            {
                Thread.Sleep(DEFAULT_THREAD_SLEEP_DURATION);
                lock (m_stream)
                {
                    // Waits until the whole count has arrived, then moves that many bytes off the
                    // front of m_stream into data; with null data the bytes are only dropped.
                    if (m_stream.Count >= number_of_bytes)
                    {
                        if (data != null)
                        {
                            data.Clear();
                            data.AddRange(m_stream.GetRange(0, number_of_bytes));
                        }
                        m_stream.RemoveRange(0, number_of_bytes);
                        retval = true;
                        break;
                    }
                }

                if (cTime.GetDelta(format, timestamp_start) > waitForDataTimeout)
                {//Timeout
                    break;
                }
            } while (true);
            return retval;
        }

        /// <summary>
        /// Sends one command as a sequence of writes, each followed by waiting for ACK, and stops
        /// at the first failure; reply data replaces the contents of _data.
        /// </summary>
        private bool SendCommand(eSTMCommand command, ref List<byte> _data)
        {
            bool retval = false;
            switch (command)
            {
                case eSTMCommand.TRIGGER_BOOTLOADER:
                    // The line is held high while the trigger sequence runs and released before
                    // the 0x7f byte is sent.
                    m_api.SetRTS(true);
                    Thread.Sleep(com_close_sleep_duration);

                    // The power-cycle variant asks the user through two message boxes and waits
                    // after each; the other variant sends four zero bytes and waits 2500 ms.
                    if(m_trigger_with_power_cycle)
                    {
                        SupportLibrary.MessageBox.cMessageBox.Show("Please power off your device and press then OK and wait.", "Action");
                        Thread.Sleep(5*1000);

                        SupportLibrary.MessageBox.cMessageBox.Show("Please power on your device and press then OK.", "Action");
                        Thread.Sleep(startup_sleep_duration);
                    }
                    else
                    {
                        m_api.SendDataDirectMode(new byte[4]);
                        Thread.Sleep(2500);
                    }

                    m_api.SetRTS(false);
                    Thread.Sleep(startup_sleep_duration);

                    // Clears whatever arrived during reset or power-up so the next ACK is the
                    // reply to the trigger byte.
                    ClearStream();

                    retval = m_api.SendDataDirectMode(new byte[] { (byte)command });
                    if (retval) retval = WaitForAck();
                    break;

                case eSTMCommand.GET:
                    ClearStream();

                    retval = m_api.SendDataDirectMode(new byte[] { (byte)command, GetComplement((byte)command) });
                    if (retval) retval = WaitForAck();
                    if (retval) retval = WaitForData(ref _data);
                    if (retval) retval = WaitForAck();
                    break;

                case eSTMCommand.GETVERSION:
                    ClearStream();

                    retval = m_api.SendDataDirectMode(new byte[] { (byte)command, GetComplement((byte)command) });
                    if (retval) retval = WaitForAck();
                    // The GETVERSION reply is read as exactly three bytes with no length prefix;
                    // the caller uses only the first.
                    if (retval) retval = WaitForData(ref _data, 3);
                    if (retval) retval = WaitForAck();
                    break;

                case eSTMCommand.GETID:
                    ClearStream();

                    retval = m_api.SendDataDirectMode(new byte[] { (byte)command, GetComplement((byte)command) });
                    if (retval) retval = WaitForAck();
                    if (retval) retval = WaitForData(ref _data);
                    if (retval) retval = WaitForAck();
                    break;

                case eSTMCommand.READMEMORY:
                    // _data must hold four address bytes and the count-minus-one byte; the count
                    // is read before _data is overwritten by the reply.
                    int number_of_bytes = _data[4] + 1;

                    ClearStream();

                    retval = m_api.SendDataDirectMode(new byte[] { (byte)command, GetComplement((byte)command) });
                    if (retval) retval = WaitForAck();
                    // The address is sent as four bytes plus their XOR checksum, then the length
                    // byte with its complement.
                    if (retval) retval = m_api.SendDataDirectMode(new byte[] { _data[0], _data[1], _data[2], _data[3], GetChecksum(new byte[] { _data[0], _data[1], _data[2], _data[3] }, 4) });
                    if (retval) retval = WaitForAck();

                    if (retval) retval = m_api.SendDataDirectMode(new byte[] { _data[4], GetComplement(_data[4]) });
                    if (retval) retval = WaitForAck();

                    if (retval) retval = WaitForData(ref _data, number_of_bytes);
                    break;

                case eSTMCommand.GO:
                    ClearStream();

                    retval = m_api.SendDataDirectMode(new byte[] { (byte)command, GetComplement((byte)command) });
                    if (retval) retval = WaitForAck();
                    if (retval) retval = m_api.SendDataDirectMode(new byte[] { _data[0], _data[1], _data[2], _data[3], GetChecksum(new byte[] { _data[0], _data[1], _data[2], _data[3] }, 4) });
                    if (retval) retval = WaitForAck();
                    // Two ACKs are awaited: one for the address and a second before the command
                    // counts as done.
                    if (retval) retval = WaitForAck();
                    break;

                case eSTMCommand.WRITEMEMORY:
                    // _data holds the address in bytes 0 to 3, the count-minus-one in byte 4, and
                    // the data from byte 5 on.
                    int number_of_bytes_to_write = _data[4] + 1;

                    ClearStream();

                    retval = m_api.SendDataDirectMode(new byte[] { (byte)command, GetComplement((byte)command) });
                    if (retval) retval = WaitForAck();
                    if (retval) retval = m_api.SendDataDirectMode(new byte[] { _data[0], _data[1], _data[2], _data[3], GetChecksum(new byte[] { _data[0], _data[1], _data[2], _data[3] }, 4) });
                    if (retval) retval = WaitForAck();

                    if (retval)
                    {
                        // Packet is length byte, data bytes, then the XOR over both; for 256 bytes
                        // that is 258 bytes in total.
                        byte[] packet = new byte[2 + number_of_bytes_to_write];

                        packet[0] = _data[4];
                        for (int i = 0; i < number_of_bytes_to_write; i++)
                        {
                            packet[1 + i] = _data[5 + i];
                        }
                        packet[1 + number_of_bytes_to_write] = GetChecksum(packet, 1 + number_of_bytes_to_write);

                        retval = m_api.SendDataDirectMode(packet);
                    }
                    if (retval) retval = WaitForAck();
                    break;

                case eSTMCommand.WRITEUNPROTECT:
                    ClearStream();

                    retval = m_api.SendDataDirectMode(new byte[] { (byte)command, GetComplement((byte)command) });
                    if (retval) retval = WaitForAck();
                    if (retval) retval = WaitForAck();
                    break;

                case eSTMCommand.REBOOT:
                    ClearStream();

                    // Sends the WRITEUNPROTECT code and complement and waits for two ACKs, then
                    // releases RTS whatever the result.
                    retval = m_api.SendDataDirectMode(new byte[] { (byte)eSTMCommand.WRITEUNPROTECT, GetComplement((byte)eSTMCommand.WRITEUNPROTECT) });
                    if (retval) retval = WaitForAck();
                    if (retval) retval = WaitForAck();
                    m_api.SetRTS(false);
                    break;

                case eSTMCommand.ERASE:
                    ClearStream();

                    retval = m_api.SendDataDirectMode(new byte[] { (byte)command, GetComplement((byte)command) });
                    if (retval) retval = WaitForAck();
                    // With an empty list the 0xFF selector requests a full erase and the longer
                    // ACK wait applies; with a non-empty list only the command is sent and its ACK
                    // decides the result.
                    if (_data.Count == 0)
                    {
                        retval = m_api.SendDataDirectMode(new byte[] { 0xff, GetComplement(0xff) });
                        if (retval) retval = WaitForAckLong();
                    }
                    break;

                case eSTMCommand.EXTENDEDERASE:
                    ClearStream();

                    retval = m_api.SendDataDirectMode(new byte[] { (byte)command, GetComplement((byte)command) });
                    if (retval) retval = WaitForAck();
                    if (_data.Count == 0)
                    {
                        // Extended erase sends the two-byte 0xFFFF selector followed by one
                        // checksum byte, then waits with the long limit.
                        retval = m_api.SendDataDirectMode(new byte[] { 0xff, 0xff, GetComplement(0xff) });
                        if (retval) retval = WaitForAckLong();
                    }
                    break;

                default:
                    break;
            }
            return retval;
        }

        private void AddLog(string str, bool newline)
        {
            AddLog(str, newline, false);
        }

        /// <summary>
        /// Strips NUL characters, optionally replaces the last log line, appends the text, and
        /// hands the complete log to both delegates asynchronously.
        /// </summary>
        private void AddLog(string str, bool newline, bool replace_last_line)
        {
            string str2 = "";
            char c;
            for (int i = 0; i < str.Length; i++)
            {
                c = System.Convert.ToChar(str.Substring(i, 1));
                if (System.Convert.ToByte(c) != 0)
                {
                    str2 += c;
                }
            }
            // Removes one trailing line break, then everything after the previous break; for
            // "A\r\nWrite 0 of 5\r\n" only "A\r\n" remains before the new text. A log with no
            // break left is emptied.
            if (replace_last_line)
            {
                if (m_logdata.EndsWith("\r\n"))
                {
                    m_logdata = m_logdata.Remove(m_logdata.Length - 2);
                }
                int index = m_logdata.LastIndexOf("\r\n");
                if (index < 0)
                {
                    m_logdata = "";
                }
                else if (index + 2 < m_logdata.Length)
                {
                    m_logdata = m_logdata.Remove(index + 2);
                }
            }
            m_logdata += str2;
            if (newline) m_logdata += "\r\n";

            if (m_update != null)
            {
                // BeginInvoke returns without waiting, so the delegates can receive the log while
                // this thread already goes on.
                m_update.BeginInvoke(m_logdata, null, null);
            }
            if (m_update_callback != null)
            {
                m_update_callback.BeginInvoke(m_id, m_logdata, null, null);
            }
        }

        /// <summary>
        /// Appends the whole log plus three blank lines to QuameRel.log in the current directory;
        /// open and write errors are ignored so a failed save does not affect the download result.
        /// </summary>
        private void SaveLog()
        {
            FileStream file = null;
            try
            {
                file = new FileStream("QuameRel.log", FileMode.OpenOrCreate);
            }
            catch
            {
                file = null;
            }
            if (file != null)
            {
                try
                {
                    file.Seek(0, SeekOrigin.End);
                    m_logdata += "\r\n\r\n\r\n";
                    file.Write(System.Text.Encoding.Default.GetBytes(m_logdata), 0, System.Convert.ToInt32(m_logdata.Length));
                }
                catch
                { }
                file.Close();
            }
        }

        /// <summary>
        /// Fills m_pages from an embedded resource of m_file_embedded_assembly, or from a file on
        /// disk when no resource of that name exists, and sets m_num_pages; it returns false when
        /// nothing could be read, the file is empty, or it is larger than all pages together.
        /// </summary>
        private bool BootloaderSTM_LoadFirmwares(string channel_id)
        {
            // Reset first so a failed load leaves no pages to write; with no file name set the
            // method still returns true with zero pages.
            m_num_pages = 0;

            if (m_filename != null)
            {
                string filename = m_filename;

                if (channel_id != null)
                {
                    // "%X" in the name is replaced with the channel letter, so one pattern serves
                    // all channels.
                    if (filename.Contains("%X")) filename = filename.Replace("%X", channel_id);
                }

                bool file_opened = false;

                Stream fileStream = null;

                try
                {
                    if (m_file_embedded_assembly == null)
                    {
                        // Without a given assembly the executing one is searched, and it is stored
                        // for later cycles.
                        m_file_embedded_assembly = Assembly.GetExecutingAssembly();
                    }

                    fileStream = m_file_embedded_assembly.GetManifestResourceStream(filename);
                    file_opened = (fileStream != null);
                }
                catch
                {
                    file_opened = false;
                }

                if(!file_opened)
                {
                    try
                    {
                        // Fallback when the name matches no resource or lookup threw.
                        fileStream = new FileStream(filename, FileMode.Open, FileAccess.Read);
                        file_opened = (fileStream != null);
                    }
                    catch
                    {
                        file_opened = false;
                    }
                }

                if (file_opened)
                {
                    fileStream.Seek(0, SeekOrigin.Begin);

                    int fileSize = System.Convert.ToInt32(fileStream.Length);

                    if (fileSize > 0)
                    {
                        // The image must fit in the preallocated pages, otherwise indexing m_pages
                        // would run past its end.
                        if (fileSize <= m_max_num_pages * m_page_size)
                        {
                            int address, page_cnt;
                            // For a 600-byte file with 256-byte pages, pages 0 and 1 are filled
                            // completely, page 2 gets the last 88 bytes, and page_cnt ends at 3.
                            for (address = 0, page_cnt = 0; address < fileSize; page_cnt++)
                            {
                                // Each page is first filled with 0xFF so the part of the last page
                                // past the end of the file holds 0xFF.
                                for (int i = 0; i < m_pages[page_cnt].Length; i++)
                                {
                                    m_pages[page_cnt][i] = 0xff;
                                    m_pages_read[page_cnt][i] = 0xff;
                                }

                                if (address + m_page_size <= fileSize)
                                {
                                    fileStream.Seek(address, SeekOrigin.Begin);
                                    fileStream.Read(m_pages[page_cnt], 0, m_page_size);
                                }
                                else
                                {
                                    fileStream.Seek(address, SeekOrigin.Begin);
                                    fileStream.Read(m_pages[page_cnt], 0, fileSize - address);
                                }

                                address += m_page_size;
                            }
                            fileStream.Close();

                            if (page_cnt <= m_max_num_pages)
                            {
                                m_num_pages = page_cnt;
                            }
                            else
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }
    }
}
