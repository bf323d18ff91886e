/*
 * Declares an empty, internal attribute type that acts only as a marker.
 */
namespace Microsoft.CodeAnalysis
{
    /// <summary>
    /// Being sealed and memberless, it carries no data beyond its presence.
    /// </summary>
    internal sealed class EmbeddedAttribute : global::System.Attribute
    {
    }
}
