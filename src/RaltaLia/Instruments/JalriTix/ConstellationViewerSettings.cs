/*
 * Defines the options for a constellation viewer. The constructor fills the inherited mSettings
 * list with eleven entries: five drop-down choices backed by the nested enums, five colors checked
 * by a type validator, and a refresh mode stored as an int. Callers read an entry through the
 * indexer keyed by the Setting enum, which casts the key to int and passes it to the base class's
 * integer indexer.
 */
using System.Drawing;
using System.ComponentModel;
using RaltaLia;
using RaltaLia.Windows.Forms;

namespace RaltaLia.Instruments.JalriTix {
    #region Settings_Definition
    public class ConstellationViewerSettings : LVCommonSettings {

        #region TypesEnumerations

        /// <summary>
        /// Each member's integer value, 0 for ToneNumber through 10 for PointsColor, is the key the
        /// indexer passes on; the constructor gives each setting the matching number as its second
        /// argument.
        /// </summary>
        public enum Setting {
            ToneNumber,
            Persistence,
            Cursors,
            Axis,
            Grid,
            RefreshMode,
            BackgroundColor,
            CursorsColor,
            AxisColor,
            GridColor,
            PointsColor
        }

        /// <summary>
        /// The non-default members have explicit values, so casting one gives the number directly
        /// (for example, _10 is 10); None is 0.
        /// </summary>
        public enum Persistence {
            [Description("LKEY_4")] None,
            [Description("LKEY_5")] _5 = 5,
            [Description("LKEY_6")] _10 = 10,
            [Description("LKEY_7")] _15 = 15,
        }

        public enum BackgroundGrid {
            [Description("LKEY_1")] None,
            [Description("LKEY_2")] Position,
            [Description("LKEY_3")] Limit,
        }

        public enum RefreshMode {
            Stopped,
            Refresh,
            ContinuousRefresh
        }

        /// <summary>
        /// Thirty-two members, _0 to _31, each numbered by its suffix because no values are given.
        /// </summary>
        public enum Tone {
            [Description("LKEY_8")] _0,
            [Description("LKEY_9")] _1,
            [Description("LKEY_10")] _2,
            [Description("LKEY_11")] _3,
            [Description("LKEY_12")] _4,
            [Description("LKEY_13")] _5,
            [Description("LKEY_14")] _6,
            [Description("LKEY_15")] _7,
            [Description("LKEY_16")] _8,
            [Description("LKEY_17")] _9,
            [Description("LKEY_18")] _10,
            [Description("LKEY_19")] _11,
            [Description("LKEY_20")] _12,
            [Description("LKEY_21")] _13,
            [Description("LKEY_22")] _14,
            [Description("LKEY_23")] _15,
            [Description("LKEY_24")] _16,
            [Description("LKEY_25")] _17,
            [Description("LKEY_26")] _18,
            [Description("LKEY_27")] _19,
            [Description("LKEY_28")] _20,
            [Description("LKEY_29")] _21,
            [Description("LKEY_30")] _22,
            [Description("LKEY_31")] _23,
            [Description("LKEY_32")] _24,
            [Description("LKEY_33")] _25,
            [Description("LKEY_34")] _26,
            [Description("LKEY_35")] _27,
            [Description("LKEY_36")] _28,
            [Description("LKEY_37")] _29,
            [Description("LKEY_38")] _30,
            [Description("LKEY_39")] _31,
        }

        #endregion

        protected  ConstellationViewer app;
        public LVSetting this [Setting s] {
            get { return(this[(int) s]); }
        }
        /// <summary>
        /// The constructor does not assign this, so it is null until a caller sets it.
        /// </summary>
        public ConstellationViewer App {
            get { return(app); }
            set{app=value;}
        }
        public ConstellationViewerSettings() {

            // Entries are added out of Setting order: the grid (4) comes first and the tone (0)
            // fourth. The second argument carries the Setting number for each entry.
            mSettings.Add(new LVComboBoxSetting(BackgroundGrid.Limit,4,"LKEY_45","LKEY_40","LKEY_46",typeof(BackgroundGrid),new LVSettingCategory[]{new LVSettingCategory("ConstellationViewer")},null,null));
            mSettings.Add(new LVComboBoxSetting(OnOffEnum.Off,3,"LKEY_77","LKEY_40","LKEY_78",typeof(OnOffEnum),new LVSettingCategory[]{new LVSettingCategory("ConstellationViewer")},null,null));
            mSettings.Add(new LVComboBoxSetting(OnOffEnum.Off,2,"LKEY_80","LKEY_40","LKEY_81",typeof(OnOffEnum),new LVSettingCategory[]{new LVSettingCategory("ConstellationViewer")},null,null));
            // The default tone _7 has the value 7, the eighth of the 32 choices.
            mSettings.Add(new LVComboBoxSetting(Tone._7,0,"LKEY_43","LKEY_40","LKEY_44",typeof(Tone),new LVSettingCategory[]{new LVSettingCategory("ConstellationViewer")},null,null));
            mSettings.Add(new LVComboBoxSetting(Persistence.None,1,"LKEY_47","LKEY_40","LKEY_48",typeof(Persistence),new LVSettingCategory[]{new LVSettingCategory("ConstellationViewer")},null,null));
            // The color entries share the second key LKEY_41, where the drop-downs above share
            // LKEY_40. Each color entry has an LVTypeValidater for Color, while the drop-downs
            // pass null.
            mSettings.Add(new LVSetting(Color.Black, 6, "LKEY_49","LKEY_41","LKEY_50", typeof(Color), new LVSettingCategory[] {new LVSettingCategory("ConstellationViewer")}, null, new IValidater[] {new LVTypeValidater(typeof(Color))}));
            mSettings.Add(new LVSetting(Color.Yellow, 7, "LKEY_83","LKEY_41","LKEY_84", typeof(Color), new LVSettingCategory[] {new LVSettingCategory("ConstellationViewer")}, null, new IValidater[] {new LVTypeValidater(typeof(Color))}));
            mSettings.Add(new LVSetting(Color.Lime, 8, "LKEY_51","LKEY_41","LKEY_52", typeof(Color), new LVSettingCategory[] {new LVSettingCategory("ConstellationViewer")}, null, new IValidater[] {new LVTypeValidater(typeof(Color))}));
            // The grid default is dark green from RGB 0, 64, 0, dimmer than the lime used for the
            // axis.
            mSettings.Add(new LVSetting(Color.FromArgb(0,64,0), 9, "LKEY_53","LKEY_41","LKEY_54", typeof(Color), new LVSettingCategory[] {new LVSettingCategory("ConstellationViewer")}, null, new IValidater[] {new LVTypeValidater(typeof(Color))}));
            mSettings.Add(new LVSetting(Color.Cyan, 10, "LKEY_55","LKEY_41","LKEY_56", typeof(Color), new LVSettingCategory[] {new LVSettingCategory("ConstellationViewer")}, null, new IValidater[] {new LVTypeValidater(typeof(Color))}));
            // The refresh mode is stored as the int 0 from RefreshMode.Stopped. It uses a
            // four-argument constructor that supplies no keys, category or validators.
            mSettings.Add(new LVSetting((int)RefreshMode.Stopped,5,typeof(RefreshMode),null));

        }

    }
    #endregion

}
