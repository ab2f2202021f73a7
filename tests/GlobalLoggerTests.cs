/*
 * Tests the process-wide logger held by GenuineGlobalLoggerContainer. The default logger must take
 * any call without throwing and must refuse binary data. A logger put in its place must see calls
 * made both from the test thread and from another thread. The second test puts the previous logger
 * back, so the default remains for other tests.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Valvovik.GenuineChannels.Logbook;
using Xunit;

namespace Networking.Tests
{
	/// <summary>
	/// Every test that touches the static logger stays in this class, so none of them run in parallel.
	/// </summary>
	public class GlobalLoggerTests
	{
		private class RecordingLogger : IEventLogger
		{
			public readonly List<object[]> Calls = new List<object[]>();

			public void Log(LogMessageCategory logMessageCategory, Exception ex, string author, byte[] buffer, string message, params object[] parameters)
			{
				// The lock keeps additions from several threads from corrupting the list.
				lock (this.Calls)
					this.Calls.Add(new object[] { logMessageCategory, ex, author, buffer, message, parameters });
			}

			public bool AcceptBinaryData
			{
				get { return true; }
			}
		}

		[Fact]
		public void TheDefaultLoggerIsSilent()
		{
			IEventLogger logger = GenuineGlobalLoggerContainer.Logger;

			// This passes only if logging with an exception, a buffer and format arguments does
			// not throw.
			logger.Log(LogMessageCategory.Error, new InvalidOperationException("lost"), "test", new byte[] { 1, 2 }, "value {0}", 42);
			Assert.False(logger.AcceptBinaryData);
		}

		[Fact]
		public void AnInstalledLoggerReceivesEveryCallFromAnyThread()
		{
			IEventLogger previous = GenuineGlobalLoggerContainer.Logger;
			RecordingLogger recorder = new RecordingLogger();
			Exception exception = new InvalidOperationException("failed");
			byte[] buffer = new byte[] { 1, 2, 3 };
			LogMessageCategory category = LogMessageCategory.TransportLayer | LogMessageCategory.Traffic;
			try
			{
				GenuineGlobalLoggerContainer.Logger = recorder;
				GenuineGlobalLoggerContainer.Logger.Log(category, exception, "main", buffer, "sent {0} of {1}", 3, "bytes");
				Thread thread = new Thread(() => GenuineGlobalLoggerContainer.Logger.Log(LogMessageCategory.Notification, null, "worker", null, "listening"));
				thread.Start();
				// Join makes the worker's call finish before the recorder is checked.
				thread.Join();
			}
			finally
			{
				// Restoring the previous logger keeps the recorder from catching other tests'
				// calls.
				GenuineGlobalLoggerContainer.Logger = previous;
			}

			Assert.Equal(2, recorder.Calls.Count);
			Assert.Equal(new object[] { category, exception, "main", buffer, "sent {0} of {1}", new object[] { 3, "bytes" } }, recorder.Calls[0]);
			// A call with no format arguments still hands the logger an empty params array, not
			// null.
			Assert.Equal(new object[] { LogMessageCategory.Notification, null, "worker", null, "listening", new object[0] }, recorder.Calls[1]);
		}
	}
}
