// Stand-in for the native SignalMaster API of the 9431-10 RTM: it talks to the device stand-in.
namespace RaltaLia.SignalMaster
{
	/// <summary>
	/// The native library under the name the manager classes call it by; it is
	/// <see cref="Module1"/>.
	/// </summary>
	public class C
	{
		public class signalmaster : Module1
		{
		}
	}
}
