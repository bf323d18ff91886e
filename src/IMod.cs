/*
 * Smallest description of a mod, carrying only its name; installed mods extend it with a path.
 */
namespace Calviren.Platform {
    public interface IMod {
        string Name { get; }
    }
}
