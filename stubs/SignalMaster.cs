// Stand-in for the native SignalMaster API of the 9431-10 RTM: it talks to the device stand-in.
namespace RaltaLia.SignalMaster
{
	public struct smVersion
	{
	}

	public struct _smDetectInfo
	{
	}

	public struct smList
	{
	}

	public struct smSlider
	{
	}

	public struct smTransport
	{
	}
}
