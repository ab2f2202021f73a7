/*
 * Installs a logger that prints each call as one console line into the global logger container. It
 * then reads that logger back and logs three sample messages through it, the last carrying an
 * exception and a four-byte buffer.
 */
using System;
using Valvovik.GenuineChannels.Logbook;

namespace Example
{
	/// <summary>
	/// Writes each log message to the console.
	/// </summary>
	class ConsoleLogger : IEventLogger
	{
		/// <summary>
		/// Logs a message.
		/// </summary>
		public void Log(LogMessageCategory logMessageCategory, Exception ex, string author, byte[] buffer, string message, params object[] parameters)
		{
			string line = string.Format("[{0}] {1}: {2}", logMessageCategory, author, string.Format(message, parameters));
			if (ex != null)
				line += " (exception: " + ex.Message + ")";
			// Only the buffer's length is printed, never its bytes.
			if (buffer != null)
				line += " (buffer: " + buffer.Length + " bytes)";
			Console.WriteLine(line);
		}

		/// <summary>
		/// Indicates that the logger accepts binary data.
		/// </summary>
		public bool AcceptBinaryData
		{
			get { return true; }
		}
	}

	class Program
	{
		static void Main()
		{
			GenuineGlobalLoggerContainer.Logger = new ConsoleLogger();

			IEventLogger logger = GenuineGlobalLoggerContainer.Logger;
			logger.Log(LogMessageCategory.Notification, null, "Example", null, "Listening.");
			logger.Log(LogMessageCategory.Message, null, "Example", null, "Message {0} sent to {1}.", 7, "peer");
			logger.Log(LogMessageCategory.TransportLayer | LogMessageCategory.Error, new TimeoutException("No answer in time."), "Example", new byte[] { 1, 2, 3, 4 }, "Connection lost.");
		}
	}
}
