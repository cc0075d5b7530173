/*
 * Numbers the colour choices 0 to 14 with no gaps; Auto is 0, so an unset value reads as Auto.
 */
namespace LorvoVia.Foundation.Enums
{
    public enum WordColor
    {
        Auto = 0,
        Dark_Red = 1,
        Red = 2,
        Orange = 3,
        Yellow = 4,
        Light_Green = 5,
        Green = 6,
        Light_Blue = 7,
        Blue = 8,
        Dark_Blue = 9,
        Purple = 10,
        White = 11,
        Black = 12,
        Light_Grey = 13,
        Dark_Grey = 14
    }
}
