/*
 * Keeps the PAM module's settings and sends them to the real-time controller. The constructor
 * registers ten settings, each with a default value, its Setting id, a type and, for most, the
 * "PAM" category and validators. A changed setting reaches the controller through
 * OnSettingsChanged, which passes it to Write(LVSetting). That method maps the setting id to a
 * PamParameter and encodes the value as a uint. Floats go as their raw bit pattern, and enums go
 * as their numeric value.
 */
using System;
using System.Diagnostics;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using System.ComponentModel;
using RaltaLia.CyriNia;

namespace RaltaLia.CyriNia.DorlaNia
{
    /// <summary>
    /// Stores the settings used by PAM modules.
    /// </summary>
    public class PamSettings : LVCommonSettings
    {
        // ------------------- Attributes -------------------

        /// <summary> Reference on the RtmIO. </summary>
        protected IIo mRtmIo;
        // ------------------- Enumerations -------------------

        /// <summary>
        /// PAM operation modes.
        /// </summary>
        public enum Mode
        {
            /// <summary>
            /// The Description attributes hold translation keys, not display text; Write sends the
            /// numeric value, so Natural goes as 0 and Flat as 1.
            /// </summary>
            [Description("LKEY2_2")]
            Natural = 0,
            [Description("LKEY2_3")]
            Flat = 1
        }

        /// <summary>
        /// Order of the filters used in the PAM module.
        /// </summary>
        public enum Order4
        {
            /// <summary>
            /// Each value equals the filter order, and Write sends that number directly, so _4th
            /// goes as 4; the generator order setting uses this enum, so it can only be 2 or 4.
            /// </summary>
            [Description("LKEY2_46") ]
            _2th = 2,
            [Description("LKEY2_47") ]
            _4th = 4
        }

        /// <summary>
        /// Order of the filters used in the PAM module.
        /// </summary>
        public enum Order6
        {
            /// <summary>
            /// Used by the receiver order setting; the 2nd and 4th entries share their translation
            /// keys with Order4.
            /// </summary>
            [Description("LKEY2_46")]
            _2th = 2,
            [Description("LKEY2_47")]
            _4th = 4,
            [Description("LKEY2_49")]
            _6th = 6
        }

        /// <summary>
        /// Specifies setting type.
        /// </summary>
        public enum Setting
        {
            /// <summary>
            /// These values are the setting ids given to each LVSetting, the int keys the indexer
            /// casts to, and the cases Write switches on. Renumbering one changes which setting
            /// maps to which controller parameter.
            /// </summary>
            GeneratorFilerOrder = 0,
            GeneratorFilterFreq = 1,
            GeneratorPrefiltering = 2,
            Mode = 3,
            GeneratorGain = 4,
            ReceiverFilerOrder = 5,
            ReceiverFilterFreq = 6,
            ReceiverGain = 7,
            Faults = 8,
            /// <summary>
            /// Has no case in Write, so changes to it fall to the default branch and only leave a
            /// trace.
            /// </summary>
            ShownConnections = 9
        }

        // ------------------- OPERATIONS -------------------

        /// <summary>
        /// Default constructor.
        /// </summary>
        public PamSettings() : base()
        {
            // Generator gain defaults to 1.0 and is limited to 0.0 through 1.0; the settings panel
            // shows only settings in the "PAM" category.
            mSettings.Add(new LVSetting(((float)1.0f), (int)PamSettings.Setting.GeneratorGain, "LKEY2_6", "LKEY2_4", "LKEY2_7", typeof(float), new LVSettingCategory[] { new LVSettingCategory("PAM") }, null, new IValidater[] { new LVTypeValidater(typeof(float)), new LVDomainValidater(0.0f, 1.0f) }, "RaltaLia.IncFloatTypeConverter, RaltaLia"));
            mSettings.Add(new LVComboBoxSetting(OnOffEnum.Off, (int)PamSettings.Setting.GeneratorPrefiltering, "LKEY2_50", "LKEY2_4", "LKEY2_51", typeof(OnOffEnum), new LVSettingCategory[] { new LVSettingCategory("PAM") }, null, null));
            // Generator cutoff defaults to 1200 and is limited to 300 through 8000.
            mSettings.Add(new LVSetting(1200, (int)PamSettings.Setting.GeneratorFilterFreq, "LKEY2_52", "LKEY2_4", "LKEY2_53", typeof(int), new LVSettingCategory[] { new LVSettingCategory("PAM") }, null, new IValidater[] { new LVTypeValidater(typeof(int)), new LVDomainValidater(300, 8000) }, "RaltaLia.Inc100IntTypeConverter, RaltaLia"));
            mSettings.Add(new LVComboBoxSetting(PamSettings.Order4._4th, (int)PamSettings.Setting.GeneratorFilerOrder, "LKEY2_54", "LKEY2_4", "LKEY2_55", typeof(PamSettings.Order4), new LVSettingCategory[] { new LVSettingCategory("PAM") }, null, null));
            mSettings.Add(new LVComboBoxSetting(PamSettings.Mode.Natural, (int)PamSettings.Setting.Mode, "LKEY2_8", "LKEY2_4", "LKEY2_9", typeof(PamSettings.Mode), new LVSettingCategory[] { new LVSettingCategory("PAM") }, null, null));
            // The 0.0 to 10.0 range matches the Min and Max given to the receiver document's gain
            // form.
            mSettings.Add(new LVSetting(((float)1.0f), (int)PamSettings.Setting.ReceiverGain, "LKEY2_10", "LKEY2_5", "LKEY2_11", typeof(float), new LVSettingCategory[] { new LVSettingCategory("PAM") }, null, new IValidater[] { new LVTypeValidater(typeof(float)), new LVDomainValidater(0.0f, 10.0f) }, "RaltaLia.IncFloatTypeConverter, RaltaLia"));
            // Receiver cutoff defaults to 3400 within 300 through 8000, the same bounds as the
            // receiver document's frequency form.
            mSettings.Add(new LVSetting(3400, (int)PamSettings.Setting.ReceiverFilterFreq, "LKEY2_52", "LKEY2_5", "LKEY2_53", typeof(int), new LVSettingCategory[] { new LVSettingCategory("PAM") }, null, new IValidater[] { new LVTypeValidater(typeof(int)), new LVDomainValidater(300, 8000) }, "RaltaLia.Inc100IntTypeConverter, RaltaLia"));
            mSettings.Add(new LVComboBoxSetting(PamSettings.Order6._6th, (int)PamSettings.Setting.ReceiverFilerOrder, "LKEY2_54", "LKEY2_5", "LKEY2_55", typeof(PamSettings.Order6), new LVSettingCategory[] { new LVSettingCategory("PAM") }, null, null));
            // These two settings use shorter constructors that pass no "PAM" category.
            mSettings.Add(new LVSetting(ShownConnections.Hide, (int)PamSettings.Setting.ShownConnections, typeof(ShownConnections), null));      
            mSettings.Add(new LVSetting(new CyriNiaFaults(),(int)PamSettings.Setting.Faults,typeof(CyriNiaFaults)));
        }

        /// <summary>
        /// Called when a setting of this module has changed.
        /// </summary>
        /// <param name="sender">The signal that raised the event.</param>
        /// <param name="args">The arguments passed with the event.</param>
        protected override void OnSettingsChanged(object sender, EventArgs args)
        {
            // Writes the setting.
            Write((LVSetting)sender);
        }

        #region Public properties   

        # region Settings

        /// <summary>
        /// The indexer that returns the setting corresponding to the given setting type.
        /// </summary>
        public LVSetting this[PamSettings.Setting s]
        {
            get
            {
                // Casts the enum to the int id, so this[Setting.ReceiverGain] is base[7].
                return base[(int)s];
            }
        }

        #endregion

        /// <summary>
        /// Writes all the settings.
        /// </summary>
        public override void Write()
        {
            // Only these four are pushed. The other six settings (four writable, plus
            // ShownConnections, which has no write case) reach the controller only when changed
            // one by one through OnSettingsChanged.
            Write(this[PamSettings.Setting.Faults]);
            Write(this[PamSettings.Setting.GeneratorGain]);
            Write(this[PamSettings.Setting.Mode]);
            Write(this[PamSettings.Setting.ReceiverGain]);
        }

        /// <summary>
        /// Writes the given setting.
        /// </summary>
        /// <param name="setting">The concerned setting.</param>
        public override void Write(LVSetting setting)
        {

            // The controller is looked up again from the current module's factory on every call,
            // and the result replaces mRtmIo.
            mRtmIo = (IIo)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(IRtmController));
            try
            {
                switch ((PamSettings.Setting)setting.Id)
                {
                    case PamSettings.Setting.GeneratorGain:

                        float setFloatGain = (float)setting.Value;
                        unsafe
                        {
                            // Copies the float's IEEE 754 bits into a uint without converting, so
                            // a gain of 1.0f is sent as 0x3F800000.
                            uint inc = *(uint*)&setFloatGain;
                            mRtmIo.Write(PamParameter.EmitterGain, inc);
                        }
                        break;
                    case PamSettings.Setting.GeneratorPrefiltering:
                        mRtmIo.Write(PamParameter.EmitterAAFilter, (uint)(int)setting.Value);
                        break;
                    case PamSettings.Setting.GeneratorFilterFreq:
                        
                        // The int frequency is first converted to float, so 1200 is sent as the
                        // bit pattern of 1200.0f, not as the integer 1200.
                        float setIntFreq = (int)setting.Value;
                        unsafe
                        {
                            uint inc = *(uint*)&setIntFreq;
                            mRtmIo.Write(PamParameter.EmitterFcuttoff, inc);
                        }
                        break;
                    case PamSettings.Setting.GeneratorFilerOrder:
                        // The enum is unboxed as int, then cast to uint; Order4._4th sends 4.
                        mRtmIo.Write(PamParameter.EmitterFOrder, (uint)(int)setting.Value);
                        break;
                    case PamSettings.Setting.ReceiverGain:
                        
                        float setFloatGainReceiver = (float)setting.Value;
                        unsafe
                        {
                            // The same bit copy as the generator gain, so the receiver expects a
                            // float bit pattern too.
                            uint inc = *(uint*)&setFloatGainReceiver;
                            mRtmIo.Write(PamParameter.ReceiverGain, inc);
                        }

                        break;
                    case PamSettings.Setting.ReceiverFilterFreq:
                     
                        // Like the generator cutoff, the integer setting is sent as float bits;
                        // 3400 becomes the bits of 3400.0f.
                        float setIntFreqReceiver = (int)setting.Value;
                        unsafe
                        {
                            uint inc = *(uint*)&setIntFreqReceiver;
                            mRtmIo.Write(PamParameter.ReceiverFcuttoff, inc);
                        }
                        break;
                    case PamSettings.Setting.ReceiverFilerOrder:
                        mRtmIo.Write(PamParameter.ReceiverFOrder, (uint)(int)setting.Value);
                        break;
                    case PamSettings.Setting.Mode:
                        mRtmIo.Write(PamParameter.PamMode, (uint)(int)setting.Value);
                        break;
                    case PamSettings.Setting.Faults:
                        // Sends the Faults member of the stored CyriNiaFaults object, not the
                        // object itself.
                        mRtmIo.Write(PamParameter.Faults, (uint)((CyriNiaFaults)setting.Value).Faults);
                        break;
                    default:
                        // Settings with no controller parameter only leave a trace message.
                        Trace.WriteLine("Paramètre ne s'écrivant pas sur le Rtm.");
                        break;
                }
            }
            catch (Exception ex)
            {
                // Errors from the casts or the controller write are traced and swallowed, so
                // callers of Write never see a failure.
                Trace.WriteLine(ex.Message);
            }
        }
        #endregion
	}
}
