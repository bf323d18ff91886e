/*
 * A disposable handle base whose protected constructor leaves creation to subclasses.
 */
using System;

namespace Calviren.Platform
{
	public abstract class NetworkTokenScope : IDisposable
	{
		protected NetworkTokenScope() { }

		public abstract void Dispose();
	}
}
