using System.Collections;

namespace RaltaLia.AcqInterfaces
{
	/// <summary>
	/// Reaches the settings and data an instrument shows, and its gain and power controls, from another process.
	/// </summary>
	public interface IDataInstrumentProxy
	{
		void GetTableSetting(ref string instrument, ref string instrumentName, ref ArrayList setting);

		void GetTableSettingPart2(ref string instrument, ref string instrumentName, ref ArrayList setting);

		void GetTableData(ref ArrayList data);

		void GetTableDataPart2(ref ArrayList data);

		void SetMWGain(int port, int gain);

		void SetRFPower(bool rfPower);
	}
}
