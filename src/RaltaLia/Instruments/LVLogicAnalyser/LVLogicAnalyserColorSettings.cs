/*
 * Defines nine display colour settings: clock, bits, symbols, background, frame, the two cursors
 * and the two grids. All of them sit in one "Color" category, and each carries a type validator
 * for Color. Each entry also holds three translation keys, with "LKEY_1" shared by all of them. An
 * enum-typed indexer reaches the entries.
 */
using System;
using System.Resources;
using System.Drawing;

using RaltaLia;

namespace RaltaLia.Instruments.LVLogicAnalyser
{
	public class LVLogicAnalyserColorSettings : LVCommonSettings
	{
		public enum Setting
		{
			ClockColor,
			BitsColor,
			SymbolsColor,
			BackgroundColor,
			FrameColor,
			CursorXColor,
			CursorYColor,
			ClockGridColor,
			BitsGridColor
		}

		public LVLogicAnalyserColorSettings()
		{
			// One category object is shared by every entry; the colour settings panel asks for a
			// category built from the same "Color" name.
			LVSettingCategory arial8Cat = new LVSettingCategory("Color");

			// The arguments are the default colour, the integer id, three translation keys, the
			// value type, the categories, null, and the validators.
			mSettings.Add(new LVSetting(Color.DeepSkyBlue, (int)Setting.ClockColor, "LKEY_2", "LKEY_1", "LKEY_7", typeof(Color), new LVSettingCategory[] { arial8Cat }, null, new IValidater[] { new LVTypeValidater(typeof(Color)) }));
			mSettings.Add(new LVSetting(Color.SpringGreen, (int)Setting.BitsColor, "LKEY_3", "LKEY_1", "LKEY_8", typeof(Color), new LVSettingCategory[] { arial8Cat }, null, new IValidater[] { new LVTypeValidater(typeof(Color)) }));
			mSettings.Add(new LVSetting(Color.Gold, (int)Setting.SymbolsColor, "LKEY_4", "LKEY_1", "LKEY_9", typeof(Color), new LVSettingCategory[] { arial8Cat }, null, new IValidater[] { new LVTypeValidater(typeof(Color)) }));
			mSettings.Add(new LVSetting(Color.Black, (int)Setting.BackgroundColor, "LKEY_5", "LKEY_1", "LKEY_10", typeof(Color), new LVSettingCategory[] { arial8Cat }, null, new IValidater[] { new LVTypeValidater(typeof(Color)) }));
			mSettings.Add(new LVSetting(Color.White, (int)Setting.FrameColor, "LKEY_6", "LKEY_1", "LKEY_11", typeof(Color), new LVSettingCategory[] { arial8Cat }, null, new IValidater[] { new LVTypeValidater(typeof(Color)) }));
            mSettings.Add(new LVSetting(Color.Tomato, (int)Setting.CursorXColor, "LKEY_67", "LKEY_1", "LKEY_68", typeof(Color), new LVSettingCategory[] { arial8Cat }, null, new IValidater[] { new LVTypeValidater(typeof(Color)) }));
			mSettings.Add(new LVSetting(Color.PeachPuff, (int)Setting.CursorYColor, "LKEY_69", "LKEY_1", "LKEY_70", typeof(Color), new LVSettingCategory[] { arial8Cat }, null, new IValidater[] { new LVTypeValidater(typeof(Color)) }));
            // Both grid colours default to the same dark grey, RGB (60, 60, 60); the
            // three-argument FromArgb gives it alpha 255.
            mSettings.Add(new LVSetting(Color.FromArgb(60, 60, 60), (int)Setting.ClockGridColor, "LKEY_77", "LKEY_1", "LKEY_78", typeof(Color), new LVSettingCategory[] { arial8Cat }, null, new IValidater[] { new LVTypeValidater(typeof(Color)) }));
            mSettings.Add(new LVSetting(Color.FromArgb(60, 60, 60), (int)Setting.BitsGridColor, "LKEY_107", "LKEY_1", "LKEY_108", typeof(Color), new LVSettingCategory[] { arial8Cat }, null, new IValidater[] { new LVTypeValidater(typeof(Color)) }));
		}

		/// <summary>
		/// Indexes by the enum cast to int, which matches the id given to each entry above.
		/// </summary>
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
