namespace RaltaLia.Instruments.LVScope
{
	/// <summary>
	/// Values of the scope settings under the names the measurements read them by.
	/// </summary>
	public struct LVScopeSettingsStruct
	{
		/// <summary>
		/// The values of the <see cref="LVScopeSettings.CurrentData"/> setting: the memory whose
		/// traces the cursors and measurements read instead of the last acquisition.
		/// </summary>
		public enum MathPairingEnum
		{
			ONLY_A = (int)LVScopeSettings.CurrentData.Memory1,
			A_B = (int)LVScopeSettings.CurrentData.Memory2
		}
	}
}
