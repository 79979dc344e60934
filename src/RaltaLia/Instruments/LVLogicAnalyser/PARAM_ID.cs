namespace RaltaLia.Instruments.LVLogicAnalyser
{
	/// <summary>
	/// The ids of the <see cref="LVLogicAnalyserSettings"/> under the names the traces display
	/// reads them by.
	/// </summary>
	public enum PARAM_ID
	{
		SYMBOLS_RANGE = (int)LVLogicAnalyserSettings.Setting.ScreenWidth,
		SYMBOL_1_DISPLAY = (int)LVLogicAnalyserSettings.Setting.Symbol1,
		SYMBOL_2_DISPLAY = (int)LVLogicAnalyserSettings.Setting.Symbol2,
		NBR_CURSORS = (int)LVLogicAnalyserSettings.Setting.CursorsVertical
	}
}
