/*
 * Each colour type sets one bit of the upper nibble, XY at 0x10 through RGBWAF at 0x80; MASK
 * covers all eight bits.
 */
namespace JalreRio.Bravilix.Defines
{
    public static class cColourEnums
    {
        public enum eColourType
        {
            UNKNOWN = 0x00,
            XY = 0x10,
            TC = 0x20,
            PRIMARIES = 0x40,
            RGBWAF = 0x80,
            MASK = 0xFF,
        }
    }
}
