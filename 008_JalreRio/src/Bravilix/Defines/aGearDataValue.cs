using System.Collections.Generic;

namespace JalreRio.Bravilix.Defines
{
    //***************************************************************************
    // specifies a value of a property-type
    //***************************************************************************
    public abstract class aGearDataValue
    {
        public cGearDataType m_data_type = new cGearDataType(cGearDataEnumsOld.ePartSelection.UNKNOWN, 0, 0);
        public List<object> m_values = new List<object>();
    }

    // named by cGearDataEnumsOld.c102_MEMBANKS__MEMORY_DATA.cSharedMemoryBlock2-cSharedMemoryBlock3.cs in a using static; none of its members is used
    public enum ePacket
    {
    }
}
