/*
 * Three address kinds with implicit values: BROADCAST 0, GROUP_ADDRESS 1, SHORT_ADDRESS 2.
 */
namespace JalreRio.DALI.Constants
{
    public enum eAddressType
    {
        BROADCAST,
        GROUP_ADDRESS,
        SHORT_ADDRESS
    }
}
