using System;

namespace Valvovik.GenuineChannels.Logbook
{
	/// <summary>
	/// Category of a log message.
	/// </summary>
	[Flags]
	public enum LogMessageCategory : int
	{
		/// <summary>
		/// Transport layer errors, network problems, authentication problems.
		/// </summary>
		TransportLayer = 0x1,
		
		/// <summary>
		/// Use this category in order to trace any information about message processing.
		/// </summary>
		Message = 0x2,

		/// <summary>
		/// Use this category only for general information that can help in problem discovering (eg 'we are connecting', 'listening').
		/// Don't send the same category to management console and windows event logs.
		/// </summary>
		Notification = 0x4,

		/// <summary>
		/// Use this category in order to log errors that can cause some malfuncion in product.
		/// </summary>
		Error = 0x8,

		/// <summary>
		/// Causes the Domain to be unloaded. Please don't use this category here! 
		/// </summary>
		FatalError = 0x10,

		/// <summary>
		/// Debug information. Please don't use this category here! 
		/// </summary>
		Debug = 0x20,

		/// <summary>
		/// Business-level information.
		/// </summary>
		Business = 0x40,

		/// <summary>
		/// Application-level information.
		/// </summary>
		Application = 0x80,

		/// <summary>
		/// Use this category when something cannot be really described in terms of Genuine Channels technology.
		/// </summary>
		CurrentIssue = 0x100,

		/// <summary>
		/// Use this category when security exceptions are catched or the caller or the receiver does not pass the security policies.
		/// </summary>
		Security = 0x200,

		/// <summary>
		/// Use this category to log the information about Broadcast Engine.
		/// </summary>
		BroadcastEngine = 0x400,

		/// <summary>
		/// Use this category to describe channel-grade traffic.
		/// </summary>
		Traffic = 0x800,

		/// <summary>
		/// All logging categories are considered (only used for filtering).
		/// </summary>
		All = -1
	}
}
