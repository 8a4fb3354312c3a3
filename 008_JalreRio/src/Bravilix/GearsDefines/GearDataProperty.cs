namespace JalreRio.Bravilix.GearsDefines.GearDataProperty
{
    //***************************************************************************
    // markers for the data width of a property, named in the Class and Type
    // attributes of cGearDataEnums
    //***************************************************************************
    public class _UInt8_t { }
    public class _UInt16_t { }
    public class _Bool_t { }
}
