using UnityEngine;

namespace Calviren.Core
{
	/// <summary>
	/// Writes "[tag] msg" lines through UnityEngine.Debug at the message's level.
	/// </summary>
	public class Logger
	{
		public void Log(LogLevel level, string msg, string tag, Object ctx)
		{
			string line = $"[{tag}] {msg}";
			switch (level)
			{
			case LogLevel.Warning:
				Debug.LogWarning(line, ctx);
				break;
			case LogLevel.Error:
				Debug.LogError(line, ctx);
				break;
			default:
				Debug.Log(line, ctx);
				break;
			}
		}
	}
}
