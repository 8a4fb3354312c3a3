using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Threading;

using BravilixAPI;
using SupportLibrary.Time;

namespace Bootloader.BravilixLab
{
    /// <summary>
    /// Flashes the controller ICs of a BravilixLab through the ROM boot monitor of their AT91
    /// parts, over a serial link in direct mode (115200 baud, 8N1). The commands as used are ASCII,
    /// numbers in hex, each ended by '#':
    /// "I&lt;ic&gt;#" routes the link to controller IC ic (no answer);
    /// "N#" sets the monitor's non-interactive mode, it answers "\n\r";
    /// "S&lt;addr&gt;,&lt;len&gt;#" followed by len bytes writes a page into the flash's latch;
    /// "W&lt;addr&gt;,&lt;value&gt;#" writes a word, here the page-write command to MC_FCR;
    /// "w&lt;addr&gt;,#" reads a word as 4 bytes, little endian, here MC_FSR with its ready flag;
    /// "R&lt;addr&gt;,&lt;len&gt;#" reads len bytes back for the compare;
    /// "G&lt;addr&gt;#" starts the image.
    /// Each image goes to its controller IC in turn: select, wait for the monitor, write and check
    /// every page, start.
    /// </summary>
    public class cBootloaderAT91
    {
        private const int DEFAULT_THREAD_SLEEP_DURATION = 10;

        const int com_close_sleep_duration = 500;
        const int baudrate = 115200;
        /// <summary>
        /// In cTime msec10 units: the monitor may take 20 s to answer while the user restarts the
        /// device, each other answer 2 s.
        /// </summary>
        const long monitor_wait_timeout = 2000;
        const long answer_timeout = 200;

        const uint FLASH_MEMORY_BASE_ADDRESS = 0x00100000;
        const uint MC_FCR = 0xFFFFFF64;
        const uint MC_FSR = 0xFFFFFF68;
        /// <summary>
        /// Key 0x5A and the write-page command; the page number goes in bits 8 and up.
        /// </summary>
        const uint FCR_WRITE_PAGE = 0x5A000001;
        const uint FSR_FRDY = 0x01;

        private cBravilixAPI m_api;

        private List<string> m_firmware_names;
        private List<int> m_controller_ic;
        Assembly m_file_embedded_assembly = null;
        private int m_page_size;
        private int m_max_num_pages;

        /// <summary>
        /// Receive buffer that the wait helpers consume from the front. UpdateStream appends to it
        /// on the receive thread, so every access locks on it.
        /// </summary>
        private List<byte> m_stream = new List<byte>();

        public string m_logdata = "";

        /// <summary>
        /// Pages of all images, and the pages done so far over all of them.
        /// </summary>
        private int m_num_pages;
        private int m_page_cnt;

        private bool m_download_active = false;
        private bool m_try_abort = false;
        /// <summary>
        /// 1 means success, -1 failure, -2 that the port could not be opened and 0 an abort.
        /// </summary>
        public int m_download_result = 0;

        private string m_pw;

        cBravilixConnectionInfo m_connection = null;

        public dUpdate m_update;

        /// <summary>
        /// firmware_names and controller_ic pair up by index: each image is flashed into the
        /// controller IC at the same index.
        /// </summary>
        public cBootloaderAT91(List<string> firmware_names, Assembly file_embedded_assembly, List<int> controller_ic, int page_size, int max_num_pages, cBravilixAPI api)
        {
            m_firmware_names = firmware_names;
            m_file_embedded_assembly = file_embedded_assembly;
            m_controller_ic = controller_ic;
            m_page_size = page_size;
            m_max_num_pages = max_num_pages;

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
            m_api.MuteStreamLostTimeout(true);
        }

        public bool GetBravilixList(List<cBravilixConnectionInfo> bravilix_list)
        {
            // Listing ports is refused while a download runs, because the API holds the port.
            if (!m_download_active)
            {
                return m_api.GetBravilixList(bravilix_list);
            }
            return false;
        }

        public bool SetConnectionParameters(cBravilixConnectionInfo connection, string pw)
        {
            if (!m_download_active)
            {
                m_connection = connection;
                m_pw = pw;
                return true;
            }
            return false;
        }

        public void TryAbortDownload()
        {
            if (m_download_active)
            {
                // MainThread checks the flag between steps.
                m_try_abort = true;
                m_logdata += "Try abort.\r\n";
            }
        }

        public bool IsActive(ref int page_current, ref int page_max)
        {
            if (m_download_active)
            {
                page_current = m_page_cnt;
                page_max = Math.Max(m_num_pages, 1);
            }
            return m_download_active;
        }

        public bool IsActive()
        {
            return m_download_active;
        }

        /// <summary>
        /// Blocking worker that runs the whole update. It is meant to run on its own thread;
        /// progress is read through IsActive and m_logdata.
        /// </summary>
        public void MainThread()
        {
            System.Threading.Thread.CurrentThread.Name = "Bootloader Main Thread";

            m_download_active = true;
            m_try_abort = false;
            m_download_result = 0;
            m_page_cnt = 0;
            m_num_pages = 0;

            m_logdata = "";
            m_logdata += "-----------------------------------\r\n";
            m_logdata += DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "\r\n";
            m_logdata += "-----------------------------------\r\n";

            List<List<byte[]>> images = new List<List<byte[]>>();
            foreach (string name in m_firmware_names)
            {
                List<byte[]> pages = LoadFirmware(name);
                if (pages == null)
                {
                    AddLog("Failed to open firmware data.", true);
                    m_download_result = -1;
                    break;
                }
                images.Add(pages);
                m_num_pages += pages.Count;
            }

            if (m_download_result == 0)
            {
                if (m_api.ConnectToBravilixDirectMode(m_connection, m_pw, baudrate, Parity.None, null, UpdateStream, true, false))
                {
                    m_api.FlushQueues();
                    ClearStream();
                    AddLog("Serial connection established.", true);

                    bool result = true;
                    for (int i = 0; (i < images.Count) && result && !m_try_abort; i++)
                    {
                        result = DownloadImage(m_controller_ic[i], images[i]);
                    }
                    if (!m_try_abort)
                    {
                        m_download_result = result ? 1 : -1;
                    }

                    m_api.DisconnectFromBravilix();
                    Thread.Sleep(com_close_sleep_duration);
                }
                else
                {
                    m_download_result = -2;
                }

                if (m_try_abort) AddLog("Update aborted.", true);
                else if (m_download_result == 1) AddLog("Update ok.", true);
                else if (m_download_result == -1) AddLog("Update failed.", true);
                else AddLog("Update not started because of busy comport.", true);
            }

            m_download_active = false;
        }

        /// <summary>
        /// Selects the controller IC, waits for its monitor, writes and checks each page and
        /// starts the image. Stops at the first failure or an abort.
        /// </summary>
        private bool DownloadImage(int controller_ic, List<byte[]> pages)
        {
            AddLog("Wait for boot monitor of controller IC " + controller_ic.ToString() + " => ", false);
            bool result = WaitForMonitor(controller_ic);
            if (result) AddLog("ok", true); else AddLog("failed", true);

            string msg = "Write and check ";
            if (result) AddLog(msg + "0 of " + pages.Count.ToString() + " pages => please wait", true, false);
            for (int page = 0; (page < pages.Count) && result && !m_try_abort; page++, m_page_cnt++)
            {
                uint addr = FLASH_MEMORY_BASE_ADDRESS + (uint)(page * m_page_size);

                ClearStream();
                result = SendCommand("S" + addr.ToString("X") + "," + m_page_size.ToString("X") + "#");
                if (result) result = m_api.SendDataDirectMode(pages[page]);
                if (result) result = SendCommand("W" + MC_FCR.ToString("X") + "," + (FCR_WRITE_PAGE | ((uint)page << 8)).ToString("X") + "#");
                if (result) result = WaitForFlashReady();

                List<byte> read = new List<byte>();
                if (result) result = SendCommand("R" + addr.ToString("X") + "," + m_page_size.ToString("X") + "#");
                if (result) result = WaitForData(read, m_page_size, answer_timeout);
                if (result)
                {
                    string str = "";
                    for (int j = 0; j < m_page_size; j++)
                    {
                        if (pages[page][j] != read[j])
                        {
                            str += "Error on byte " + j.ToString() + "\r\n";
                            result = false;
                        }
                    }
                    AddLog(str, false);
                }

                // The progress line replaces the previous one, so the log shows a single counter
                // line per image.
                if (result && (page + 1 == pages.Count)) AddLog(msg + (page + 1).ToString() + " of " + pages.Count.ToString() + " pages => ok", true, true);
                else if (result) AddLog(msg + (page + 1).ToString() + " of " + pages.Count.ToString() + " pages => please wait", true, true);
                else AddLog(msg + (page + 1).ToString() + " of " + pages.Count.ToString() + " pages => failed", true, true);

                Thread.Sleep(DEFAULT_THREAD_SLEEP_DURATION);
            }

            if (result && !m_try_abort)
            {
                AddLog("Start => ", false);
                result = SendCommand("G" + FLASH_MEMORY_BASE_ADDRESS.ToString("X") + "#");
                if (result) AddLog("ok", true); else AddLog("failed", true);
            }
            return result;
        }

        /// <summary>
        /// Selects the controller IC and asks its monitor for non-interactive mode until it answers,
        /// the wait runs out or the user aborts.
        /// </summary>
        private bool WaitForMonitor(int controller_ic)
        {
            long timestamp_start = cTime.GetNow(cTime.eDeltaFormat.msec10);
            do
            {
                List<byte> answer = new List<byte>();
                ClearStream();
                if (SendCommand("I" + controller_ic.ToString("X") + "#N#") && WaitForData(answer, 2, 50))
                {
                    if ((answer[0] == '\n') && (answer[1] == '\r')) return true;
                }
            } while (!m_try_abort && (cTime.GetDelta(cTime.eDeltaFormat.msec10, timestamp_start) <= monitor_wait_timeout));
            return false;
        }

        /// <summary>
        /// Polls MC_FSR until the flash controller reports ready after a page write.
        /// </summary>
        private bool WaitForFlashReady()
        {
            long timestamp_start = cTime.GetNow(cTime.eDeltaFormat.msec10);
            do
            {
                List<byte> fsr = new List<byte>();
                ClearStream();
                if (!SendCommand("w" + MC_FSR.ToString("X") + ",#") || !WaitForData(fsr, 4, answer_timeout)) return false;
                if ((fsr[0] & FSR_FRDY) != 0) return true;
            } while (cTime.GetDelta(cTime.eDeltaFormat.msec10, timestamp_start) <= answer_timeout);
            return false;
        }

        private bool SendCommand(string command)
        {
            return m_api.SendDataDirectMode(Encoding.ASCII.GetBytes(command));
        }

        /// <summary>
        /// Receive callback. It is called for each byte, on the API's thread.
        /// </summary>
        private void UpdateStream(byte new_byte, List<byte> frame_data)
        {
            lock (m_stream)
            {
                m_stream.Add(new_byte);
            }
        }

        private void ClearStream()
        {
            lock (m_stream)
            {
                m_stream.Clear();
            }
        }

        /// <summary>
        /// Waits until at least number_of_bytes are buffered, then takes exactly that many into data.
        /// </summary>
        private bool WaitForData(List<byte> data, int number_of_bytes, long timeout)
        {
            long timestamp_start = cTime.GetNow(cTime.eDeltaFormat.msec10);
            do
            {
                Thread.Sleep(DEFAULT_THREAD_SLEEP_DURATION);
                lock (m_stream)
                {
                    if (m_stream.Count >= number_of_bytes)
                    {
                        data.AddRange(m_stream.GetRange(0, number_of_bytes));
                        m_stream.RemoveRange(0, number_of_bytes);
                        return true;
                    }
                }
            } while (cTime.GetDelta(cTime.eDeltaFormat.msec10, timestamp_start) <= timeout);
            return false;
        }

        private void AddLog(string str, bool newline)
        {
            AddLog(str, newline, false);
        }

        /// <summary>
        /// When replace_last_line is true, the last finished line is dropped before str is
        /// appended. That lets "please wait" lines be overwritten by their result.
        /// </summary>
        private void AddLog(string str, bool newline, bool replace_last_line)
        {
            if (replace_last_line)
            {
                if (m_logdata.EndsWith("\r\n"))
                {
                    m_logdata = m_logdata.Remove(m_logdata.Length - 2);
                }
                int index = m_logdata.LastIndexOf("\r\n");
                m_logdata = (index < 0) ? "" : m_logdata.Remove(index + 2);
            }
            // NUL characters are removed from the text before it is logged.
            m_logdata += str.Replace("\0", "");
            if (newline) m_logdata += "\r\n";

            if (m_update != null)
            {
                // Sent asynchronously with a snapshot of the whole log.
                m_update.BeginInvoke(m_logdata, null, null);
            }
        }

        /// <summary>
        /// Reads an image from an embedded resource, or from a file if there is none, into pages
        /// padded with 0xFF. Returns null for an image that is empty, too large or cannot be opened.
        /// </summary>
        private List<byte[]> LoadFirmware(string filename)
        {
            Stream file_stream = null;
            try
            {
                if (m_file_embedded_assembly != null) file_stream = m_file_embedded_assembly.GetManifestResourceStream(filename);
                if (file_stream == null) file_stream = new FileStream(filename, FileMode.Open, FileAccess.Read);
            }
            catch
            {
                return null;
            }

            List<byte[]> pages = new List<byte[]>();
            using (file_stream)
            {
                for (long address = 0; (address < file_stream.Length) && (pages.Count <= m_max_num_pages); address += m_page_size)
                {
                    byte[] page = new byte[m_page_size];
                    for (int i = 0; i < m_page_size; i++) page[i] = 0xff;
                    file_stream.Read(page, 0, (int)Math.Min(m_page_size, file_stream.Length - address));
                    pages.Add(page);
                }
            }
            if ((pages.Count == 0) || (pages.Count > m_max_num_pages)) return null;
            return pages;
        }
    }
}
