/*
 * Tells raw TGA pixel packets apart from run-length packets.
 */
namespace Archiver
{
    public enum RLEPacketType
    {
        RAW = 0,
        RUN_LENGTH = 1
    }
}
