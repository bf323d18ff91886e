/*
 * WasFiltered is true whenever masking changed the string, compared by value.
 */
namespace Calviren.Platform
{
    public readonly struct MaskProfanityResult
    {
        public string OriginalString { get; init; }
        public string ResultString { get; init; }
        public bool WasFiltered => OriginalString != ResultString;
    }
}
