/*
 * Round-trip tests of the Bravilix data types in JalreRio.Bravilix.Defines (D) and GearsDefines
 * (G) and of the cDSSDefines lookups. Values built from variables are encoded to byte lists and
 * decoded back, then compared by Compare or field by field. The bool given to FromBytes and
 * FromValidBytes decides whether the decoded bytes leave the list: true removes the consumed part,
 * false keeps the list as it was.
 */
using System.Collections.Generic;
using System.Linq;
using JalreRio.Bravilix.DSSDefines;
using Xunit;
using D = JalreRio.Bravilix.Defines;
using G = JalreRio.Bravilix.GearsDefines;

public class JalreRioBravilixTests
{
    [Fact]
    public void GearsVariableEncodesToFrameBytesAndDecodesBack()
    {
        G.cGearData data = G.cGearData.CreateFromVariable(new G.cGearDataEnums.c101_102__GENERAL.cInternal.GEAR_POWERED(true));
        List<byte> bytes = new List<byte>();
        data.ToBytes(bytes);
        Assert.Equal(new byte[] { 0x00, 0x00, 0x05, 0x00, 0x01 }, bytes);

        G.cGearData back = G.cGearData.FromBytes(bytes, true);
        Assert.Empty(bytes);
        Assert.Equal(data.m_data_type, back.m_data_type);
        Assert.True(((G.cBool)back.m_values.Single()).m_bool);
    }

    [Fact]
    public void DefinesVariableRoundTripsAndMissingByteReadsInvalid()
    {
        D.cGearData data = D.cGearData.CreateFromVariable(new D.cGearDataEnumsOld.c101_102__CONTROL_GEAR.cRAM.DTR(0x42));
        List<byte?> bytes = new List<byte?>();
        // The D side can also write nullable bytes, where null marks a byte whose value is not
        // known.
        data.ToValidBytes(bytes);
        // The leading 0x10, 0x30 is the header word 0x3010 low byte first, whose part is control
        // gear and whose segment is 3, the segment of the RAM type used below.
        Assert.Equal(new byte?[] { 0x10, 0x30, 0x04, 0x00, 0x42 }, bytes);
        // Decodes from a copy because removal empties the list, and bytes is reused below.
        Assert.Equal(0, D.cGearData.FromValidBytes(new List<byte?>(bytes), true).Compare(data));

        bytes[4] = null;
        D.cGearData unknown = D.cGearData.FromValidBytes(bytes, true);
        Assert.Empty(bytes);
        // A null byte still takes its place: the list is emptied and the value is marked invalid.
        Assert.False(unknown.m_values.Single().valid);
    }

    [Fact]
    public void DefinesColourVariableRoundTripsAndComparesByValue()
    {
        D.cColourInfo colour = new D.cColourInfo { m_type = D.cColourEnums.eColourType.TC, m_v = new ushort[] { 370, 0, 0, 0, 0, 0 } };
        D.cGearData data = D.cGearData.CreateFromVariable(new D.cGearDataEnumsOld.cDeviceTypes__209.cColour.ACTUAL_COLOUR(colour));
        List<byte> bytes = new List<byte>();
        data.ToBytes(bytes);
        // Four header bytes plus the colour's minimum length, as the DTR case has four header
        // bytes plus its one-byte value.
        Assert.Equal(4 + D.cColourInfo.GetMinLength(), bytes.Count);

        D.cGearData back = D.cGearData.FromBytes(bytes, true);
        Assert.Equal(0, back.Compare(data));
        ((D.cColourInfo)back.m_values[0]).m_v[0] = 371;
        // One changed colour component makes Compare return -2 instead of 0.
        Assert.Equal(-2, back.Compare(data));
    }

    [Fact]
    public void MinLengthSumsTheLayoutAndCountsUnknownTypesAsZero()
    {
        var ram = new D.cGearDataType(D.cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR, 3, 0);
        // Six for the RAM layout of segment 3; a type that is not a Bravilix data type, such as
        // string, adds 0.
        Assert.Equal(6, D.aBravilixDataType.GetMinLength(D.cGearDataEnumsOld.GetValueTypes(ram)));
        Assert.Equal(12, D.aBravilixDataType.GetMinLength(D.cInformationDataEnums.GetValueTypes(D.cInformationDataEnums.eInformationType.GENERAL)));
        Assert.Equal(0, D.aBravilixDataType.GetMinLength(typeof(string)));
    }

    [Fact]
    public void HeaderWordSplitsIntoPartAndCategoryOrSegment()
    {
        Assert.Equal(G.cGearDataEnums.ePartSelection.PART_102_DEVICE_TYPES__202, G.cGearDataEnums.GetPart(0x2021));
        Assert.Equal(G.cGearDataEnums.eGearDataCategory.NVM, G.cGearDataEnums.GetCategory(0xE021));
        // 0x0FFF matches no part in either scheme and gives UNKNOWN.
        Assert.Equal(G.cGearDataEnums.ePartSelection.UNKNOWN, G.cGearDataEnums.GetPart(0x0FFF));

        Assert.Equal(D.cGearDataEnumsOld.ePartSelection.PART_101_102__CONTROL_GEAR, D.cGearDataEnumsOld.GetPart(0x3010));
        Assert.Equal(3, D.cGearDataEnumsOld.GetSegment(0x3010));
        Assert.Equal(D.cGearDataEnumsOld.ePartSelection.UNKNOWN, D.cGearDataEnumsOld.GetPart(0x0FFF));
    }

    [Fact]
    public void AddressMaskListsSetGearsBelowTheLimit()
    {
        // 80 and -1 are not listed, and a limit of 79 also drops 79, so the limit itself is left
        // out.
        var mask = new D.cGearsAddressMask(0, 9, 79, 80, -1);
        Assert.Equal(new[] { 0, 9, 79 }, mask.GetAddressList());
        Assert.Equal(new[] { 0, 9 }, mask.GetAddressList(79));
        Assert.Equal(new[] { 0, 9, 79 }, new G.cGearsAddressMask(0, 9, 79, 80).GetAddressList());
    }

    [Fact]
    public void DssValueConvertsToItsGearVariableUnlessTheIdIsRejected()
    {
        byte dt_102 = (byte)cDSSDefines.eDssDaliDeviceType._102;
        // 0x12C8 is passed as a ushort, and the POWER_ON_LEVEL value keeps only its low byte,
        // 0xC8.
        var value = cDSSDefines.ConvertToGearDataValue(dt_102, (ushort)cDSSDefines.cStackVariables.e102ID.PowerOnLevel, (ushort)0x12C8, null);
        Assert.IsType<D.cGearDataEnumsOld.c101_102__CONTROL_GEAR.cNVM.POWER_ON_LEVEL>(value);
        Assert.Equal((byte)0xC8, value.m_values.Single());
        // The MemoryBankX id is rejected and yields null.
        Assert.Null(cDSSDefines.ConvertToGearDataValue(dt_102, (ushort)cDSSDefines.cStackVariables.e102ID.MemoryBankX, (byte)1, null));
    }

    [Fact]
    public void StackVariablesLookUpNamesSizesAndIds()
    {
        int dt_102 = (int)cDSSDefines.eDssDaliDeviceType._102;
        int dtr1 = cDSSDefines.cStackVariables.GetVariableIDFromName(dt_102, "DTR1");
        Assert.Equal((int)cDSSDefines.cStackVariables.e102ID.DTR1, dtr1);
        Assert.Equal("DTR1", cDSSDefines.cStackVariables.GetVariableString(dt_102, dtr1));
        // An id of _102_NumIDs gets "unknown"; device type 0x77 gets -1 for a name and 0 for a
        // size.
        Assert.Equal("unknown", cDSSDefines.cStackVariables.GetVariableString(dt_102, cDSSDefines.cStackVariables._102_NumIDs));
        Assert.Equal(-1, cDSSDefines.cStackVariables.GetVariableIDFromName(0x77, "DTR1"));

        Assert.Equal(2, cDSSDefines.cStackVariables.GetVariableSize(dt_102, (int)cDSSDefines.cStackVariables.e102ID.MaxAnswerDelay));
        Assert.Equal(1, cDSSDefines.cStackVariables.GetVariableSize(dt_102, dtr1));
        Assert.Equal(0, cDSSDefines.cStackVariables.GetVariableSize(0x77, 0));
    }

    [Fact]
    public void InformationDataDecodesItsTypedValues()
    {
        // The 12 bytes after the leading 0x00 fill the 12-byte GENERAL layout; values are
        // little-endian, so 34 12 reads 0x1234 and 78 56 34 12 reads 0x12345678.
        var bytes = new List<byte> { 0x00, 0x01, 0x02, 0x34, 0x12, 0x03, 0x04, 0x78, 0x56, 0x34, 0x12, 0x40, 0x00 };
        D.cInformationData info = D.cInformationData.FromBytes(bytes, true);
        Assert.Equal(D.cInformationDataEnums.eInformationType.GENERAL, info.m_info_type);
        Assert.Equal(0x1234, ((D.cUShort)info.m_info_values[2]).m_value);
        Assert.Equal(0x12345678u, ((D.cULong)info.m_info_values[5]).m_value);
        Assert.Empty(bytes);
        // A leading 0x09 is not an information type the decoder accepts, so it returns null.
        Assert.Null(D.cInformationData.FromBytes(new List<byte> { 0x09, 0x00 }, true));
    }

    [Fact]
    public void DeviceDataDecodesValuesFromItsFixedValueArea()
    {
        // header: category READ_ONLY (2), id DIGITAL_IN (0); two flags, then padding
        var bytes = new List<byte> { 0x02, 0x00, 0x00, 0x00, 0x01, 0x00, 0xAA, 0xAA, 0x99 };
        // Eight bytes are consumed, the AA AA padding included, so only 0x99 is left.
        D.cDeviceData data = D.cDeviceData.FromBytes(bytes, true);
        Assert.Equal(D.cDeviceDataEnums.eDeviceDataCategory.READ_ONLY, data.m_data_type.m_category);
        Assert.Equal(new[] { true, false }, data.m_values.Select(v => ((D.cBool)v).m_value));
        Assert.Equal(new byte[] { 0x99 }, bytes);
        // Category byte 0x3E is rejected, giving null.
        Assert.Null(D.cDeviceData.FromBytes(new List<byte> { 0x3E, 0x00, 0, 0, 0, 0, 0, 0 }, true));
    }

    [Fact]
    public void ReadingWithoutRemovingGivesTheItemsValuesAndKeepsTheBytes()
    {
        var info_bytes = new List<byte> { 0x00, 0x01, 0x02, 0x34, 0x12, 0x03, 0x04, 0x78, 0x56, 0x34, 0x12, 0x40, 0x00 };
        Assert.Equal(0x1234, ((D.cUShort)D.cInformationData.FromBytes(info_bytes, false).m_info_values[2]).m_value);
        Assert.Equal(0x1234, ((G.cUShort)G.cInformationData.FromBytes(info_bytes, false).m_info_values[2]).m_ushort);
        // Both decoders read the same list without removing, so it keeps all 13 bytes.
        Assert.Equal(13, info_bytes.Count);

        var device_bytes = new List<byte> { 0x02, 0x00, 0x00, 0x00, 0x00, 0x01, 0xAA, 0xAA };
        Assert.Equal(new[] { false, true }, D.cDeviceData.FromBytes(device_bytes, false).m_values.Select(v => ((D.cBool)v).m_value));
        Assert.Equal(8, device_bytes.Count);

        D.cGearData data = D.cGearData.CreateFromVariable(new D.cGearDataEnumsOld.c101_102__CONTROL_GEAR.cRAM.DTR(0x42));
        List<byte> bytes = new List<byte>();
        data.ToBytes(bytes);
        Assert.Equal(0, D.cGearData.FromBytes(bytes, false).Compare(data));

        G.cGearData gears = G.cGearData.CreateFromVariable(new G.cGearDataEnums.c101_102__GENERAL.cInternal.GEAR_POWERED(true));
        List<byte> gears_bytes = new List<byte>();
        gears.ToBytes(gears_bytes);
        Assert.True(((G.cBool)G.cGearData.FromBytes(gears_bytes, false).m_values.Single()).m_bool);

        // A list type takes every element once and ends.
        bool is_list = false;
        // Reading a list type from the five DTR bytes gives one cUChar per byte, while the five
        // gears bytes make one whole cGearData.
        Assert.Equal(5, ((List<D.aBravilixDataType>)D.aBravilixDataType.FromBytes(bytes, false, typeof(List<D.cUChar>), ref is_list)).Count);
        Assert.Single((List<G.aBravilixDataType>)G.aBravilixDataType.FromBytes(gears_bytes, false, typeof(List<G.cGearData>), ref is_list));
        Assert.Equal(new[] { 5, 5 }, new[] { bytes.Count, gears_bytes.Count });
    }

    [Fact]
    public void TemperatureErrorCodesKeepTheirKindThroughDecoding()
    {
        foreach (byte code in new byte[] { 0xFD, 0xFE, 0xFF })
        {
            List<byte> bytes = new List<byte>();
            // Each error code followed by 0xFF decodes and encodes back to the same two bytes.
            D.cTemperature.FromBytes(new List<byte> { code, 0xFF }, true).ToBytes(bytes);
            Assert.Equal(new byte[] { code, 0xFF }, bytes);
        }
    }
}
