// Stand-in for the 9431-20/-30 RTM driver library: it talks to the device stand-in.
namespace RaltaLia.RTM20
{
	public class RTM20Wrapper
	{
	}
}
