/*
 * Platform capabilities: virtual keyboard, name changes and profanity masking.
 */
namespace Calviren.Platform
{
    public enum PlatformFeature
    {
        VirtualKeyboard,
        NameChanges,
        MaskProfanity
    }
}
