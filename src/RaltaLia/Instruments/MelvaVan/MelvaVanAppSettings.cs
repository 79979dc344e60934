/*
 * Defines two settings collections on LVCommonSettings, each filling mSettings in its constructor
 * and exposing a typed indexer that casts its own Setting enum to the base integer index. The
 * application collection holds a language string, a float version and a pair of years; the color
 * collection holds eight colors, each in the "Color" category with a Color type validator.
 */
using System;
using System.Drawing;
using RaltaLia;

namespace RaltaLia.Instruments.MelvaVan
{
	public class MelvaVanAppSettings : LVCommonSettings
	{
		public enum Setting
		{
			Language,
			Version,
			FromYear,
			ToYear
		}

		public MelvaVanAppSettings()
		{
			// The second argument equals the matching Setting value: Language 0, Version 1,
			// FromYear 2, ToYear 3.
			mSettings.Add(new LVSetting("en", 0, typeof(string), null));
			mSettings.Add(new LVSetting(1.5f, 1, typeof(float)));
			mSettings.Add(new LVSetting(2007, 2, typeof(int)));
			mSettings.Add(new LVSetting(2011, 3, typeof(int)));
		}

		public LVSetting this[Setting s]
		{
			get
			{
				return base[(int)s];
			}
		}

		/// <summary>
		/// Overrides the base change handler with no action; MelvaVanSettings instead writes each
		/// changed setting from its override.
		/// </summary>
		protected override void OnSettingsChanged(object sender, EventArgs e)
		{
		}
	}
	public class MelvaVanColorSettings : LVCommonSettings
	{
		public enum Setting
		{
			Memory2Color,
			Memory1Color,
			LastAcquisitionColor,
			Cursor2Color,
			Cursor1Color,
			AxisColor,
			GridColor,
			BackgroundColor
		}

		public MelvaVanColorSettings()
		{
			// The second argument pairs each color with a Setting value, not its list position:
			// Black goes with 7 (BackgroundColor), Cyan with 5 (AxisColor), DarkCyan with 6
			// (GridColor), and so on down to Moccasin with 0 (Memory2Color).
			mSettings.Add(new LVSetting(Color.Black, 7, "LKEY_77", "LKEY_78", "LKEY_79", typeof(Color), new LVSettingCategory[1]
			{
				new LVSettingCategory("Color")
			}, null, new LVTypeValidater(typeof(Color))));
			mSettings.Add(new LVSetting(Color.Cyan, 5, "LKEY_80", "LKEY_78", "LKEY_81", typeof(Color), new LVSettingCategory[1]
			{
				new LVSettingCategory("Color")
			}, null, new LVTypeValidater(typeof(Color))));
			mSettings.Add(new LVSetting(Color.DarkCyan, 6, "LKEY_82", "LKEY_78", "LKEY_83", typeof(Color), new LVSettingCategory[1]
			{
				new LVSettingCategory("Color")
			}, null, new LVTypeValidater(typeof(Color))));
			mSettings.Add(new LVSetting(Color.Coral, 4, "LKEY_84", "LKEY_78", "LKEY_85", typeof(Color), new LVSettingCategory[1]
			{
				new LVSettingCategory("Color")
			}, null, new LVTypeValidater(typeof(Color))));
			mSettings.Add(new LVSetting(Color.Yellow, 3, "LKEY_86", "LKEY_78", "LKEY_87", typeof(Color), new LVSettingCategory[1]
			{
				new LVSettingCategory("Color")
			}, null, new LVTypeValidater(typeof(Color))));
			mSettings.Add(new LVSetting(Color.Lime, 2, "LKEY_88", "LKEY_78", "LKEY_89", typeof(Color), new LVSettingCategory[1]
			{
				new LVSettingCategory("Color")
			}, null, new LVTypeValidater(typeof(Color))));
			mSettings.Add(new LVSetting(Color.Blue, 1, "LKEY_90", "LKEY_78", "LKEY_91", typeof(Color), new LVSettingCategory[1]
			{
				new LVSettingCategory("Color")
			}, null, new LVTypeValidater(typeof(Color))));
			mSettings.Add(new LVSetting(Color.Moccasin, 0, "LKEY_92", "LKEY_78", "LKEY_93", typeof(Color), new LVSettingCategory[1]
			{
				new LVSettingCategory("Color")
			}, null, new LVTypeValidater(typeof(Color))));
		}

		public LVSetting this[Setting s]
		{
			get
			{
				return base[(int)s];
			}
		}

		protected override void OnSettingsChanged(object sender, EventArgs e)
		{
		}
	}
}
