/*
 * Declares two classes, cTriggerSource and cTriggerCondition, neither of which has any members.
 */
namespace JalreRio.Bravilix.GearsDefines
{
    public class cTriggerSource
    {
    }

    public class cTriggerCondition
    {
    }
}
