using FalconAccess;
using FalconAccess.Connection;
using FalconAccess.EIBAInteropWrapper;
using Xunit;

public class FalconAccessTests
{
    public FalconAccessTests()
    {
        string error_msg = "";
        cEIBAInteropWrapper.LoadAssembly(ref error_msg);
        cFalconAccess.Init("licence");
    }

    [Fact]
    public void LoadAssemblyFindsTheStandInDriver()
    {
        string error_msg = "";
        // error_msg becomes the assertion's message if loading fails.
        Assert.True(cEIBAInteropWrapper.LoadAssembly(ref error_msg), error_msg);
    }

    [Fact]
    public void InterfacesListAndSelectionGiveTheConfiguredInterface()
    {
        cConnectionSetting[] list = cFalconAccess.GetKNXInterfaces();
        Assert.Single(list);
        Assert.Equal("Stand-in USB interface", list[0].m_name);
        Assert.Equal(list[0].m_guid_edi, cFalconAccess.SelectKNXInterface().m_guid_edi);
    }

    [Fact]
    public void LicensedOpenIsRefusedAndLeavesNoHalfOpenLink()
    {
        cConnectionSetting setting = cFalconAccess.SelectKNXInterface();
        foreach (bool connection_less in new[] { false, true })
        {
            // The second refused open checks that the first left nothing half-open;
            // CloseKNXInterface still reports true.
            Assert.False(cFalconAccess.OpenKNXInterface(setting, "1.1.1", connection_less));
            Assert.False(cFalconAccess.OpenKNXInterface(setting, "1.1.1", connection_less));
            Assert.True(cFalconAccess.CloseKNXInterface(connection_less));
        }
        Assert.False(cFalconAccess.IsConnectionOpened);
        Assert.False(cFalconAccess.IsConnectionLessConnected);
    }

    [Fact]
    public void TestKNXInterfaceReportsFalse()
    {
        Assert.False(cFalconAccess.TestKNXInterface(cFalconAccess.SelectKNXInterface()));
    }

    [Fact]
    public void AccessBeforeAnOpenFails()
    {
        object value = null;
        string[] addresses = null;
        // Each access kind, the device search and the reset must return false while no link is
        // open.
        Assert.False(cFalconAccess.OpenPropertyAccess(3));
        Assert.False(cFalconAccess.AccessProperty(cFalconAccess.cPropertyRequest.GetReadRequest(null, null, null, 0, 1, cEIBAInteropWrapper.ePropertyDataType.UNSIGNED_CHAR, 1, 1)));
        Assert.False(cFalconAccess.OpenGroupAccess(false));
        Assert.False(cFalconAccess.AccessGroup(cFalconAccess.cGroupRequest.GetReadRequest(null, null, null, "1/1/1", 3, 6, false)));
        Assert.False(cFalconAccess.OpenMemoryAccess());
        Assert.False(cFalconAccess.AccessMemory(true, 0x100, ref value, 1));
        Assert.False(cFalconAccess.SearchDevicesInProgrammingMode(ref addresses));
        Assert.False(cFalconAccess.ResetDevice());
    }

    [Fact]
    public void GroupMonitorIsEmptyWhenNothingIsOpen()
    {
        cFalconAccess.StartGroupMonitor();
        // With nothing open the monitor yields no element.
        Assert.Null(cFalconAccess.GetNextGroupMonitorElement());
        Assert.Empty(cFalconAccess.GetAllGroupMonitorElements(true));
    }

    [Fact]
    public void UninitClosesBothLinks()
    {
        // The open is refused, so this checks that Uninit leaves both flags false when the link
        // never opened.
        cFalconAccess.OpenKNXInterface(cFalconAccess.SelectKNXInterface(), "1.1.1", false);
        cFalconAccess.Uninit();
        Assert.False(cFalconAccess.IsConnectionOpened);
        Assert.False(cFalconAccess.IsConnectionLessConnected);
    }
}
