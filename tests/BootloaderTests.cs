/*
 * Runs the DeviceStandIn program as a serial device and drives cBootloaderSTM against it through
 * the device list from cBravilixAPI. Each test starts its own device process, flashes a 600-byte
 * image written to a temp file, and checks the result code, the log and, on success, the flash
 * file that the device process writes when it restarts.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Bootloader.CalviLor;
using BravilixAPI;
using Xunit;

/// <summary>
/// A device stand-in (stubs/DeviceStandIn) on its pty, for as long as the test runs.
/// </summary>
public sealed class cSerialStandIn : IDisposable
{
    public readonly string m_link;
    public readonly string m_flash_file = Path.GetTempFileName();
    private readonly Process m_process;

    public cSerialStandIn(string product, string serial, params string[] options)
    {
        // Find matches this by-id link against the device list, so product and serial must give a
        // name no other running device uses.
        m_link = "/dev/serial/by-id/usb-StandIn_" + product + "_" + serial + "-if00";
        string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceStandIn.exe");
        m_process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + product + " --serial " + serial + " --flash " + m_flash_file + " " + string.Join(" ", options)) { UseShellExecute = false });
        // Waits up to 100 × 100 ms, about 10 s, for the link; if it never appears the constructor
        // still returns and Find throws in First.
        for (int i = 0; i < 100 && !File.Exists(m_link); i++) Thread.Sleep(100);
    }

    public cBravilixConnectionInfo Find()
    {
        List<cBravilixConnectionInfo> list = new List<cBravilixConnectionInfo>();
        new cBravilixAPI().GetBravilixList(list);
        return list.First(x => x.m_device_comport_name == m_link);
    }

    public void Dispose()
    {
        m_process.Kill();
        m_process.WaitForExit();
        // Waits up to 5 s for the link to go before the flash file is deleted and another device
        // may take the name.
        for (int i = 0; i < 50 && File.Exists(m_link); i++) Thread.Sleep(100);
        File.Delete(m_flash_file);
    }
}

public class BootloaderTests
{
    /// <summary>
    /// The bytes are (i*7+1) mod 256, filling three 256-byte pages, the last with 88 bytes; byte
    /// 256 is 1793 mod 256 = 1.
    /// </summary>
    private static readonly byte[] IMAGE = Enumerable.Range(0, 600).Select(i => (byte)(i * 7 + 1)).ToArray();

    /// <summary>
    /// Flashes IMAGE from an external file, which another reader holds open meanwhile.
    /// </summary>
    private static cBootloaderSTM Run(cSerialStandIn device, bool verify)
    {
        string image = Path.GetTempFileName();
        File.WriteAllBytes(image, IMAGE);
        cBootloaderSTM bootloader = new cBootloaderSTM(0, null, null);
        // 256 and 8192 match the page size and page count of the emulated flash.
        bootloader.SetFirmwareParameters(image, null, 256, 8192, false);
        bootloader.SetConnectionParameters(device.Find(), "", null, true, null, verify, false, false);
        // This handle is open with FileShare.Read for the whole run, so the bootloader can open
        // the image only for reading.
        using (new FileStream(image, FileMode.Open, FileAccess.Read, FileShare.Read))
        {
            bootloader.StartBootloader();
            while (bootloader.IsActive()) Thread.Sleep(100);
        }
        File.Delete(image);
        return bootloader;
    }

    [Fact]
    public void WrongChipIdFailsAtTheBootloaderCheck()
    {
        // Convert.ToUInt16 with base 16 accepts the 0x prefix; the log must show the run stops
        // before any erase.
        using (cSerialStandIn device = new cSerialStandIn("BravilixSite", "chip", "--chip-id", "0x0999"))
        {
            cBootloaderSTM bootloader = Run(device, false);
            Assert.Equal(-1, bootloader.m_download_result);
            Assert.Contains("Check bootloader => failed", bootloader.m_logdata);
            Assert.DoesNotContain("erase", bootloader.m_logdata);
        }
    }

    /// <summary>
    /// With bad-page 1 the erase leaves cell 256 at 0, and writing IMAGE[256] = 1 ANDs to 0, so the
    /// second of three pages reads back different.
    /// </summary>
    [Theory]
    [InlineData(new string[0], 1, "Update ok.")]
    [InlineData(new[] { "--bad-page", "1" }, -1, "Write and check 2 of 3 pages => failed")]
    public void VerifiedFlashHoldsAnImageThatAnotherReaderHasOpenOrCatchesADifferingPage(string[] options, int result, string log)
    {
        using (cSerialStandIn device = new cSerialStandIn("BravilixSite", "verify", options))
        {
            cBootloaderSTM bootloader = Run(device, true);
            Assert.Equal(result, bootloader.m_download_result);
            Assert.Contains(log, bootloader.m_logdata);
            if (result == 1) Assert.Equal(IMAGE, File.ReadAllBytes(device.m_flash_file).Take(IMAGE.Length));
        }
    }
}
