/*
 * Drives the FormGears updater window through reflection, reading its private controls and fields
 * and calling its private handlers. cSerialStandIn objects supply devices with a link name and a
 * flash file. The constructor resets FormGears' static settings and points SEARCH_PATH at a fresh
 * temporary directory, which Dispose deletes; xUnit creates one instance per test. RunToResult
 * starts an action and pumps messages until the result box appears, answering message boxes from a
 * timer along the way.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BravilixAPI;
using BravilixAPI.Global.Defines;
using QuameRel;
using Xunit;

public class QuameRelTests : IDisposable
{
    /// <summary>
    /// Includes private and static members, so Get, Call and Press can reach non-public parts of
    /// FormGears and Control.
    /// </summary>
    private const BindingFlags ANY = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
    /// <summary>
    /// A new random directory for each test instance; firmware files written here show up in the
    /// firmware list.
    /// </summary>
    private readonly string m_search_path = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
    /// <summary>
    /// Progress bar values sampled by RunToResult, one for each loop pass.
    /// </summary>
    private readonly List<int> m_progress = new List<int>();

    public QuameRelTests()
    {
        // These settings are static and StartReadsTheFlags changes them, so each test first
        // restores the same values.
        FormGears.USE_EXPERT_MODE = false;
        FormGears.SEARCH_PATH = m_search_path;
        FormGears.USE_DEVICE_TYPE = eHardwareDeviceType.BravilixSite;
    }

    public void Dispose()
    {
        Directory.Delete(m_search_path, true);
    }

    private static T Get<T>(object form, string name)
    {
        // GetField returns null for an unknown name, so a misspelt field fails with a
        // NullReferenceException; the cast fails if the field has another type.
        return (T)typeof(FormGears).GetField(name, ANY).GetValue(form);
    }

    private static void Call(object form, string name, params object[] args)
    {
        // Used for event handlers, which take a sender and event arguments.
        typeof(FormGears).GetMethod(name, ANY).Invoke(form, args);
    }

    private static FormGears Open()
    {
        FormGears form = new FormGears();
        form.Show();
        // Processes pending messages so the form has finished showing before the test reads its
        // controls.
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Runs start and pumps messages until the result box shows; every message box is answered,
    /// a question with Yes. Returns the result text.
    /// </summary>
    private string RunToResult(FormGears form, Action start)
    {
        string result = null;
        // A Forms timer runs on the UI thread and also ticks inside modal message loops, so it can
        // close boxes shown while start or the update is running.
        System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
        closer.Tick += (s, e) =>
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
            {
                // The result text is read from the box's private field msgbox_text.
                if (box.Text == "Update result status") result = (string)box.GetType().GetField("msgbox_text", ANY).GetValue(box);
                // Setting DialogResult closes the modal box: the question titled Update gets Yes
                // and every other box gets OK.
                box.DialogResult = (box.Text == "Update") ? DialogResult.Yes : DialogResult.OK;
            }
        };
        closer.Start();
        start();
        // Pumps messages every 20 ms for at most two minutes; if no result box appears, null is
        // returned and the caller's assert fails.
        for (DateTime until = DateTime.Now.AddMinutes(2); result == null && DateTime.Now < until; Thread.Sleep(20))
        {
            Application.DoEvents();
            m_progress.Add(Get<ProgressBar>(form, "progressBar1").Value);
        }
        closer.Dispose();
        return result;
    }

    private static void Press(FormGears form, Keys keys)
    {
        // Calls the protected OnKeyDown directly, so the form's key handling runs without real
        // keyboard input.
        typeof(Control).GetMethod("OnKeyDown", ANY).Invoke(form, new object[] { new KeyEventArgs(keys) });
    }

    private static void Select(FormGears form, cSerialStandIn device)
    {
        ComboBox box = Get<ComboBox>(form, "DeviceSelectBox");
        // First throws if the device's port is not in the list.
        box.SelectedItem = box.Items.Cast<cBravilixConnectionInfo>().First(x => x.m_device_comport_name == device.m_link);
    }

    [Fact]
    public void StartReadsTheFlags()
    {
        string title = null;
        System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
        // Main shows the window, and closing it from the timer lets the Main call return.
        closer.Tick += (s, e) =>
        {
            foreach (FormGears form in Application.OpenForms.OfType<FormGears>().ToList())
            {
                title = form.Text;
                form.Close();
            }
        };
        closer.Start();
        typeof(FormGears).Assembly.GetType("QuameRel.Program").GetMethod("Main", ANY).Invoke(null, new object[] { new[] { "enable_expert_mode", "overwrite_device_type=PBG", "search_path=/tmp/fw" } });
        closer.Dispose();
        Assert.True(FormGears.USE_EXPERT_MODE);
        // overwrite_device_type=PBG selects CalviLor.
        Assert.Equal(eHardwareDeviceType.CalviLor, FormGears.USE_DEVICE_TYPE);
        Assert.Equal("/tmp/fw", FormGears.SEARCH_PATH);
        Assert.Equal("CalviLor Updater for V4.7 beta", title);
    }

    [Fact]
    public void ListsTheFreeDevicesAndTheFirmwaresOfTheType()
    {
        FormGears.USE_DEVICE_TYPE = eHardwareDeviceType.CalviLor;
        // Ten zero bytes are enough for the file to be listed as external firmware.
        File.WriteAllBytes(Path.Combine(m_search_path, "own.bin"), new byte[10]);
        using (cSerialStandIn device = new cSerialStandIn("CalviLor", "listed"))
        using (cSerialStandIn other = new cSerialStandIn("BravilixSite", "other"))
        using (FormGears form = Open())
        {
            ComboBox devices = Get<ComboBox>(form, "DeviceSelectBox");
            // Only the device of the chosen type, CalviLor, is listed; the BravilixSite one is
            // left out.
            Assert.Equal(new[] { device.m_link }, devices.Items.Cast<cBravilixConnectionInfo>().Select(x => x.m_device_comport_name));
            string[] firmwares = Get<ComboBox>(form, "FirmwareSelectBox").Items.Cast<string>().ToArray();
            Assert.Equal("Embedded: DALI Stack BV1.5 PBG v4.7 dev0.bin", firmwares[0]);
            Assert.StartsWith("External: ", firmwares[1]);
            Assert.EndsWith(" / own.bin", firmwares[1]);

            using (cSerialStandIn busy = new cSerialStandIn("CalviLor", "busy"))
            using (System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort(busy.m_link))
            using (cSerialStandIn late = new cSerialStandIn("CalviLor", "late"))
            {
                // Holding busy's port open keeps it out of the refreshed list, while late, created
                // after the form opened, shows up.
                port.Open();
                Get<Button>(form, "RefreshButton").PerformClick();
                // Sorted so the check does not depend on list order.
                Assert.Equal(new[] { late.m_link, device.m_link }, devices.Items.Cast<cBravilixConnectionInfo>().Select(x => x.m_device_comport_name).OrderBy(x => x));
            }
        }
    }

    [Fact]
    public void UpdateFlashesTheSelectedDevice()
    {
        // A varied 1000-byte pattern (i * 13 + 5, kept to a byte), so a shifted or partial write
        // would not match.
        byte[] image = Enumerable.Range(0, 1000).Select(i => (byte)(i * 13 + 5)).ToArray();
        File.WriteAllBytes(Path.Combine(m_search_path, "new.bin"), image);
        using (cSerialStandIn device = new cSerialStandIn("BravilixSite", "update"))
        using (FormGears form = Open())
        {
            Select(form, device);
            // Index 1 is the external new.bin; index 0 is the embedded image.
            Get<ComboBox>(form, "FirmwareSelectBox").SelectedIndex = 1;
            Get<CheckBox>(form, "VerifyWritesCheckbox").Checked = true;
            Assert.Equal("Update successful finished.", RunToResult(form, Get<Button>(form, "UpdateBtn").PerformClick));
            byte[] flash = File.ReadAllBytes(device.m_flash_file);
            Assert.Equal(image, flash.Take(1000));
            // The 24 bytes after the image, up to byte 1024, read 0xFF.
            Assert.All(flash.Skip(1000).Take(24), x => Assert.Equal(0xFF, x));
            // The log file is written to the working directory.
            Assert.Contains("Update ok.", File.ReadAllText("QuameRel.log"));
            // The progress bar follows the pages between the start and the end.
            Assert.Contains(m_progress, x => x > 0 && x < 100);
        }
    }

    [Fact]
    public void HotKeyRecoversTheDeviceThatWasJustUpdated()
    {
        using (cSerialStandIn device = new cSerialStandIn("BravilixSite", "recover"))
        using (FormGears form = Open())
        {
            Select(form, device);
            // The recovery hotkey acts on the device updated just before.
            Assert.Equal("Update successful finished.", RunToResult(form, Get<Button>(form, "UpdateBtn").PerformClick));
            Assert.Equal("Recovery successful finished.", RunToResult(form, () => Press(form, Keys.R | Keys.Control | Keys.Alt)));
        }
    }

    [Fact]
    public void HotKeyUpdatesAllDevicesAfterYes()
    {
        using (cSerialStandIn first = new cSerialStandIn("BravilixSite", "a"))
        using (cSerialStandIn second = new cSerialStandIn("BravilixSite", "b"))
        using (FormGears form = Open())
        {
            // No device is selected. The shortcut raises a question titled Update, which
            // RunToResult answers Yes, and then every listed device is updated.
            string result = RunToResult(form, () => Press(form, Keys.A | Keys.Control | Keys.Alt | Keys.Shift));
            // One result line per bootloader, separated by a blank line.
            Assert.Equal("Bootloader[0]: Update successful finished.\r\n\r\nBootloader[1]: Update successful finished.", result);
            Assert.All(new[] { first, second }, x => Assert.Equal(Enumerable.Repeat((byte)0xFF, 256), File.ReadAllBytes(x.m_flash_file).Take(256)));
        }
    }

    [Fact]
    public void AutoBaudRetriesAFailedUpdateOneStepHigher()
    {
        using (cSerialStandIn device = new cSerialStandIn("BravilixSite", "auto"))
        using (FormGears form = Open())
        {
            // The port opened here makes the first attempt fail.
            System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort(device.m_link);
            port.Open();
            Get<ComboBox>(form, "BaudrateBox").Text = "auto 400";
            // The first run finds the port busy; the port is free for the retry.
            string result = RunToResult(form, () =>
            {
                Get<Button>(form, "UpdateBtn").PerformClick();
                Bootloader.CalviLor.cBootloaderSTM first = Get<List<Bootloader.CalviLor.cBootloaderSTM>>(form, "m_bootloaders")[0];
                while (first.IsActive()) Thread.Sleep(20);
                // Closing the port only after the first bootloader has finished ensures the first
                // run fails with -2 and only the retry finds the port free.
                Assert.Equal(-2, first.m_download_result);
                port.Close();
            });
            Assert.Equal("Update successful finished.", result);
            Assert.Equal(14800, Get<int>(form, "m_auto_baudrate"));
        }
    }

    [Fact]
    public void BaudAndDelayBoxesFallBackToTheirDefaultEntry()
    {
        using (FormGears form = Open())
        {
            ComboBox baudrate = Get<ComboBox>(form, "BaudrateBox");
            ComboBox delay = Get<ComboBox>(form, "PowerUpDelayBox");
            baudrate.Text = "9600";
            delay.Text = "0";
            // Called with a null sender, which the handlers accept.
            Call(form, "BaudrateBox_Leave", null, EventArgs.Empty);
            Call(form, "PowerUpDelayBox_Leave", null, EventArgs.Empty);
            // A bare number gets its unit appended.
            Assert.Equal("9600 baud", baudrate.Text);
            Assert.Equal("0 ms", delay.Text);
            baudrate.Text = "0 baud";
            delay.Text = "-1 ms";
            Call(form, "BaudrateBox_Leave", null, EventArgs.Empty);
            Call(form, "PowerUpDelayBox_Leave", null, EventArgs.Empty);
            // Out-of-range entries, zero baud and a negative delay, reset each box to its first
            // entry.
            Assert.Equal(0, baudrate.SelectedIndex);
            Assert.Equal(0, delay.SelectedIndex);
            baudrate.Text = "auto 5";
            Call(form, "BaudrateBox_Leave", null, EventArgs.Empty);
            // An auto entry is kept as typed.
            Assert.Equal("auto 5", baudrate.Text);
        }
    }
}
