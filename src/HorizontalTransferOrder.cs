/*
 * Horizontal pixel order of a TGA image; minus one means unknown.
 */
namespace Archiver
{
    public enum HorizontalTransferOrder
    {
        UNKNOWN = -1,
        RIGHT = 0,
        LEFT = 1
    }
}
