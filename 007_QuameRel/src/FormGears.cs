/*
 * Runs a WinForms updater that lists connected devices of one configured type and the available
 * firmware images, then flashes the selected device, or every listed device, through STM
 * bootloader objects. StartUpdate builds one cBootloaderSTM per target from the firmware box and
 * the expert-mode controls, starts them, and arms a 1-second UI timer. CheckBootloaderStatus polls
 * each bootloader on that timer, averages their progress into the bar, and once none is active
 * restores the GUI, may retry at a higher auto baudrate, and shows a result summary. Bootloaders
 * push log text through UpdateStatusCallback, which marshals it to the UI thread. m_bootloaders
 * and m_bootloader_logs are parallel lists indexed by bootloader id, and the static settings must
 * be set before the form is constructed to affect the first lists.
 */
using BravilixAPI.Global;
using Defines = BravilixAPI.Global.Defines;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace QuameRel
{
  public partial class FormGears : Form
  {
    /// <summary>
    /// When true, shows the baudrate, power-up delay, DTR power and verify controls; read again on
    /// every SetGUIForUpdateProcess call.
    /// </summary>
    public static bool USE_EXPERT_MODE = false;
    /// <summary>
    /// Folder scanned for external *.bin files whenever the firmware list is rebuilt; null or empty
    /// skips the scan.
    /// </summary>
    public static string SEARCH_PATH = null;
    /// <summary>
    /// Filters the device list and chooses the embedded firmware, device name and version text in
    /// UpdateFirmwareList.
    /// </summary>
    public static Defines.eHardwareDeviceType USE_DEVICE_TYPE = Defines.eHardwareDeviceType.BravilixSite;

    /// <summary>
    /// Used in the window title; UpdateFirmwareList replaces it for each known device type.
    /// </summary>
    private string m_device_name = "unknown";
    /// <summary>
    /// Created anew by each StartUpdate that has bootloaders; its Tick runs CheckBootloaderStatus
    /// every 1000 ms.
    /// </summary>
    private System.Windows.Forms.Timer m_check_bootloader_status_timer = null;
    /// <summary>
    /// Cleared when all bootloaders finish, so a tick already queued after Stop does nothing.
    /// </summary>
    private bool m_check_bootloader_status_timer_valid = false;
    /// <summary>
    /// Each bootloader's list index equals the id given to its constructor, which UpdateStatus uses
    /// to find its log slot.
    /// </summary>
    private List<Bootloader.CalviLor.cBootloaderSTM> m_bootloaders = new List<Bootloader.CalviLor.cBootloaderSTM>();
    /// <summary>
    /// Holds the latest full log text per bootloader; an entry is replaced, not appended, on every
    /// status callback.
    /// </summary>
    private List<string> m_bootloader_logs = new List<string>();
    /// <summary>
    /// Same order as FirmwareSelectBox items, so the box's SelectedIndex indexes this list
    /// directly.
    /// </summary>
    private List<string> m_firmware_files = new List<string>();
    private string m_search_for_firmware_files_path = null;
    private string m_namespace_firmware = (typeof(FormGears).Namespace + ".Firmware.");
    /// <summary>
    /// Amount added to m_auto_baudrate on each auto-baud retry.
    /// </summary>
    private int m_auto_baud_increment = 400;
    /// <summary>
    /// First rate tried in an auto-baud sequence.
    /// </summary>
    private int m_auto_baudrate = 14400;
    private bool m_hide_log = false;
    /// <summary>
    /// True while an auto-baud sequence runs: the first attempt resets the rate and increment,
    /// later attempts only add the increment.
    /// </summary>
    private bool m_auto_baud = false;
    /// <summary>
    /// Set by UpdateFirmwareList for known device types; otherwise the constructor derives it from
    /// the product version.
    /// </summary>
    private string m_version_string = null;
    private SupportLibrary.HotKey.cHotKey m_hotkey = null;

    #region INITIALIZATION
    /// <summary>
    /// The order matters: UpdateFirmwareList sets the name and version before the title is built,
    /// and SetGUIForUpdateProcess needs the firmware item count to decide the firmware box's
    /// visibility.
    /// </summary>
    public FormGears()
    {
      InitializeComponent();
      AddHotkeys();
      UpdateDeviceList();
      UpdateFirmwareList();
      if (m_hide_log)
        this.Height = 270;
      if (m_version_string == null)
      {
        int pos = System.Windows.Forms.Application.ProductVersion.IndexOf(".");
        pos = System.Windows.Forms.Application.ProductVersion.IndexOf(".", pos + 1);
        m_version_string = " v";
        if (pos >= 0)
          m_version_string = System.Windows.Forms.Application.ProductVersion.Remove(pos);
      }
      this.Text = m_device_name + " Updater for " + m_version_string;
      SetGUIForUpdateProcess(true);
    }
    #endregion //INITIALIZATION

    /// <summary>
    /// Null entries are skipped; returns true as soon as one bootloader reports itself active.
    /// </summary>
    private bool IsAnyBootloaderActive()
    {
      for (int i = 0; i < m_bootloaders.Count; i++)
      {
        if (m_bootloaders[i] != null && m_bootloaders[i].IsActive())
          return true;
      }
      return false;
    }
    /// <summary>
    /// Update is enabled only when both a device and a firmware are selected; the firmware handler
    /// below applies the same rule.
    /// </summary>
    private void DeviceSelectBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (DeviceSelectBox.SelectedIndex >= 0 && FirmwareSelectBox.SelectedIndex >= 0)
        UpdateBtn.Enabled = true;
      else
        UpdateBtn.Enabled = false;
    }

    private void FirmwareSelectBox_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (DeviceSelectBox.SelectedIndex >= 0 && FirmwareSelectBox.SelectedIndex >= 0)
        UpdateBtn.Enabled = true;
      else
        UpdateBtn.Enabled = false;
    }

    /// <summary>
    /// Applies expert-mode visibility, then enables inputs for the idle state (true) or locks them
    /// during an update (false), and resets the progress bar to 0 of 100.
    /// </summary>
    private void SetGUIForUpdateProcess(bool enable_gui)
    {
      PowerDTRCheckbox.Visible = USE_EXPERT_MODE;
      PowerUpDelayBox.Visible = USE_EXPERT_MODE;
      BaudrateBox.Visible = USE_EXPERT_MODE;
      VerifyWritesCheckbox.Visible = USE_EXPERT_MODE;
      // Outside expert mode the firmware box is shown only when there is a choice, that is, more
      // than one item.
      FirmwareSelectBox.Visible = (USE_EXPERT_MODE || FirmwareSelectBox.Items.Count > 1);
      if (!USE_EXPERT_MODE)
      {
        // Without the expert controls, the status box is stretched down to the verify checkbox's
        // bottom edge to fill the space they leave.
        StatusTextBox.Height = VerifyWritesCheckbox.Bottom - StatusTextBox.Top;
      }
      DeviceSelectBox.Enabled = enable_gui;
      RefreshButton.Enabled = enable_gui;
      PowerDTRCheckbox.Enabled = (enable_gui && USE_EXPERT_MODE);
      PowerUpDelayBox.Enabled = (enable_gui && USE_EXPERT_MODE);
      BaudrateBox.Enabled = (enable_gui && USE_EXPERT_MODE);
      VerifyWritesCheckbox.Enabled = (enable_gui && USE_EXPERT_MODE);
      FirmwareSelectBox.Enabled = (enable_gui && FirmwareSelectBox.Items.Count > 1);
      UpdateBtn.Enabled = enable_gui;
      if (!enable_gui)
        UpdateBtn.Text = "Please wait";
      else
        UpdateBtn.Text = "Update";
      progressBar1.Minimum = 0;
      progressBar1.Value = 0;
      progressBar1.Maximum = 100;
    }
    #region BUTTON CALLBACKS

    private void UpdateBtn_Click(object sender, EventArgs e)
    {
      StartUpdate(true);
    }

    /// <summary>
    /// selected_device_only picks the selected device; false targets every listed device after a
    /// confirmation. recover_only is passed to each bootloader and later chooses the recovery
    /// wording in the result text.
    /// </summary>
    private void StartUpdate(bool selected_device_only, bool recover_only = false)
    {
      // While an update runs, this only shows the busy state again and returns, so no second run
      // starts.
      if (IsAnyBootloaderActive())
      {
        UpdateBtn.Text = "Please wait";
        UpdateBtn.Enabled = false;
        return;
      }

      if (FirmwareSelectBox.SelectedIndex < 0)
      {
        MessageBox.Show("No firmware selected!");
        return;
      }
      // The lists are cleared only after the guards, so a running update keeps its bootloaders
      // tracked.
      m_bootloaders.Clear();
      m_bootloader_logs.Clear();

      if (selected_device_only)
      {
        if (DeviceSelectBox.SelectedIndex >= 0)
        {
          // Id 0 matches the single log slot added below.
          Bootloader.CalviLor.cBootloaderSTM sel_bootloader = new Bootloader.CalviLor.cBootloaderSTM(0, null, UpdateStatusCallback);
          sel_bootloader.SetFirmwareParameters(m_firmware_files[FirmwareSelectBox.SelectedIndex],
            Assembly.GetExecutingAssembly(), 256, 8192, false);
          int? baudrate = null;
          // "115200 baud" parses to 115200; "<default baudrate>" fails to parse and leaves null.
          // Text starting with "auto " selects auto-baud instead.
          if (!BaudrateBox.Text.StartsWith("auto "))
          {
            try { baudrate = Convert.ToInt32(BaudrateBox.Text.Replace(" baud", "")); }
            catch
            {
              baudrate = null;
            }
          }
          else
          {
            // First auto attempt: "auto 800" gives a 14400 start with increment 800; unparsable or
            // non-positive text gives 400. Later retries go 14400, 15200, 16000 and so on.
            if (!m_auto_baud)
            {
              m_auto_baudrate = 14400;
              int? auto_baudrate_increment = null;
              try { auto_baudrate_increment = Convert.ToInt32(BaudrateBox.Text.Replace("auto ", "")); }
              catch
              {
                auto_baudrate_increment = null;
              }
              if (auto_baudrate_increment == null || auto_baudrate_increment <= 0)
                m_auto_baud_increment = 400;
              else
                m_auto_baud_increment = (int)auto_baudrate_increment;
            }
            else
            {
              m_auto_baudrate += m_auto_baud_increment;
            }
            m_auto_baud = true;
            baudrate = m_auto_baudrate;
          }

          // "1000 ms" gives 1000; "<default power up delay>" fails to parse and gives null.
          int? powerup_delay = null;
          try { powerup_delay = Convert.ToInt32(PowerUpDelayBox.Text.Replace(" ms", "")); }
          catch
          {
            powerup_delay = null;
          }

          sel_bootloader.SetConnectionParameters(
            (BravilixAPI.cBravilixConnectionInfo)DeviceSelectBox.SelectedItem,
            "",
            baudrate,
            PowerDTRCheckbox.Checked,
            powerup_delay,
            VerifyWritesCheckbox.Checked,
            false,
            recover_only);
          // The bootloader and its empty log slot are added together to keep both lists the same
          // length.
          m_bootloaders.Add(sel_bootloader);
          m_bootloader_logs.Add("");
        }
        else
        {
          MessageBox.Show("No device selected!");
          return;
        }
      }
      else
      {
        // Ids are numbered 0, 1, 2 in the order devices are added, matching the log slot indexes.
        if (DeviceSelectBox.Items.Count > 0)
        {
          if (MessageBox.Show("Are you sure to update ALL available devices?", "Update", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            int device_id = 0;
            foreach (var item in DeviceSelectBox.Items)
            {
              // Only items whose exact type is the connection info class are updated.
              if (item != null && item.GetType() == typeof(BravilixAPI.cBravilixConnectionInfo))
              {
                Bootloader.CalviLor.cBootloaderSTM new_bootloader = new Bootloader.CalviLor.cBootloaderSTM(device_id, null, UpdateStatusCallback);
                device_id++;
                new_bootloader.SetFirmwareParameters(m_firmware_files[FirmwareSelectBox.SelectedIndex],
                  Assembly.GetExecutingAssembly(), 256, 8192, false);
                int? baudrate = null;
                // In this path "auto " text is not handled, so the baudrate stays null for it.
                if (!BaudrateBox.Text.StartsWith("auto "))
                {
                  try { baudrate = Convert.ToInt32(BaudrateBox.Text.Replace(" baud", "")); }
                  catch
                  {
                    baudrate = null;
                  }
                }
                int? powerup_delay = null;
                try { powerup_delay = Convert.ToInt32(PowerUpDelayBox.Text.Replace(" ms", "")); }
                catch
                {
                  powerup_delay = null;
                }


                new_bootloader.SetConnectionParameters(
                  (BravilixAPI.cBravilixConnectionInfo)item,
                  "",
                  baudrate,
                  PowerDTRCheckbox.Checked,
                  powerup_delay,
                  VerifyWritesCheckbox.Checked,
                  false,
                  recover_only);
                m_bootloaders.Add(new_bootloader);
                m_bootloader_logs.Add("");
              }
            }
          }
          else
            return;
        }
        else
        {
          MessageBox.Show("No device available!");
          return;
        }
      }

      // Nothing starts if no bootloader was added.
      if (m_bootloaders.Count > 0)
      {
        SetGUIForUpdateProcess(false);
        m_check_bootloader_status_timer = new System.Windows.Forms.Timer();
        m_check_bootloader_status_timer.Tick += new EventHandler(CheckBootloaderStatus);
        m_check_bootloader_status_timer.Interval = 1000;

        for (int i = 0; i < m_bootloaders.Count; i++)
        {
          if (m_bootloaders[i] != null)
            m_bootloaders[i].StartBootloader();
        }

        // Blocks the UI thread for 500 ms after the bootloaders start and before polling begins.
        Thread.Sleep(500);
        m_check_bootloader_status_timer.Start();
        // Set right after Start; timer ticks are delivered on this same UI thread, so no tick can
        // run before this flag is true.
        m_check_bootloader_status_timer_valid = true;
      }
    }

    #endregion //BUTTON CALLBACKS

    #region OTHER CALLBACKS
    /// <summary>
    /// Each tick adds one percent value per bootloader, with an inactive one counting as 100, and
    /// clamps each to 0 through 100 before summing.
    /// </summary>
    private void CheckBootloaderStatus(object sender, EventArgs e)
    {
      if (!m_check_bootloader_status_timer_valid)
        return;
      bool active_update = false;
      int action_total_percent = 0;
      int bootloader_count = 0;

      foreach (var bl in m_bootloaders)
      {
        if (bl != null)
        {
          int step = 0;
          int num_download_cycles = 0;
          int max_step = 0;
          int this_bootloader_action_total_percent = 0;
          int download_cycle = 0;
          // The ref overload also fills in the current step, max_step, download cycle and cycle
          // count.
          if (!bl.IsActive(ref step, ref max_step, ref download_cycle, ref num_download_cycles))
          {
            this_bootloader_action_total_percent = 100;
          }
          else
          {
            active_update = true;
            // Guards the division: max_step must be above zero and the download cycle must be
            // below the cycle count. This also implies num_download_cycles is positive. Anything
            // else is shown as 100.
            if (download_cycle < num_download_cycles &&
              max_step > 0)
            {
              // Progress for one bootloader is the finished repeats as a share of the total, plus
              // a share of the current repeat. Example: download cycle 1 of 4 cycles, step 2,
              // max_step 4 gives 100*1/4 + (100/4)*2/4 = 25 + 12 = 37. Integer
              // division truncates every term.
              this_bootloader_action_total_percent =
                (100 * download_cycle / num_download_cycles)
                + (100 / num_download_cycles) * step / max_step;
            }
            else
            {
              this_bootloader_action_total_percent = 100;
            }
          }
          if (this_bootloader_action_total_percent > 100)
            this_bootloader_action_total_percent = 100;
          if (this_bootloader_action_total_percent < 0)
            this_bootloader_action_total_percent = 0;
          action_total_percent += this_bootloader_action_total_percent;
          bootloader_count++;
        }
      }

      // Reached when no bootloader is active, which is when the update has ended.
      if (!active_update)
      {
        m_check_bootloader_status_timer_valid = false;
        m_check_bootloader_status_timer.Stop();
        SetGUIForUpdateProcess(true);
        if (m_bootloaders.Count == 1)
        {
          // Auto-baud retry happens only with one bootloader, a result other than 1, and a next
          // rate of at most 921600; the click path adds the increment because m_auto_baud is still
          // true, and the result message is skipped.
          if (m_auto_baud && (m_auto_baudrate + m_auto_baud_increment) <= 921600 && m_bootloaders[0].m_download_result != 1)
          {
            Thread.Sleep(1000);
            UpdateBtn_Click(null, null);
            return;
          }
          // Ends the auto-baud sequence, so the next start begins again at 14400.
          m_auto_baud = false;
        }
        // Results 1, -1 and 0 map to success, failure and abort texts; any other value adds no
        // text. With several bootloaders each text is prefixed with its index.
        string result_str = "";
        for (int i = 0; i < m_bootloaders.Count; i++)
        {
          if (m_bootloaders[i] != null)
          {
            if (m_bootloaders.Count > 1)
            {
              if (!String.IsNullOrEmpty(result_str))
                result_str += "\r\n\r\n";
              result_str += "Bootloader[" + i.ToString() + "]: ";
            }
            if (m_bootloaders[i].m_recover_only)
            {
              if (m_bootloaders[i].m_download_result == 1)
                result_str += "Recovery successful finished.";
              if (m_bootloaders[i].m_download_result == -1)
                result_str += "Recovery failed. Please retry the recovery procedure.";
              if (m_bootloaders[i].m_download_result == 0)
                result_str += "Recovery aborted. Please retry the recovery procedure.";
            }
            else
            {
              if (m_bootloaders[i].m_download_result == 1)
                result_str += "Update successful finished.";
              if (m_bootloaders[i].m_download_result == -1)
                result_str += "Update failed. Your device might be not operable anymore. Please retry the update procedure.";
              if (m_bootloaders[i].m_download_result == 0)
                result_str += "Update aborted. Your device might be not operable anymore. Please retry the update procedure.";
            }
          }
        }
        MessageBox.Show(result_str, "Update result status");
      }
      else
      {
        // Shows the average percent scaled to Maximum: two bootloaders at 37 and 100 give 137, and
        // 100*137/(100*2) = 68.
        progressBar1.Minimum = 0;
        progressBar1.Step = 0;
        if (bootloader_count > 0)
        {
          progressBar1.Value = (progressBar1.Maximum * action_total_percent) / (100 * bootloader_count);
        }
        else
          progressBar1.Value = 0;
      }
    }

    /// <summary>
    /// Invoke runs UpdateStatus on the form's UI thread and blocks the calling thread until it
    /// returns.
    /// </summary>
    private void UpdateStatusCallback(int id, string str)
    {
      this.Invoke(new Bootloader.dUpdateCallback(UpdateStatus), new object[] { id, str });
    }

    /// <summary>
    /// Stores the text in the slot for id, then rebuilds the whole box from all slots; an id
    /// outside the list only triggers a redraw.
    /// </summary>
    private void UpdateStatus(int id, string str)
    {
      if (id >= 0 && id < m_bootloader_logs.Count)
      {
        m_bootloader_logs[id] = str.Replace("\r\n23", "\r\n");
      }


      string str_out = "";
      for (int i = 0; i < m_bootloader_logs.Count; i++)
      {
        if (m_bootloader_logs[i] != null)
        {
          if (m_bootloaders.Count > 1)
          {
            if (!String.IsNullOrEmpty(str_out))
              str_out += "\r\n\r\n";
            str_out += "Bootloader[" + i.ToString() + "]:\r\n";
          }
          str_out += m_bootloader_logs[i];
        }
      }
      StatusTextBox.Text = str_out;
      // Scrolls to the end only when there is a single log, where the newest text is last.
      if (m_bootloader_logs.Count == 1)
      {
        StatusTextBox.SelectionStart = StatusTextBox.Text.Length;
        StatusTextBox.ScrollToCaret();
      }
    }
    #endregion //OTHER CALLBACKS

    #region UPDATE UI
    /// <summary>
    /// Queries devices through a temporary bootloader with id -1 and no callback, keeping those
    /// whose COM port is free and whose type matches USE_DEVICE_TYPE. If none remain, the box stays
    /// empty and disabled.
    /// </summary>
    private void UpdateDeviceList()
    {
      DeviceSelectBox.Enabled = false;
      DeviceSelectBox.Items.Clear();
      DeviceSelectBox.SelectedIndex = -1;

      List<BravilixAPI.cBravilixConnectionInfo> det_devices = new List<BravilixAPI.cBravilixConnectionInfo>();
      Bootloader.CalviLor.cBootloaderSTM temp_bootloader = new Bootloader.CalviLor.cBootloaderSTM(-1, null, null);
      temp_bootloader.GetBravilixList(det_devices);
      if (det_devices.Count > 0)
      {
        foreach (var device in det_devices)
        {
          if ((!device.m_device_comport_in_use) && (device.m_device_type == FormGears.USE_DEVICE_TYPE))
            DeviceSelectBox.Items.Add(device);
        }

        if (DeviceSelectBox.Items.Count > 0)
        {
          DeviceSelectBox.SelectedIndex = 0;
          DeviceSelectBox.Enabled = true;
        }
      }
    }
    /// <summary>
    /// Rebuilds firmware choices: the embedded entry for the device type first, then external
    /// files, appending to m_firmware_files and the box in the same order.
    /// </summary>
    private void UpdateFirmwareList()
    {
      FirmwareSelectBox.Enabled = false;
      FirmwareSelectBox.Items.Clear();
      FirmwareSelectBox.SelectedIndex = -1;
      m_firmware_files.Clear();

      // USE_DEVICE_TYPE holds one value, so at most one block below adds an embedded file and sets
      // the name, version and verify default.
      if (USE_DEVICE_TYPE == Defines.eHardwareDeviceType.CalviLor)
      {
        m_firmware_files.Add(m_namespace_firmware + "DALI Stack BV1.5 PBG v4.7 dev0.bin");
        m_device_name = "CalviLor";
        m_version_string = "V4.7 beta";
        VerifyWritesCheckbox.Checked = true;
      }

      if (USE_DEVICE_TYPE == Defines.eHardwareDeviceType.BravilixDiagnostic)
      {
        m_firmware_files.Add(m_namespace_firmware + "DALI Stack BV1.5 PBD v4.5.bin");
        m_device_name = "BravilixDiagnostic";
        m_version_string = "V4.5";
        VerifyWritesCheckbox.Checked = true;
      }

      if (USE_DEVICE_TYPE == Defines.eHardwareDeviceType.BravilixSniffer)
      {
        m_firmware_files.Add(m_namespace_firmware + "DALI Stack BV1.6 PBS v4.4 dev1.bin");
        m_device_name = "BravilixSniffer";
        m_version_string = "V4.4";
        VerifyWritesCheckbox.Checked = true;
      }

      if (USE_DEVICE_TYPE == Defines.eHardwareDeviceType.BravilixDongle)
      {
        m_firmware_files.Add(m_namespace_firmware + "DALI Stack BV1.0 PBDongle v4.0.bin");
        m_device_name = "BravilixDongle";
        m_version_string = "V4.0";
        VerifyWritesCheckbox.Checked = true;
      }

      if (USE_DEVICE_TYPE == Defines.eHardwareDeviceType.BravilixSite)
      {
        m_firmware_files.Add(m_namespace_firmware + "BravilixSite HW5 V1.5+SD card fix.bin");
        m_device_name = "BravilixSite";
        m_version_string = "V1.5 (HW5/HW6)";
        VerifyWritesCheckbox.Checked = false;
      }

      if (m_firmware_files.Count > 0)
      {
        foreach (var item in m_firmware_files)
        {
          if (!string.IsNullOrEmpty(item))
            FirmwareSelectBox.Items.Add("Embedded: " + item.Replace(m_namespace_firmware, ""));
        }
      }

      // External files are stored by full path and shown with their last write time and file name.
      m_search_for_firmware_files_path = SEARCH_PATH;
      if (!string.IsNullOrEmpty(m_search_for_firmware_files_path))
      {
        string[] search_for_bins = SupportLibrary.File.cFile.GetFileList(
                                            m_search_for_firmware_files_path, "*.bin");
        if (search_for_bins != null)
        {
          foreach (var item in search_for_bins)
          {
            if (!string.IsNullOrEmpty(item))
            {
              m_firmware_files.Add(item);
              FirmwareSelectBox.Items.Add(
                "External: " + File.GetLastWriteTime(item).ToString("yyyy-MM-dd HH:mm:ss") + " / " + System.IO.Path.GetFileName(item)
                );
            }
          }
        }
      }

      // Selects the first entry; the box is enabled only when there is more than one choice.
      if (FirmwareSelectBox.Items.Count > 0)
      {
        FirmwareSelectBox.SelectedIndex = 0;
        FirmwareSelectBox.Enabled = (FirmwareSelectBox.Items.Count > 1);
      }
    }
    #endregion //UPDATE UI
    /// <summary>
    /// Registers Ctrl+Alt+R for recovering the selected device and Ctrl+Alt+Shift+A for updating
    /// all devices; the ID strings must match those tested in HotKeyPressed.
    /// </summary>
    private void AddHotkeys()
    {
      m_hotkey = new SupportLibrary.HotKey.cHotKey();
      m_hotkey.OwnerForm = this;
      m_hotkey.HotKeyPressed += new SupportLibrary.HotKey.cHotKey.HotKeyPressedEventHandler(HotKeyPressed);
      m_hotkey.AddHotKey(System.Windows.Forms.Keys.R, SupportLibrary.HotKey.cHotKey.MODKEY.MOD_ALT | SupportLibrary.HotKey.cHotKey.MODKEY.MOD_CONTROL, "recover device");
      m_hotkey.AddHotKey(System.Windows.Forms.Keys.A, SupportLibrary.HotKey.cHotKey.MODKEY.MOD_ALT | SupportLibrary.HotKey.cHotKey.MODKEY.MOD_CONTROL | SupportLibrary.HotKey.cHotKey.MODKEY.MOD_SHIFT, "update all devices");
    }

    /// <summary>
    /// Each branch checks for an active bootloader first, and a hotkey does nothing while an update
    /// runs.
    /// </summary>
    private void HotKeyPressed(string ID)
    {
      if (!IsAnyBootloaderActive())
      {
        if (ID == "recover device")
        {
          StartUpdate(true, true);
        }
      }
      if (!IsAnyBootloaderActive())
      {
        if (ID == "update all devices")
        {
          StartUpdate(false, false);
        }
      }
    }

    /// <summary>
    /// When the box is left, typed text such as "115200" becomes "115200 baud"; unparsable or
    /// non-positive text reverts to the default item, and "auto " text is left as typed.
    /// </summary>
    private void BaudrateBox_Leave(object sender, EventArgs e)
    {
      if (!BaudrateBox.Text.StartsWith("auto "))
      {
        int? new_baudrate = null;
        try { new_baudrate = Convert.ToInt32(BaudrateBox.Text.Replace(" baud", "")); }
        catch
        {
          new_baudrate = null;
        }
        if (new_baudrate == null || new_baudrate <= 0)
        {
          BaudrateBox.SelectedIndex = 0;
        }
        else
        {
          BaudrateBox.Text = new_baudrate.ToString() + " baud";
        }
      }
    }

    /// <summary>
    /// Same normalization for the delay box, except that 0 ms is accepted.
    /// </summary>
    private void PowerUpDelayBox_Leave(object sender, EventArgs e)
    {
      int? new_powerup = null;
      try { new_powerup = Convert.ToInt32(PowerUpDelayBox.Text.Replace(" ms", "")); }
      catch
      {
        new_powerup = null;
      }
      if (new_powerup == null || new_powerup < 0)
      {
        PowerUpDelayBox.SelectedIndex = 0;
      }
      else
      {
        PowerUpDelayBox.Text = new_powerup.ToString() + " ms";
      }
    }

    /// <summary>
    /// Selecting the default entries makes the parsing in StartUpdate yield null for both the
    /// baudrate and the delay.
    /// </summary>
    private void FormGears_Load(object sender, EventArgs e)
    {
      BaudrateBox.SelectedIndex = 0;
      PowerUpDelayBox.SelectedIndex = 0;
      RefreshButton.Text = "⟳";
    }

    /// <summary>
    /// Rebuilds both lists, reading USE_DEVICE_TYPE and SEARCH_PATH again.
    /// </summary>
    private void RefreshButton_Click(object sender, EventArgs e)
    {
      UpdateDeviceList();
      UpdateFirmwareList();
    }
  }
}
