/*
 * Declares the identifiers, value sets and defaults of the true-RMS instrument's four settings and
 * registers them in the inherited settings list. Each setting's id is its Setting enum value, and
 * the indexer uses that same integer to look it up. Three settings are combo boxes tagged with
 * category names ('Trms', 'TrmsVolts', 'TrmsDBm') that the settings form activates by name to
 * build its grid sections. Refresh mode is a plain setting with no such tag.
 */
using RaltaLia;

namespace RaltaLia.Instruments.LVTrms
{
	public class LVTrmsSettings : LVCommonSettings
	{
	    #region settings

		public enum Setting : int { Mode = 0,
									RangeVolts,
									RangeDBm,
									RefreshMode };
	
		public enum RangeVolts : int { [System.ComponentModel.Description("LKEY_15")]
                                       _10_MilliVolts = 0,
									   [System.ComponentModel.Description("LKEY_16")]
                                       _100_MilliVolts,
									   [System.ComponentModel.Description("LKEY_17")]
                                       _1_Volt,
									   [System.ComponentModel.Description("LKEY_18")]
                                       _10_Volts };
	
		/// <summary>
		/// Values begin at 4, so the four dBm ranges (4 to 7) never share a number with the volt
		/// ranges (0 to 3).
		/// </summary>
		public enum RangeDBm : int { [System.ComponentModel.Description("LKEY_19")]
                                     _27_dBm = 4,
									 [System.ComponentModel.Description("LKEY_20")]
                                     _7_dBm,
									 [System.ComponentModel.Description("LKEY_21")]
                                     _13_dBm,
									 [System.ComponentModel.Description("LKEY_22")]
                                     _33_dBm };

		public enum RefreshMode : int { Stopped = 0,
										Refresh,
										ContinuousRefresh };

		/// <summary>
		/// Typed access to a setting: Setting.RangeDBm becomes base[2], which matches the id given
		/// to that setting in the constructor.
		/// </summary>
		public LVSetting this[LVTrmsSettings.Setting s]
		{
		    get
		    {
			    return base[(int)s];
		    }
		}
		#endregion
		public LVTrmsSettings()
		{
			mSettings.Add(new 
				LVComboBoxSetting(	Mode.Volts,               // default value
									(int)Setting.Mode,        // setting id
									"LKEY_11",                 // setting name
									"LKEY_10",                // settings form section name
									"",
									typeof(Mode),
									new LVSettingCategory[] { new LVSettingCategory("Trms") },
									null, null ));

			mSettings.Add(new 
				LVComboBoxSetting(	LVTrmsSettings.RangeVolts._100_MilliVolts, // default value
									(int)Setting.RangeVolts,    // setting id
									"LKEY_39",                   // setting name
									"LKEY_10",                  // settings form section name
									"",
									typeof(LVTrmsSettings.RangeVolts),
									new LVSettingCategory[] { new LVSettingCategory("TrmsVolts") },
									null, null ));

			mSettings.Add(new
				LVComboBoxSetting(	LVTrmsSettings.RangeDBm._27_dBm, // default value
									(int)Setting.RangeDBm, // setting id
									"LKEY_12",              // setting name
									"LKEY_10",             // settings form section name
									"",
									typeof(LVTrmsSettings.RangeDBm),
									new LVSettingCategory[] { new LVSettingCategory("TrmsDBm") },
									null, null ));

			// Carries none of the three category tags used above, which are the ones the settings
			// form activates by name.
			mSettings.Add(new LVSetting(LVTrmsSettings.RefreshMode.Stopped, // default value
			                            (int)Setting.RefreshMode, // setting id
										typeof(LVTrmsSettings.RefreshMode), // value type
									    null ) );
		}
	}
}
