namespace RaltaLia.Acq
{
	/// <summary>
	/// Connects the probes of the instruments to the test points of the modules.
	/// </summary>
	public interface IProbeController
	{
		void SetProbe(int idProbe, int idInstrument, int idModule, int idTestPoint);

		void RemoveProbe(int idProbe, int idInstrument, int idModule, int idTestPoint);

		void RemoveAllProbes();

		void RemoveAllProbes(int idInstrument);
	}
}
