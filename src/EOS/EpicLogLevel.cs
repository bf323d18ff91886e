namespace Calviren.Platform.EOS
{
	//
	// LogLevel
	// EOS_ELogLevel EOS_Logging_LogMessage
	// String description of the severity of a log message.
	//
	public enum EpicLogLevel
	{
		//
		// Logging disabled
		// EOS_LOG_Off
		//
		Off = 0,
		//
		// Log Severity Details
		// EOS_LOG_Fatal
		//
		Fatal = 100,
		//
		// Log Severity Details
		// EOS_LOG_Error
		//
		Error = 200,
		//
		// Log Severity Details
		// EOS_LOG_Warning
		//
		Warning = 300,
		//
		// Log Severity Details
		// EOS_LOG_Info
		//
		Info = 400,
		//
		// Log Severity Details
		// EOS_LOG_Verbose
		//
		Verbose = 500,
		//
		// Log Severity Details
		// EOS_LOG_VeryVerbose
		//
		VeryVerbose = 600,
	}
}
