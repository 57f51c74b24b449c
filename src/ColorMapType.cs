/*
 * Byte flag telling whether a TGA file includes a color map.
 */
namespace Archiver
{
    public enum ColorMapType : byte
    {
        NO_COLOR_MAP = 0,
        COLOR_MAP_INCLUDED = 1
    }
}
