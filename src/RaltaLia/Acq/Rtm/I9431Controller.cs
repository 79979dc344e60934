using System.Runtime.Remoting;

namespace RaltaLia.Acq.Rtm
{
	/// <summary>
	/// Description of I9431Controller.
	/// </summary>
	public interface I9431Controller : IRtmController, IBufferController, IIo
	{	
	}
}
