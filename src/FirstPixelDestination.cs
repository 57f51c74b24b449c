/*
 * Corner where a TGA image's first stored pixel goes, or unknown.
 */
namespace Archiver
{
    public enum FirstPixelDestination
    {
        UNKNOWN = 0,
        TOP_LEFT = 1,
        TOP_RIGHT = 2,
        BOTTOM_LEFT = 3,
        BOTTOM_RIGHT = 4
    }
}
