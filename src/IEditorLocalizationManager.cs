/*
 * Asynchronously turns a localization key into text for an explicitly given language, with
 * optional cancellation.
 */
using Calviren.Core;
using Cysharp.Threading.Tasks;
using System;
using System.Threading;

namespace Calviren.Platform
{
	public interface IEditorLocalizationManager : IAsyncInitializable, IDisposable
	{
		UniTask<string> Localize(string key, PlatformLanguage language, CancellationToken cancellationToken = default);
	}
}
