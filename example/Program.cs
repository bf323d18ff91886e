/*
 * Runs the library's fallback platform manager and local file system end to end from the command
 * line. It sets the host's data paths, builds the platform from a settings asset and three DLC
 * definitions, and awaits Initialize before requesting two users and renaming the primary one. It
 * then reports each DLC's answer for the primary user and writes the save text into slot 0. The
 * file system is built on the initialized platform and is disposed before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Calviren.Platform;
using UnityEngine;

// Usage: dotnet run --project example -- <data folder> <player name> <save text>
if (args.Length < 3)
{
    Console.Error.WriteLine("usage: <data folder> <player name> <save text>");
    // Fewer than three arguments gives exit code 1 and the managers are never built.
    return 1;
}

// The host's part: where the player keeps its data.
Application.persistentDataPath = Path.GetFullPath(Path.Combine(args[0], "persistent"));
// Both paths are made absolute under the data folder; for example a folder of "data" run from
// /home/x gives /home/x/data/persistent and /home/x/data/temp.
Application.temporaryCachePath = Path.GetFullPath(Path.Combine(args[0], "temp"));

var settings = ScriptableObject.CreateInstance<PlatformSettings>();
var dlcs = new DLCDefinition[3];
string[] dlcNames = { "Soundtrack", "ArtBook", "Expansion" };
for (int i = 0; i < dlcs.Length; i++)
{
    dlcs[i] = ScriptableObject.CreateInstance<DLCDefinition>();
    dlcs[i].name = dlcNames[i];
}

// The second array holds only the first and third definitions, Soundtrack and Expansion, and not
// ArtBook.
var platform = new FallbackPlatformManager(settings, dlcs, new[] { dlcs[0], dlcs[2] });
platform.OnUserEvent += (id, type) => Console.WriteLine($"user {id}: {type}");

// Users are requested only after initialization has been awaited.
await platform.Initialize();
ILocalUser primary = await platform.RequestPrimaryUser();
ILocalUser second = await platform.RequestUser();
Console.WriteLine($"primary: {primary.Name}, second: {second.Name}");
try
{
    // A refused name throws ArgumentException; it is caught, so the program goes on with the old
    // name.
    await platform.ChangeUserName(primary.LocalID, args[1]);
    Console.WriteLine($"renamed primary to {primary.Name}");
}
catch (ArgumentException refusal)
{
    Console.WriteLine($"rename refused: {refusal.Message}");
}

foreach (DLCDefinition dlc in dlcs)
{
    // Each definition is wrapped in a DLCKey and queried for the primary user key rather than for
    // the primary object.
    Console.WriteLine($"{dlc.Name} owned: {await platform.QueryDLCOwnership(new DLCKey(dlc), NativeLocalUserKey.PrimaryUser)}");
}
var owned = new List<IDLCDefinition>();
await platform.GetAllOwnedDLC(NativeLocalUserKey.PrimaryUser, owned);
Console.WriteLine($"all owned: {string.Join(", ", owned.ConvertAll(dlc => dlc.Name))}");

var fileSystem = new LocalFileSystemManager(new LocalFileSystemManager.Settings(LocalFileSystemManager.SaveSlotConfiguration.Multiple), platform);
await fileSystem.Initialize();
// The path names save.txt in slot 0 of the primary user; with SaveSlotConfiguration.Multiple the
// slot number takes part in the path.
FileSystemPath savePath = FileSystemPath.ForPrimaryUser("save.txt", 0);
await fileSystem.WriteText(savePath, args[2]);
Console.WriteLine($"saved to {await fileSystem.ResolvePath(savePath)}");
Console.WriteLine($"loaded: {await fileSystem.LoadText(savePath)}");
var files = new List<FileSystemPath>();
// An empty name lists the files in slot 0 of the primary user.
await fileSystem.GetFiles(FileSystemPath.ForPrimaryUser("", 0), files);
Console.WriteLine($"files in slot 0: {string.Join(", ", files)}");
Console.WriteLine($"slot 0 exists: {await fileSystem.SlotExists(0, NativeLocalUserKey.PrimaryUser)}");

// The file system is disposed before the platform it was given.
fileSystem.Dispose();
platform.Dispose();
return 0;
