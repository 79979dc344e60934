/*
 * Holds the application settings Language, Version, FromYear and ToYear, with defaults "en", 1.5,
 * 2007 and 2011, and reaches them through an enum-typed indexer.
 */
using System;

using RaltaLia;

namespace RaltaLia.Instruments.LVLogicAnalyser
{
	public class LVLogicAnalyserAppSettings : LVCommonSettings
	{
		public enum Setting
		{
			Language,
			Version,
			FromYear,
			ToYear
		}

		public LVLogicAnalyserAppSettings()
		{
			mSettings.Add(new LVSetting("en", (int)Setting.Language, typeof(string), (IValidater[])null));
			mSettings.Add(new LVSetting(1.5f, (int)Setting.Version, typeof(float)));
			mSettings.Add(new LVSetting(2007, (int)Setting.FromYear, typeof(int)));
			mSettings.Add(new LVSetting(2011, (int)Setting.ToYear, typeof(int)));
		}

		/// <summary>
		/// Casts the enum to int, the same id given to each entry in the constructor.
		/// </summary>
		public LVSetting this[Setting s]
		{
			get
			{
				return base[(int)s];
			}
		}

		protected override void OnSettingsChanged(object sender, EventArgs args)
		{
		}
	}
}
