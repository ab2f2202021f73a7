using System;
using Valvovik.GenuineChannels;
using Valvovik.GenuineChannels.GenuineTcp;

namespace Valvovik.GenuineChannels.Logbook
{
	/// <summary>
	/// Instances supporting this interface are required for communication with
	/// Log Creators.
	/// </summary>
	public interface IEventLogger
	{
		/// <summary>
		///		Logs a message using the current ILogger.
		/// </summary>
		/// <param name="logMessageCategory">			
		///			Specifies the category of the message. This will affect the logs behaviour
		///			(which are retrieved, whether the entry is shown to the administrator through WMI BOL.
		/// </param>
		/// <param name="ex">
		///		An exception to log (if any).
		/// </param>
		/// <param name="author">
		///		Author of the message.
		/// </param>
		/// <param name="message">
		///		A message to be logged. May contain parameters for writing. 
		/// </param>
		/// <param name="parameters">
		///		Parameters (optional).
		/// </param>
		void Log(LogMessageCategory logMessageCategory, Exception ex, string author, byte[] buffer, string message, params object [] parameters);

		/// <summary>
		/// Indicates that the logger accept binary data.
		/// </summary>
		bool AcceptBinaryData { get; }
	}
}
