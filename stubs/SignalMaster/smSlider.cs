// Stand-in for the native SignalMaster API of the 9431-10 RTM: it talks to the device stand-in.
namespace RaltaLia.SignalMaster
{
	/// <summary>
	/// The native slider record (24 bytes): scale and steps, then the range.
	/// </summary>
	public struct smSlider
	{
		public ushort m_uiScale;
		public ushort m_uiSteps;
		public double m_dMinimum;
		public double m_dMaximum;
	}
}
