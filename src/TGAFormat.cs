/*
 * Tells the original TGA layout from the newer one, or unknown.
 */
namespace Archiver
{
    public enum TGAFormat
    {
        UNKNOWN = 0,
        ORIGINAL_TGA = 100,
        NEW_TGA = 200
    }
}
