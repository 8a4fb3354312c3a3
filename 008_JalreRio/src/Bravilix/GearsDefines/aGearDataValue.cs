#region COMPILERSWITCHES

// enable assert only in DEBUG-Mode of the compiler environment
#undef USE_ASSERT
#if DEBUG
    #define USE_ASSERT
#endif

// enable debug-trace
#undef USE_TRACE
#if TRACE
    #define USE_TRACE
#endif

// enable PIL-mode
#undef PIL_MODE
#if PIL
    #define PIL_MODE
#endif

#endregion

using SupportLibrary.List;

using System.Collections.Generic;

namespace JalreRio.Bravilix.GearsDefines
{
    //***************************************************************************
    // specifies a value of a property-type
    //***************************************************************************
    public abstract class aGearDataValue
    {
        public cGearDataType m_data_type = new cGearDataType(cGearDataEnums.ePartSelection.UNKNOWN, cGearDataEnums.eGearDataCategory.UNKNOWN, 0);
        public List<object> m_values = cList<object>.CreateList();

    }
}
