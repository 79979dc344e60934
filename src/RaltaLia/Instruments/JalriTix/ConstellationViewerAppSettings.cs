/*
 * Supplies the viewer's default settings: language, version and a year range, each keyed by its
 * Setting enum value.
 */
using System;
using RaltaLia;

namespace RaltaLia.Instruments.JalriTix
{
	public class ConstellationViewerAppSettings : LVCommonSettings
	{
		public ConstellationViewerAppSettings()
		{
			mSettings.Add(new LVSetting("en", (int)Setting.Language, typeof(string), (IValidater[])null));
			mSettings.Add(new LVSetting((float)1.5, (int)Setting.Version, typeof(float)));
			mSettings.Add(new LVSetting(2007, (int)Setting.FromYear, typeof(int)));
			mSettings.Add(new LVSetting(2011, (int)Setting.ToYear, typeof(int)));
		}

		public LVSetting this[Setting s]
		{
			// Casting to int matches the keys the constructor used when adding the entries.
			get { return this[(int)s]; }
		}

		public enum Setting
		{
			Language,
			Version,
			FromYear,
			ToYear
		}

		protected override void OnSettingsChanged(object sender, EventArgs e)
		{
			
		}
	}
}
