using RaltaLia.Acq;

namespace RaltaLia
{
	/// <summary>
	/// What a module runs on its hardware: started once the module is ready and stopped when it closes.
	/// </summary>
	public abstract class LVFunctionality
	{
		/// <summary>
		/// The controller of the hardware the functionality runs on.
		/// </summary>
		protected IController mController;

		/// <summary>
		/// Gives the addresses and sizes of the module's parameters in the hardware's memory.
		/// </summary>
		protected IHardwareParameterInfoProvider mInfoProvider;

		public abstract void Start();

		public abstract void Stop();
	}
}
