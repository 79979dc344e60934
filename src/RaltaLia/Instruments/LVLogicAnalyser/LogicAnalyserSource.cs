namespace RaltaLia.Instruments.LVLogicAnalyser
{
	/// <summary>
	/// The value of the trigger channel setting that triggers on the external lead.
	/// </summary>
	public enum LogicAnalyserSource
	{
		OffDirectSampling = (int)LVLogicAnalyserSettings.TrigChannel.Ext
	}
}
