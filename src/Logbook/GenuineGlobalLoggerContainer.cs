using Valvovik.GenuineChannels;
using Valvovik.GenuineChannels.GenuineTcp;

namespace Valvovik.GenuineChannels.Logbook
{
	/// <summary>
	/// Describes a static container for global logger.
	/// </summary>
	public class GenuineGlobalLoggerContainer
	{
		/// <summary>
		/// Provides access to the gateway logger.
		/// </summary>
		static public IEventLogger Logger
		{
			get
			{
				// Reads and writes share one lock, so a replaced logger is seen by every thread.
				lock (_accessToLocalMembers)
					return _logger;
			}
			set
			{
				lock (_accessToLocalMembers)
					_logger = value;
			}
		}

		/// <summary>
		/// Starts as an EmptyLogger so callers can log without a null check before the host
		/// installs its own logger.
		/// </summary>
		private static IEventLogger _logger = new EmptyLogger();
		private static object _accessToLocalMembers = new object();
	}
}
