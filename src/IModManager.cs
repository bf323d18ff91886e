/*
 * Contract for a mod service that needs asynchronous initialization and disposal, signs a primary
 * user in and out, opens and closes an overlay, and lists installed mods.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Calviren.Core;
using Cysharp.Threading.Tasks;

namespace Calviren.Platform {
    public interface IModManager : IAsyncInitializable, IDisposable {
        bool IsAuthenticated { get; }

        bool OverlayOpen { get; }

        UniTask AuthenticatePrimaryUser(CancellationToken cancellationToken = default);

        UniTask DeauthenticatePrimaryUser(CancellationToken cancellationToken = default);

        UniTask OpenOverlay(CancellationToken cancellationToken = default);

        bool CloseOverlay();

        /// <summary>
        /// Returns nothing itself; the installed mods are written into the list the caller
        /// supplies.
        /// </summary>
        UniTask GetInstalledMods(List<IInstalledMod> results, CancellationToken cancellationToken = default);
    }
}
