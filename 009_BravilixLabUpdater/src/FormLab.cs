/*
 * Provides a window that flashes firmware onto a BravilixLab device chosen from a list of
 * detected, free devices. The constructor gives the bootloader two embedded firmware image names,
 * a parallel list of controller numbers and a status callback, then fills the device list.
 * Clicking Update passes the chosen connection to the bootloader, starts its MainThread on a
 * worker thread, and starts a one-second UI timer that polls the bootloader to drive the progress
 * bar. When the bootloader is no longer active, the timer handler restores the controls and
 * reports the result. Status text from the worker is marshalled onto the UI thread through Invoke.
 */
using BravilixAPI;
using BravilixAPI.Global;
using Defines = BravilixAPI.Global.Defines;
using Bootloader;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Reflection;
using System.IO;
using SupportLibrary.HotKey;

namespace BravilixLab_Updater {
    public partial class FormLab : Form {
        /// <summary>
        /// Used by the UI thread and, during a run, by the worker thread started in
        /// UpdateBtn_Click.
        /// </summary>
        Bootloader.BravilixLab.cBootloaderAT91 bootloader;
        Thread thread;
        System.Windows.Forms.Timer timer;
        /// <summary>
        /// Gates the completion branch of CheckDownloadStatus, so that branch runs once per run and
        /// only after the run has been started.
        /// </summary>
        bool timer_valid;
        const string device_name = "BravilixLab";
        const BravilixAPI.Global.Defines.eHardwareDeviceType device_type = Defines.eHardwareDeviceType.BravilixLab;
        bool hide_log;
        cHotKey m_hotkey;

        public FormLab() {
            InitializeComponent();
            AddHotkeys();

            List<string> firmware_name = new List<string>();
            List<int> controller_ic = new List<int>();

            // Resource names of images embedded in this assembly, which is why the executing
            // assembly is passed to the bootloader; both lists are built in the same order.
            firmware_name.Add("BravilixLab_Updater.Firmware.BravilixLab.Powerboard.bin");
            firmware_name.Add("BravilixLab_Updater.Firmware.BravilixLab.Logicboard.bin");
            controller_ic.Add(1);
            controller_ic.Add(0);
            bootloader = new Bootloader.BravilixLab.cBootloaderAT91(
                firmware_name, Assembly.GetExecutingAssembly(), controller_ic,
                256, 256, null);
            // The callback is set before any run can start, because all status text reaches the
            // form through it.
            bootloader.m_update = UpdateStatusCallback;
            UpdateDeviceList();
            if (hide_log == true) {
                Height = 270;
            }

            int dot = Application.ProductVersion.IndexOf('.');
            dot = Application.ProductVersion.IndexOf('.', dot + 1);
            string version = "";
            if (dot > -1) {
                version = Application.ProductVersion.Remove(dot);
            }
            Text = device_name + " Updater v" + version;
        }

        private void DeviceSelectBox_SelectedIndexChanged(object sender, EventArgs e) {

            // Update is clickable only while a device is selected.
            if (DeviceSelectBox.SelectedIndex >= 0) {
                UpdateBtn.Enabled = true;
            }
            else {
                UpdateBtn.Enabled = false;
            }
        }

        private void UpdateBtn_Click(object sender, EventArgs e) {
            // A click during a run asks the bootloader to abort and disables the button until the
            // timer handler sees the run end.
            if (bootloader.IsActive()) {
                UpdateBtn.Text = "Please wait";
                UpdateBtn.Enabled = false;
                bootloader.TryAbortDownload();
            }
            else {
                if (DeviceSelectBox.SelectedIndex >= 0) {
                    DeviceSelectBox.Enabled = false;
                    bootloader.SetConnectionParameters((cBravilixConnectionInfo)DeviceSelectBox.SelectedItem, "");
                    UpdateBtn.Text = "Please wait";
                    progressBar1.Minimum = 0;
                    progressBar1.Value = 0;
                    progressBar1.Maximum = 100;
                    // Each run gets a new timer, with this handler attached to it.
                    timer = new System.Windows.Forms.Timer();
                    timer.Tick += CheckDownloadStatus;
                    timer.Interval = 1000;
                    thread = SupportLibrary.Threading.cThread.Create(bootloader.MainThread, true);
                    thread.Start();

                    // Set to true only after the timer is running and the first status is shown.
                    timer_valid = false;
                    timer.Start();
                    UpdateStatus("Please restart your BravilixLab and then wait.");
                    timer_valid = true;
                }
            }
        }

        private void CheckDownloadStatus(object sender, EventArgs e) {
            int page_current = 0;
            int page_max = 0;
            int device_current = 0;
            int device_max = 1;

            // Completion runs once the bootloader is idle. A result of 1 reports success, -1
            // failure and 0 an abort; any other value shows no message.
            if (bootloader.IsActive(ref page_current, ref page_max) == false && timer_valid == true) {
                timer.Stop();
                timer_valid = false;
                thread = null;
                DeviceSelectBox.Enabled = true;
                UpdateBtn.Text = "Update";
                UpdateBtn.Enabled = true;
                progressBar1.Minimum = 0;
                progressBar1.Value = 0;
                progressBar1.Maximum = 100;

                if (bootloader.m_download_result == 1) {
                    MessageBox.Show("Update successful finished.", "Status");
                }
                if (bootloader.m_download_result == -1) {
                    MessageBox.Show("Update failed.\r\nYour BravilixLab is not operable anymore.\r\nPlease retry the update procedure.", "Status");
                }
                if (bootloader.m_download_result == 0) {
                    MessageBox.Show("Update aborted.\r\nYour BravilixLab is not operable anymore.\r\nPlease retry the update procedure.", "Status");
                }
            }
            else {
                // With device_current 0 and device_max 1, this works out to Maximum * page_current
                // / page_max in integer steps. For example, page 37 of 148 gives 100 / 1 * 37 /
                // 148 = 25.
                progressBar1.Minimum = 0;
                progressBar1.Step = 0;
                if (device_current < device_max) {
                    progressBar1.Value = progressBar1.Maximum * device_current / device_max + progressBar1.Maximum / device_max * page_current / page_max;
                }
                else {
                    progressBar1.Value = progressBar1.Maximum;
                }
            }
        }

        private void UpdateStatusCallback(string str) {
            // The callback runs on the bootloader's thread, so Invoke performs the control update
            // on the UI thread.
            this.Invoke(new Bootloader.dUpdate(UpdateStatus), new object[] { str });
        }

        private void UpdateStatus(string str) {
            // Replaces the whole text, then selects the last character so ScrollToCaret keeps the
            // newest line in view.
            StatusTextBox.Text = str.Replace("\r\n23", "\r\n");
            StatusTextBox.Select(StatusTextBox.Text.Length - 1, 1);
            StatusTextBox.ScrollToCaret();
        }

        private void UpdateDeviceList() {

            // The list stays disabled during the rescan and is re-enabled only if at least one
            // device matches. Selecting item 0 fires SelectedIndexChanged, which enables Update.
            DeviceSelectBox.Enabled = false;
            DeviceSelectBox.Items.Clear();
            DeviceSelectBox.SelectedIndex = -1;
            List<cBravilixConnectionInfo> lst = new List<cBravilixConnectionInfo>();
            bootloader.GetBravilixList(lst);
            if (lst.Count > 0) {
                foreach (cBravilixConnectionInfo info in lst) {
                    // Devices whose port is already in use or of another type are left out, so
                    // only free BravilixLab devices can be chosen.
                    if (info.m_device_comport_in_use == false && info.m_device_type == device_type) {
                        DeviceSelectBox.Items.Add(info);
                    }
                }
                if (DeviceSelectBox.Items.Count > 0) {
                    DeviceSelectBox.SelectedIndex = 0;
                    DeviceSelectBox.Enabled = true;
                }
            }
        }

        private void AddHotkeys() {
            m_hotkey = new cHotKey();
            m_hotkey.OwnerForm = this;
            m_hotkey.HotKeyPressed += HotKeyPressed;
            // Ctrl+Alt+D; the string is the ID matched in HotKeyPressed.
            m_hotkey.AddHotKey(Keys.D, cHotKey.MODKEY.MOD_ALT | cHotKey.MODKEY.MOD_CONTROL, "update device list");
        }

        private void HotKeyPressed(string ID) {

            // The rescan is ignored during a run, and until the timer handler has cleared thread.
            if (bootloader.IsActive() == false && thread == null) {
                if (ID == "update device list") {
                    UpdateDeviceList();
                }
            }
        }
    }


}
