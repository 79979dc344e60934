/*
 * Defines the fourteen display colors of the scope. Each is a System.Drawing.Color setting with a
 * default, a label key, a description key, the shared page title key LKEY_152, the category
 * "Color", no persistor and a type validater for Color. The Setting enum supplies the ids, the
 * constructor registers one entry per id, and the typed indexer converts an enum value for the
 * base int indexer. LVScopeColorSettingsForm shows these entries by activating the "Color"
 * category, so a new color needs that category to appear there.
 */
using System;

namespace RaltaLia.Instruments.LVScope
{
    public class LVScopeColorSettings : LVCommonSettings
    {
        /// <summary>
        /// Equals the number of Setting members (ids 0 to 13), so it is the first id past the color
        /// ids.
        /// </summary>
        public const int BASE_OTHER_SETTINGS = 14;

        /// <summary>
        /// Ids run from XYColor = 0 to BackgroundColor = 13; the constructor adds them in another
        /// order (13, 11, 12, 10, then down to 0), so list position and id differ.
        /// </summary>
        public enum Setting
        {
            XYColor = 0,
            ExtColor,
            MathColor,
            Memory2Ch2Color,
            Memory2Ch1Color,
            Memory1Ch2Color,
            Memory1Ch1Color,
            LastAcquisition2Color,
            LastAcquisition1Color,
            Cursor2Color,
            Cursor1Color,
            AxisColor,
            GridColor,
            BackgroundColor
        }

        public LVScopeColorSettings()
        {
            // Background, id 13, defaults to black; every entry uses the same nine-argument
            // pattern, varying only the default, the id, and the label and description keys.
            mSettings.Add(
                new LVSetting(System.Drawing.Color.Black, // default value
                    (int)LVScopeColorSettings.Setting.BackgroundColor, // id
                    "LKEY_140", // LS_ID_LABEL
                    "LKEY_152", // LS_ID_PAGE_TITLE
                    "LKEY_153", // LS_ID_DESCRIPTION
                    typeof(System.Drawing.Color), // Type
                    new LVSettingCategory[] { new LVSettingCategory("Color") }, // categories
                    null, // persistor
                    new IValidater[] { new LVTypeValidater(typeof(System.Drawing.Color)) })); // validaters
            // Axis, id 11, is added before Grid, id 12, which is another point where list order
            // departs from id order.
            mSettings.Add(
                new LVSetting(System.Drawing.Color.SpringGreen, // default value
                    (int)LVScopeColorSettings.Setting.AxisColor, // id
                    "LKEY_141", // LS_ID_LABEL
                    "LKEY_152", // LS_ID_PAGE_TITLE
                    "LKEY_154", // LS_ID_DESCRIPTION
                    typeof(System.Drawing.Color), // Type
                    new LVSettingCategory[] { new LVSettingCategory("Color") }, // categories
                    null, // persistor
                    new IValidater[] { new LVTypeValidater(typeof(System.Drawing.Color)) })); // validaters
            // Grid, id 12, defaults to DarkGreen; its label 142 and description 155 keep the
            // description = label + 13 pattern.
            mSettings.Add(
                new LVSetting(System.Drawing.Color.DarkGreen, // default value
                    (int)LVScopeColorSettings.Setting.GridColor, // id
                    "LKEY_142", // LS_ID_LABEL
                    "LKEY_152", // LS_ID_PAGE_TITLE
                    "LKEY_155", // LS_ID_DESCRIPTION
                    typeof(System.Drawing.Color), // Type
                    new LVSettingCategory[] { new LVSettingCategory("Color") }, // categories
                    null, // persistor
                    new IValidater[] { new LVTypeValidater(typeof(System.Drawing.Color)) })); // validaters
            // Cursor 1, id 10, defaults to Coral; label 143 pairs with description 156.
            mSettings.Add(
                new LVSetting(System.Drawing.Color.Coral, // default value
                    (int)LVScopeColorSettings.Setting.Cursor1Color, // id
                    "LKEY_143", // LS_ID_LABEL
                    "LKEY_152", // LS_ID_PAGE_TITLE
                    "LKEY_156", // LS_ID_DESCRIPTION
                    typeof(System.Drawing.Color), // Type
                    new LVSettingCategory[] { new LVSettingCategory("Color") }, // categories
                    null, // persistor
                    new IValidater[] { new LVTypeValidater(typeof(System.Drawing.Color)) })); // validaters
            // Cursor 2, id 9, defaults to Lavender; label 144 pairs with description 157.
            mSettings.Add(
                new LVSetting(System.Drawing.Color.Lavender, // default value
                    (int)LVScopeColorSettings.Setting.Cursor2Color, // id
                    "LKEY_144", // LS_ID_LABEL
                    "LKEY_152", // LS_ID_PAGE_TITLE
                    "LKEY_157", // LS_ID_DESCRIPTION
                    typeof(System.Drawing.Color), // Type
                    new LVSettingCategory[] { new LVSettingCategory("Color") }, // categories
                    null, // persistor
                    new IValidater[] { new LVTypeValidater(typeof(System.Drawing.Color)) })); // validaters
            // Last acquisition 1, id 8, defaults to Yellow; label 145, description 158.
            mSettings.Add(
                new LVSetting(System.Drawing.Color.Yellow, // default value
                    (int)LVScopeColorSettings.Setting.LastAcquisition1Color, // id
                    "LKEY_145", // LS_ID_LABEL
                    "LKEY_152", // LS_ID_PAGE_TITLE
                    "LKEY_158", // LS_ID_DESCRIPTION
                    typeof(System.Drawing.Color), // Type
                    new LVSettingCategory[] { new LVSettingCategory("Color") }, // categories
                    null, // persistor
                    new IValidater[] { new LVTypeValidater(typeof(System.Drawing.Color)) })); // validaters
            // Last acquisition 2, id 7, defaults to Cyan, the same default that XYColor uses.
            mSettings.Add(
                new LVSetting(System.Drawing.Color.Cyan, // default value
                    (int)LVScopeColorSettings.Setting.LastAcquisition2Color, // id
                    "LKEY_146", // LS_ID_LABEL
                    "LKEY_152", // LS_ID_PAGE_TITLE
                    "LKEY_159", // LS_ID_DESCRIPTION
                    typeof(System.Drawing.Color), // Type
                    new LVSettingCategory[] { new LVSettingCategory("Color") }, // categories
                    null, // persistor
                    new IValidater[] { new LVTypeValidater(typeof(System.Drawing.Color)) })); // validaters
            // Memory 1 channel 1, id 6; FromArgb with three arguments gives an opaque color with
            // red 0, green 128 and blue 255.
            mSettings.Add(
                new LVSetting(System.Drawing.Color.FromArgb(0, 128, 255), // default value
                    (int)LVScopeColorSettings.Setting.Memory1Ch1Color, // id
                    "LKEY_147", // LS_ID_LABEL
                    "LKEY_152", // LS_ID_PAGE_TITLE
                    "LKEY_160", // LS_ID_DESCRIPTION
                    typeof(System.Drawing.Color), // Type
                    new LVSettingCategory[] { new LVSettingCategory("Color") }, // categories
                    null, // persistor
                    new IValidater[] { new LVTypeValidater(typeof(System.Drawing.Color)) })); // validaters
            // Memory 1 channel 2, id 5, defaults to Goldenrod; label 148, description 161.
            mSettings.Add(
                new LVSetting(System.Drawing.Color.Goldenrod, // default value
                    (int)LVScopeColorSettings.Setting.Memory1Ch2Color, // id
                    "LKEY_148", // LS_ID_LABEL
                    "LKEY_152", // LS_ID_PAGE_TITLE
                    "LKEY_161", // LS_ID_DESCRIPTION
                    typeof(System.Drawing.Color), // Type
                    new LVSettingCategory[] { new LVSettingCategory("Color") }, // categories
                    null, // persistor
                    new IValidater[] { new LVTypeValidater(typeof(System.Drawing.Color)) })); // validaters
            // Memory 2 channel 1, id 4, defaults to Moccasin; label 149, description 162.
            mSettings.Add(
                new LVSetting(System.Drawing.Color.Moccasin, // default value
                    (int)LVScopeColorSettings.Setting.Memory2Ch1Color, // id
                    "LKEY_149", // LS_ID_LABEL
                    "LKEY_152", // LS_ID_PAGE_TITLE
                    "LKEY_162", // LS_ID_DESCRIPTION
                    typeof(System.Drawing.Color), // Type
                    new LVSettingCategory[] { new LVSettingCategory("Color") }, // categories
                    null, // persistor
                    new IValidater[] { new LVTypeValidater(typeof(System.Drawing.Color)) })); // validaters
            // Memory 2 channel 2, id 3, defaults to Khaki; label 150, description 163.
            mSettings.Add(
                new LVSetting(System.Drawing.Color.Khaki, // default value
                    (int)LVScopeColorSettings.Setting.Memory2Ch2Color, // id
                    "LKEY_150", // LS_ID_LABEL
                    "LKEY_152", // LS_ID_PAGE_TITLE
                    "LKEY_163", // LS_ID_DESCRIPTION
                    typeof(System.Drawing.Color), // Type
                    new LVSettingCategory[] { new LVSettingCategory("Color") }, // categories
                    null, // persistor
                    new IValidater[] { new LVTypeValidater(typeof(System.Drawing.Color)) })); // validaters
            // MathColor, id 2, defaults to BlanchedAlmond and closes the contiguous label range
            // 140 to 151 and description range 153 to 164.
            mSettings.Add(
                new LVSetting(System.Drawing.Color.BlanchedAlmond, // default value
                    (int)LVScopeColorSettings.Setting.MathColor, // id
                    "LKEY_151", // LS_ID_LABEL
                    "LKEY_152", // LS_ID_PAGE_TITLE
                    "LKEY_164", // LS_ID_DESCRIPTION
                    typeof(System.Drawing.Color), // Type
                    new LVSettingCategory[] { new LVSettingCategory("Color") }, // categories
                    null, // persistor
                    new IValidater[] { new LVTypeValidater(typeof(System.Drawing.Color)) })); // validaters
            // ExtColor, id 1, defaults to Magenta; its keys 187 and 188 lie outside the contiguous
            // ranges.
            mSettings.Add(
                new LVSetting(System.Drawing.Color.Magenta, // default value
                    (int)LVScopeColorSettings.Setting.ExtColor, // id
                    "LKEY_187", // LS_ID_LABEL
                    "LKEY_152", // LS_ID_PAGE_TITLE
                    "LKEY_188", // LS_ID_DESCRIPTION
                    typeof(System.Drawing.Color), // Type
                    new LVSettingCategory[] { new LVSettingCategory("Color") }, // categories
                    null, // persistor
                    new IValidater[] { new LVTypeValidater(typeof(System.Drawing.Color)) })); // validaters
            // XYColor, id 0, defaults to Cyan; its keys are 168 and 169.
            mSettings.Add(
                new LVSetting(System.Drawing.Color.Cyan, // default value
                    (int)LVScopeColorSettings.Setting.XYColor, // id
                    "LKEY_168", // LS_ID_LABEL
                    "LKEY_152", // LS_ID_PAGE_TITLE
                    "LKEY_169", // LS_ID_DESCRIPTION
                    typeof(System.Drawing.Color), // Type
                    new LVSettingCategory[] { new LVSettingCategory("Color") }, // categories
                    null, // persistor
                    new IValidater[] { new LVTypeValidater(typeof(System.Drawing.Color)) })); // validaters
        }

        /// <summary>
        /// Casts the enum to its id for the base int indexer; for example, Setting.GridColor passes
        /// 12.
        /// </summary>
        public LVSetting this[LVScopeColorSettings.Setting s]
        {
            get
            {
                return this[(int)s];
            }
        }

        /// <summary>
        /// Overrides the base hook with no action, so a color change triggers nothing in this
        /// class.
        /// </summary>
        protected override void OnSettingsChanged(object sender, EventArgs e)
        {
        }
    }
}
