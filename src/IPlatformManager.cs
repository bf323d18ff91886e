/*
 * Central platform abstraction covering platform information, local users, network tokens,
 * privileges, input binding, DLC ownership and text services. Users are looked up in two ways: by
 * LocalUserKey, which returns an ILocalUser, or by NativeLocalUserKey, which returns an
 * INativeLocalUser. Native-level calls such as token requests, gamepad queries and DLC queries
 * take the native key. The interface declares its own Initialize with an optional cancellation
 * token alongside IAsyncInitializable and IDisposable.
 */
using Calviren.Core;
using Cysharp.Threading.Tasks;
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Users;

namespace Calviren.Platform
{
	public interface IPlatformManager : IAsyncInitializable, IDisposable
	{
		event UserEventHandler OnUserEvent;

		// Information
		string PlatformName { get; }
		PlatformLanguage PlatformLanguage { get; }

		// Local users...
		ILocalUser PrimaryUser { get; }
		IReadOnlyList<ILocalUser> All { get; }

		/// <summary>
		/// Keys are passed with in, as read-only references, so a lookup cannot reassign the
		/// caller's key.
		/// </summary>
		ILocalUser GetLocalUser(in LocalUserKey key);
		INativeLocalUser GetNativeLocalUser(in NativeLocalUserKey key);

		/// <summary>
		/// These return a NativeUserID directly, with no success flag or out parameter, so how an
		/// unparsable string is reported is left to the implementation.
		/// </summary>
		NativeUserID TryParseNativeUserID(string stringValue);
		NativeUserID TryParseNativeNetworkID(string stringValue);

		// All launch command-line arguments passed to the executable
		string[] LaunchArgs { get; }

		UniTask Initialize(CancellationToken cancellationToken = default);

		UniTask<ILocalUser> RequestPrimaryUser(CancellationToken cancellationToken = default);
		UniTask<ILocalUser> RequestUser(CancellationToken cancellationToken = default);
		UniTask<NetworkTokenScope> RequestNetworkToken(NativeLocalUserKey user, RequestNetworkTokenParams parameters, CancellationToken cancellationToken = default);

		UniTask<bool> RequestPrivilege(RequestPrivilegeParams parameters, CancellationToken cancellationToken = default);

		// Input...
		InputUser GetInputUser(LocalUserKey user);
		void AssociateInputUser(InputUser inputUser, LocalUserKey user);
		/// <summary>
		/// Gamepads are written into a list the caller supplies rather than returned.
		/// GetAllOwnedDLC and the batch MaskProfanity overload work the same way.
		/// </summary>
		void GetAssociatedGamepads(NativeLocalUserKey forUser, List<Gamepad> gamepads);

		// DLC...
		UniTask<bool> QueryDLCOwnership(DLCKey dlc, NativeLocalUserKey forUser, CancellationToken cancellationToken = default);
		UniTask GetAllOwnedDLC(NativeLocalUserKey forUser, List<IDLCDefinition> results, CancellationToken cancellationToken = default);

		// Text functions...
		bool SupportsFeature(PlatformFeature feature);
		UniTask<MaskProfanityResult> MaskProfanity(string originalString, MaskProfanityParameters parameters, CancellationToken cancellationToken = default);
		/// <summary>
		/// This batch overload writes into a caller-supplied results list, while the single-string
		/// overload returns one MaskProfanityResult.
		/// </summary>
		UniTask MaskProfanity(IEnumerable<string> originalStrings, MaskProfanityParameters parameters, List<MaskProfanityResult> results, CancellationToken cancellationToken = default);
		UniTask ChangeUserName(LocalUserKey key, string name, CancellationToken cancellationToken = default);
		UniTask<string> ShowVirtualKeyboard(VirtualKeyboardArgs arguments, CancellationToken cancellationToken = default);
	}
}
