using System.Collections.Generic;
using UnityEngine;

namespace Calviren.Core
{
	/// <summary>
	/// Asset that holds its per-platform data as serialized sub-assets.
	/// </summary>
	public abstract class SubAssetContainer<T> : ScriptableObject where T : ScriptableObject
	{
		[SerializeField] private List<T> _subAssets;

		public IReadOnlyList<T> SubAssets => (IReadOnlyList<T>) _subAssets ?? System.Array.Empty<T>();
	}
}
