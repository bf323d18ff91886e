namespace Calviren.Core
{
	/// <summary>
	/// Severity of a log message.
	/// </summary>
	public enum LogLevel
	{
		Verbose,
		Info,
		Warning,
		Error
	}
}
