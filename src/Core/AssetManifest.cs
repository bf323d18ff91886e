using System.Collections.Generic;
using UnityEngine;

namespace Calviren.Core
{
	/// <summary>
	/// Asset that lists other assets of one type.
	/// </summary>
	public abstract class AssetManifest<T> : ScriptableObject where T : ScriptableObject
	{
		[SerializeField] private List<T> _assets;

		public IReadOnlyList<T> Assets => _assets;
	}
}
