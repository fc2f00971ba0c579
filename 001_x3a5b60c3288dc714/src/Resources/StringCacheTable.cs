using System.Text;

namespace Resources
{
    internal partial class StringCache
    {
        /// <summary>
        /// Every text end to end; the last accessor reads up to byte 227985. The texts are not part
        /// of this source, so the block is blank and each accessor returns blank text.
        /// </summary>
        internal static readonly byte[] TextBytes = new byte[227985];

        /// <summary>
        /// One slot per accessor, indexed 0 to 5085. A null slot means "not decoded yet".
        /// </summary>
        internal static readonly string[] CachedStrings = new string[5086];

        /// <summary>
        /// Reads one slice of the byte block, stores it in the cache slot, and returns it.
        /// </summary>
        internal static string DecodeAndCache(int slot, int offset, int length)
        {
            string text = Encoding.UTF8.GetString(TextBytes, offset, length);
            CachedStrings[slot] = text;
            return text;
        }
    }
}
