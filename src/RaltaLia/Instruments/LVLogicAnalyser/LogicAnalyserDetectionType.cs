namespace RaltaLia.Instruments.LVLogicAnalyser
{
	/// <summary>
	/// The value of the trigger slope setting that triggers on a falling edge.
	/// </summary>
	public enum LogicAnalyserDetectionType
	{
		Descending = (int)LVLogicAnalyserSettings.TrigSlope.Falling
	}
}
