using RaltaLia.Acq;

namespace RaltaLia.CyriNia
{
	/// <summary>
	/// A controller that reads and writes the trainer's general parameters (generators, probes,
	/// flags) at the addresses and sizes its general parameter provider gives.
	/// </summary>
	public interface IGeneratorController
	{
		/// <summary>
		/// Gets the value of <paramref name="param"/> (a <see cref="GeneralParameter"/> or a
		/// <see cref="GeneralParameterCell"/>).
		/// </summary>
		object ReadGenerator(object param);

		/// <summary>
		/// Writes <paramref name="data"/> to <paramref name="param"/>.
		/// </summary>
		void WriteGenerator(object param, object data);

		/// <summary>
		/// Sets the provider that gives the address and size of each general parameter.
		/// </summary>
		void SetGeneratorPIP(IHardwareParameterInfoProvider infoProvider);
	}
}
