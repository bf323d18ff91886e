/*
 * Options that go with strings sent for profanity masking: source user, context and optional
 * language.
 */
namespace Calviren.Platform
{
    public readonly struct MaskProfanityParameters
    {
        public NativeUserID? SourceUserID { get; init; }
        public ProfanityContext ProfanityContext { get; init; }
        public PlatformLanguage? SourceLanguage { get; init; }
    }
}
