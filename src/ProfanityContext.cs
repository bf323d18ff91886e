/*
 * Where text checked for profanity comes from, with Unknown as the zero default.
 */
namespace Calviren.Platform
{
    public enum ProfanityContext
    {
        Unknown,
        GameContent,
        Chat,
        Name
    }
}
