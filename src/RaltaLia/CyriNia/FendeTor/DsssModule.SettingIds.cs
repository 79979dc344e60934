namespace RaltaLia.CyriNia.FendeTor
{
	public partial class DsssModule
	{
		/// <summary>
		/// Indexes of the settings the generator document shows (ids of <see cref="DsssSettings"/>):
		/// the transmitter gains, the added noise (the setting only chip rate 8 leaves editable), the
		/// two switches, the second link, the synchronization level and the chip rate.
		/// </summary>
		public const int GAIN1 = (int)DsssSettings.Setting.TxGain1;
		public const int GAIN2 = (int)DsssSettings.Setting.TxGain2;
		public const int ADD_NOISE = (int)DsssSettings.Setting.RrcEnabled;
		public const int SWITCH_B = (int)DsssSettings.Setting.Switch1;
		public const int SWITCH_C = (int)DsssSettings.Setting.Switch2;
		public const int LINK_2 = (int)DsssSettings.Setting.GoldCodeGenerator1;
		public const int LEVEL = (int)DsssSettings.Setting.SyncLevel;
		public const int CHIP_RATE = (int)DsssSettings.Setting.TxChipPeriod;
	}
}
