/*
 * Value types whose size in bytes matches the number in each name. The four smallest each wrap one
 * primitive of that width. Each larger one holds two copies of the next smaller block, so sizes
 * double from 16 up to 8192 bytes.
 */
namespace GameFramework
{
    /// <summary>
    /// The fields are private and no struct declares any members, so only each struct's size and
    /// layout carry meaning.
    /// </summary>
    internal struct Byte1
    {
        private byte value;
    }
    internal struct Byte2
    {
        private short value;
    }
    internal struct Byte4
    {
        private int value;
    }

    internal struct Byte8
    {
        private long value;
    }

    /// <summary>
    /// Two 8-byte fields make 16 bytes, and the same doubling repeats below. For example, Byte8192
    /// is 2 × 4096 bytes, or 1024 longs in a row with no padding, because every field is
    /// long-aligned.
    /// </summary>
    internal struct Byte16
    {
        private Byte8 first;
        private Byte8 second;
    }

    internal struct Byte32
    {
        private Byte16 first;
        private Byte16 second;
    }

    internal struct Byte64
    {
        private Byte32 first;
        private Byte32 second;
    }

    internal struct Byte128
    {
        private Byte64 first;
        private Byte64 second;
    }

    internal struct Byte256
    {
        private Byte128 first;
        private Byte128 second;
    }

    internal struct Byte512
    {
        private Byte256 first;
        private Byte256 second;
    }

    internal struct Byte1024
    {
        private Byte512 first;
        private Byte512 second;
    }

    internal struct Byte2048
    {
        private Byte1024 first;
        private Byte1024 second;
    }

    internal struct Byte4096
    {
        private Byte2048 first;
        private Byte2048 second;
    }

    internal struct Byte8192
    {
        private Byte4096 first;
        private Byte4096 second;
    }
}
