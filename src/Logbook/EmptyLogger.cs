using System;

namespace Valvovik.GenuineChannels.Logbook
{
	/// <summary>
	/// Implements NullPattern about <see cref="Valvovik.GenuineChannels.Logbook.IEventLogger"/>.
	/// </summary>
	public class EmptyLogger : IEventLogger
	{
		/// <summary>
		/// Logs a message.
		/// </summary>
		public void Log(LogMessageCategory logMessageCategory, Exception ex, string author, byte[] buffer, string message, params object[] parameters)
		{
		}

		/// <summary>
		/// Useful for NullPattern.
		/// </summary>
		public bool AcceptBinaryData
		{
			// Returning false tells callers not to prepare binary buffers for this logger, since
			// anything passed to Log is discarded anyway.
			get	{ return false; }
		}
	}
}
