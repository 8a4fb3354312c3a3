/*
 * Tests FormLab's device list and update button, and cBootloaderAT91, against DeviceStandIn
 * processes posing as BravilixLab and BravilixSite devices. Form tests subclass FormLab to reach
 * its protected key handler and read controls and private fields by name. Update tests run the
 * bootloader's MainThread on its own thread and check the result code, the log and the flash file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Bootloader.BravilixLab;
using BravilixAPI;
using BravilixLab_Updater;
using Xunit;

/// <summary>
/// Tests in the "Serial devices" collection do not run in parallel with each other, so their device
/// processes never overlap.
/// </summary>
[Collection("Serial devices")]
public class BravilixLabUpdaterTests
{
    private class cLabForm : FormLab
    {
        public void Press(Keys key)
        {
            // OnKeyDown is protected, hence the subclass; DoEvents then handles messages the key
            // handling posted before the caller reads the list.
            OnKeyDown(new KeyEventArgs(key));
            Application.DoEvents();
        }

        public List<string> Devices()
        {
            return ((ComboBox)Controls["DeviceSelectBox"]).Items.Cast<cBravilixConnectionInfo>().Select(x => x.m_device_comport_name).ToList();
        }
    }

    /// <summary>
    /// Updates the device with the two images as FormLab pairs them (power board into IC 1, logic
    /// board into IC 0).
    /// </summary>
    private static cBootloaderAT91 Update(cSerialStandIn device, string power_board, string logic_board)
    {
        // The image list and the IC list pair by position: the first image goes to IC 1, the
        // second to IC 0.
        cBootloaderAT91 bootloader = new cBootloaderAT91(new List<string> { power_board, logic_board }, null, new List<int> { 1, 0 }, 256, 256, null);
        bootloader.SetConnectionParameters(device.Find(), "");
        Thread thread = SupportLibrary.Threading.cThread.Create(bootloader.MainThread, true);
        thread.Start();
        // Joining makes Update synchronous, so the result and the log are final when it returns.
        thread.Join();
        return bootloader;
    }

    [Fact]
    public void FormListsTheFreeLabsOnly()
    {
        using (cSerialStandIn lab = new cSerialStandIn("BravilixLab", "list"))
        using (cSerialStandIn site = new cSerialStandIn("BravilixSite", "list"))
        using (cLabForm form = new cLabForm())
        {
            Assert.Contains(lab.m_link, form.Devices());
            Assert.DoesNotContain(site.m_link, form.Devices());
        }
    }

    [Fact]
    public void HotKeyRebuildsTheList()
    {
        using (cLabForm form = new cLabForm())
        using (cSerialStandIn lab = new cSerialStandIn("BravilixLab", "hotkey"))
        {
            form.Show();
            // The form was built before the device existed, so its list lacks the device until
            // Ctrl+Alt+D rebuilds it.
            Assert.DoesNotContain(lab.m_link, form.Devices());
            form.Press(Keys.D | Keys.Control | Keys.Alt);
            Assert.Contains(lab.m_link, form.Devices());
        }
    }

    [Fact]
    public void UpdateFlashesEachImageIntoItsControllerIC()
    {
        string power_board = Path.GetTempFileName();
        string logic_board = Path.GetTempFileName();
        byte[] power = Enumerable.Range(0, 600).Select(i => (byte)(i * 7 + 1)).ToArray();
        byte[] logic = Enumerable.Range(0, 300).Select(i => (byte)(i * 3 + 2)).ToArray();
        File.WriteAllBytes(power_board, power);
        File.WriteAllBytes(logic_board, logic);
        using (cSerialStandIn lab = new cSerialStandIn("BravilixLab", "update"))
        {
            cBootloaderAT91 bootloader = Update(lab, power_board, logic_board);
            Assert.Equal(1, bootloader.m_download_result);
            Assert.EndsWith("Update ok.\r\n", bootloader.m_logdata);
            // The stand-in's flash file holds IC 0's flash, then IC 1's, 64 KiB each.
            byte[] flash = File.ReadAllBytes(lab.m_flash_file);
            // 300 logic bytes plus 212 erased 0xFF bytes make two 256-byte pages in IC 0; 600
            // power bytes plus 168 make three pages at offset 65536 in IC 1.
            Assert.Equal(logic.Concat(Enumerable.Repeat((byte)0xff, 212)), flash.Take(512));
            Assert.Equal(power.Concat(Enumerable.Repeat((byte)0xff, 168)), flash.Skip(65536).Take(768));
        }
        File.Delete(power_board);
        File.Delete(logic_board);
    }

    [Fact]
    public void DeviceThatNeverAnswersFailsWithMinusOne()
    {
        string image = Path.GetTempFileName();
        File.WriteAllBytes(image, new byte[] { 1, 2, 3 });
        // A device of another type runs its own firmware and never answers the boot monitor.
        using (cSerialStandIn silent = new cSerialStandIn("BravilixSite", "silent"))
        {
            cBootloaderAT91 bootloader = Update(silent, image, image);
            Assert.Equal(-1, bootloader.m_download_result);
            // IC 1 comes first in the IC list, so the wait for its boot monitor is the step that
            // fails.
            Assert.Contains("Wait for boot monitor of controller IC 1 => failed", bootloader.m_logdata);
        }
        File.Delete(image);
    }

    [Fact]
    public void ButtonAbortsAnUpdateThatWaitsForASilentDevice()
    {
        string result = null;
        using (cSerialStandIn silent = new cSerialStandIn("BravilixSite", "abort"))
        using (cLabForm form = new cLabForm())
        using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 })
        {
            // A WinForms timer ticks only while messages are pumped, which the DoEvents loops
            // below do; each tick dismisses any message box and keeps its private text.
            closer.Tick += (s, e) =>
            {
                // ToList takes a copy, so the loop does not walk Application.OpenForms while boxes
                // close.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    result = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.DialogResult = DialogResult.OK;
                }
            };
            closer.Start();
            ComboBox devices = (ComboBox)form.Controls["DeviceSelectBox"];
            Button button = (Button)form.Controls["UpdateBtn"];
            // The form does not list BravilixSite devices, so this one is added by hand.
            devices.Items.Add(silent.Find());
            devices.SelectedIndex = 0;
            form.Show();
            button.PerformClick();
            // One second of pumping lets the update start waiting before the second click aborts
            // it.
            for (DateTime until = DateTime.Now.AddSeconds(1); DateTime.Now < until; Thread.Sleep(20)) Application.DoEvents();
            button.PerformClick();
            // Pumps for up to 30 s until the timer has caught a message box's text.
            for (DateTime until = DateTime.Now.AddSeconds(30); result == null && DateTime.Now < until; Thread.Sleep(20)) Application.DoEvents();
            cBootloaderAT91 bootloader = (cBootloaderAT91)typeof(FormLab).GetField("bootloader", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            Assert.Equal(0, bootloader.m_download_result);
            Assert.Contains("Update aborted.", bootloader.m_logdata);
            Assert.StartsWith("Update aborted.", result);
        }
    }
}
