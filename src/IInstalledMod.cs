/*
 * Describes a mod present locally, adding its file system location to the name that every mod has.
 */
namespace Calviren.Platform {
    public interface IInstalledMod : IMod {
        FileSystemPath Path { get; }
    }
}
