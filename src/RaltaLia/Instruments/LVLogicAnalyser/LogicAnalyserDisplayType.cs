namespace RaltaLia.Instruments.LVLogicAnalyser
{
	/// <summary>
	/// The values of the command and clock edge settings as the settings writer reads them: the
	/// digital graphic is a record, the analogic graphic a stop, and digits and time the rising
	/// clock edge.
	/// </summary>
	public enum LogicAnalyserDisplayType
	{
		DigitalGraphic = (int)LVLogicAnalyserSettings.Command.Record,
		AnalogicGraphic = (int)LVLogicAnalyserSettings.Command.Stop,
		DigitsAndTime = (int)LVLogicAnalyserSettings.ClockEdge.Rising
	}
}
