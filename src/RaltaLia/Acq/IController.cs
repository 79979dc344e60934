namespace RaltaLia.Acq
{
	/// <summary>
	/// A controller of the hardware a functionality runs on: it reaches the module's parameters
	/// through the parameter info provider it is given.
	/// </summary>
	public interface IController
	{
		/// <summary>
		/// Gives the controller the provider of the addresses and sizes of the parameters.
		/// </summary>
		void SetParameterInfoProvider(IHardwareParameterInfoProvider infoProvider);
	}
}
