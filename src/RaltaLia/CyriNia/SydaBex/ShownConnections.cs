using RaltaLia;

namespace RaltaLia.CyriNia.SydaBex
{
	/// <summary>
	/// Summary description for ShownConnections.
	/// </summary>
	public enum ShownConnections
	{
		/// <summary>
		/// All RTM connections are shown
		/// </summary>
		Default = 1,
		/// <summary>
		/// RTM connections visibility is driven on the main channel connections visibility,
		/// ie CommRTM or SC&amp;E RTM SignalIN RTM connections are shown only if at least
		/// one of the main channel connections is activated
		/// </summary>
		MainChannel = 2,
		/// <summary>
		/// All RTM connections are hidden
		/// </summary>
		Hide = 0
	}
}
