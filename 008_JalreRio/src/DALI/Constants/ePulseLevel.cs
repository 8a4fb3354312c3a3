/*
 * Three pulse levels, plus a separate value for errors.
 */
namespace JalreRio.DALI.Constants
{
    public enum ePulseLevel
    {
        /// <summary>
        /// LOW is 0, so it is the default value.
        /// </summary>
        LOW,
        HIGH,
        ERROR
    }
}
