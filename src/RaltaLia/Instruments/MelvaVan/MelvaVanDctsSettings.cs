/*
 * Sends instrument settings to the Rtm and reads its maximum span back, all through the generator
 * controller obtained from the current module's acquisition factory. Write() first picks a span
 * step from GetSpanMax(), then writes the span ahead of the other settings. Write(setting) turns
 * each value into a uint before sending it, using the raw bit pattern of a float for span,
 * averaging, reference level and centre frequency. A span write reads back an error flag and can
 * restore the previous span. Read() copies the maximum span into the module's settings, and remote
 * failures are traced rather than thrown.
 */
using System;
using System.Windows.Forms;
using RaltaLia.Acq.Rtm;
using RaltaLia.CyriNia;

namespace RaltaLia.Instruments.MelvaVan
{
    /// <summary>
    /// MelvaVanDctsSettings : Global class for settings. Inherits of MelvaVanSettings.
    /// </summary>
    public class MelvaVanDctsSettings : MelvaVanSettings
    {
        /// <summary>
        /// Set only while lastSpan is being restored; if that assignment leads back into Write, the
        /// span error check is skipped and the flag is cleared by the else-if branch.
        /// </summary>
        protected bool spanError = false;
        /// <summary>
        /// Span kept after the last span write and put back when the Rtm flags a span error; it
        /// starts at 10 kHz.
        /// </summary>
        protected MelvaVanSettings.FrequencySpan lastSpan = MelvaVanSettings.FrequencySpan._10_kHz;


        #region constructors
        /// <summary>
        /// MelvaVanDctsSettings : Default constructor 1
        /// </summary>
        public MelvaVanDctsSettings()
            : base()
        {
        }
        #endregion


        #region public methods

        /// <summary>
        /// Write : physical acquisition method
        /// </summary>
        public override void Write()
        {

            // Thresholds are tested from largest to smallest, so the first match wins: a maximum
            // of 150000 fails 200000 and matches 100000, giving _10_kHz. An unreadable maximum
            // comes back as 200000 and gives _20_kHz.
            if (200000 <= this.GetSpanMax())
            {
                this[MelvaVanSettings.Setting.FREQUENCY_SPAN].Value = MelvaVanSettings.FrequencySpan._20_kHz;
            }
            else if (100000 <= this.GetSpanMax())
            {
                this[MelvaVanSettings.Setting.FREQUENCY_SPAN].Value = MelvaVanSettings.FrequencySpan._10_kHz;
            }
            else if (50000 <= this.GetSpanMax())
            {
                this[MelvaVanSettings.Setting.FREQUENCY_SPAN].Value = MelvaVanSettings.FrequencySpan._5_kHz;
            }
            else
            {
                this[MelvaVanSettings.Setting.FREQUENCY_SPAN].Value = MelvaVanSettings.FrequencySpan._2_kHz;
            }

            //On modifie d'abord le span, parce que lors du changement des autres paramètres(fréquence centrale par exemple), l'orchestrateur va valider la contrainte et revenir à span à 200k max.
            Write(this[MelvaVanSettings.Setting.FREQUENCY_SPAN]);
            Write(this[MelvaVanSettings.Setting.REFERENCE_LEVEL]);
            Write(this[MelvaVanSettings.Setting.RESOLUTION_BANDWIDTH]);
            Write(this[MelvaVanSettings.Setting.CENTER_FREQUENCY]);
            Write(this[MelvaVanSettings.Setting.VIEW_MODE]);
            Write(this[MelvaVanSettings.Setting.AVG]);
            Write(this[MelvaVanSettings.Setting.SPECTRUM_ACTIVE]);
        }

        /// <summary>
        /// Write : write one parameter on Acq
        /// </summary>
        /// <param name="setting">parameter to send to acq</param>
        public override unsafe void Write(LVSetting setting)
        {
            MelvaVanSettings generaSetting = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;
            MelvaVanModule p=MelvaVan.GetApp().Module;

            // In an unchecked context a negative int cast to uint wraps around instead of
            // throwing.
            unchecked
            {
                // Any failure, whether a bad cast of setting.Value or a failed remote call, is
                // traced at the catch and the method returns normally.
                try
                {
                    switch ((Setting)setting.Id)
                    {
                        case Setting.SPECTRUM_ACTIVE:
                            // Any nonzero value turns the spectrum on.
                            if ((int)setting.Value != 0)
                            {
                                ((IGeneratorController)p.AcqFactory.GetInstanceOf(typeof(IRtmController))).WriteGenerator(GeneralParameter.SpectrumActive, 1u);
                            }
                            else
                            {
                                ((IGeneratorController)p.AcqFactory.GetInstanceOf(typeof(IRtmController))).WriteGenerator(GeneralParameter.SpectrumActive, 0u);
                            }
                            break;

                        case Setting.FREQUENCY_SPAN:
                            // The span's underlying number is multiplied by 10 and its float bits
                            // are sent as a uint, so a value of 2000 goes out as the bit pattern
                            // of 20000.0f.
                            float convers2 = (float)((int)setting.Value * 10d);
                            uint conversion2 = *(uint*)&convers2;

                            ((IGeneratorController)p.AcqFactory.GetInstanceOf(typeof(IRtmController))).WriteGenerator(GeneralParameter.FrequencySpan, conversion2);

                            ((IGeneratorController)p.AcqFactory.GetInstanceOf(typeof(IRtmController))).WriteGenerator(GeneralParameter.SpectrumActive, 1u);

                            // The error flag is read only after this pause, so every span write
                            // blocks the calling thread for half a second.
                            System.Threading.Thread.Sleep(500);

                            //si on a essayé de regler un span trop grand, on récupère un flag disant que l'on a eu une erreur, on rétablit le span précédent et on averti l'utilisateur
                            if ((uint)((IGeneratorController)p.AcqFactory.GetInstanceOf(typeof(IRtmController))).ReadGenerator(GeneralParameter.NarrowBand1sSpanError) == 1 && !spanError)
                            {
                                // The dialog appears only when CONTROL_VALIDATION is true; the
                                // span is restored either way.
                                if ((bool)this[MelvaVanSettings.Setting.CONTROL_VALIDATION].Value)
                                {
                                    MelvaVanValidationForm validationMsg = new MelvaVanValidationForm(MelvaVanValidationForm.MsgType.Span);
                                    validationMsg.ShowDialog();
                                }

                                this.spanError = true;
                                this[MelvaVanSettings.Setting.FREQUENCY_SPAN].Value = lastSpan;
                                this.spanError = false;
                            }
                            else if (spanError)
                            {
                                this.spanError = false;
                            }

                            // Read back from the setting, so after a restore this holds the
                            // restored span and not the rejected one.
                            this.lastSpan = (MelvaVanSettings.FrequencySpan)this[MelvaVanSettings.Setting.FREQUENCY_SPAN].Value;

                            break;

                        case Setting.RESOLUTION_BANDWIDTH:
                            ((IGeneratorController)p.AcqFactory.GetInstanceOf(typeof(IRtmController))).WriteGenerator(GeneralParameter.ResolutionBandwidth, (uint)(int)setting.Value);
                            break;

                        case Setting.AVG:
                            // Averaging is divided by 10 before its bits are taken, so 25 is sent
                            // as 2.5f.
                            float convers1 = (int)setting.Value / 10F;
                            uint conversion1 = *(uint*)&convers1;

                            ((IGeneratorController)p.AcqFactory.GetInstanceOf(typeof(IRtmController))).WriteGenerator(GeneralParameter.AutoScaleAdjustFactor, conversion1);
                            break;

                        case Setting.REFERENCE_LEVEL:
                            // The int reference level is turned into a float value first, so -20
                            // is sent as the bits of -20.0f.
                            float convers3 = (int)setting.Value;
                            uint conversion3 = *(uint*)&convers3;

                            ((IGeneratorController)p.AcqFactory.GetInstanceOf(typeof(IRtmController))).WriteGenerator(GeneralParameter.ReferenceLevel, conversion3);
                            break;

                        case Setting.CENTER_FREQUENCY:
                            // Unboxing needs a boxed float exactly; any other boxed type throws
                            // InvalidCastException, which the catch traces.
                            float convers4 = (float)setting.Value;
                            uint conversion4 = *(uint*)&convers4;

                            ((IGeneratorController)p.AcqFactory.GetInstanceOf(typeof(IRtmController))).WriteGenerator(GeneralParameter.CenterFrequency, conversion4);
                            break;

                        case Setting.VIEW_MODE:
                            ((IGeneratorController)p.AcqFactory.GetInstanceOf(typeof(IRtmController))).WriteGenerator(GeneralParameter.SpectrumViewMode, (uint)(int)setting.Value);
                            break;

                        case Setting.CONTROL_VALIDATION:
                            ((IGeneratorController)p.AcqFactory.GetInstanceOf(typeof(IRtmController))).WriteGenerator(GeneralParameter.HardwareControlValidation, (bool)setting.Value ? 1u : 0u);
                            break;

                        default:
                            // Settings with no matching Rtm parameter are only traced.
                            System.Diagnostics.Trace.WriteLine("Paramètre ne s'écrivant pas sur le Rtm.");
                            break;
                    }

                    

                }
                catch (Exception error)
                {
                    System.Diagnostics.Trace.WriteLine(error.Message);
                } 
            }

        }
        #endregion

        /// <summary>
        /// GetSpanMax : Retrieve max spans from rtcor
        /// </summary>
        /// <returns>Maxspan value</returns>
        public override unsafe float GetSpanMax()
        {
            // A device that cannot be reached reads as zero, like one that is not ready yet.
            uint tmp = 0;
            try
            {
                // The Rtm returns the maximum span as the raw bits of a float inside a uint.
                tmp = (uint)((IGeneratorController)MelvaVan.GetApp().Module.AcqFactory.GetInstanceOf(typeof(IRtmController))).ReadGenerator(GeneralParameter.FrequencySpanMax);
            }
            catch (Exception error)
            {
                System.Diagnostics.Trace.WriteLine(error.Message);
            }
            // Reinterprets the bits as a float; zero, either read from the Rtm or left after a
            // failed call, is replaced by 200000.
            float tmpBis = *(float*)&tmp;
            if (tmpBis == 0)
            {
                tmpBis = 200000;
            }
            return tmpBis;
        }

        /// <summary>
        /// Read : data acquisition from Rtm
        /// </summary>
        public override unsafe void Read()
        {
            MelvaVanModule p = MelvaVan.GetApp().Module;
            MelvaVanSettings generaSetting = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;

            uint tmp = 0;
            try
            {
                // Same read as GetSpanMax, with the same zero-to-200000 default below.
                tmp = (uint)((IGeneratorController)p.AcqFactory.GetInstanceOf(typeof(IRtmController))).ReadGenerator(GeneralParameter.FrequencySpanMax);
            }
            catch (Exception error)
            {
                System.Diagnostics.Trace.WriteLine(error.Message);
            }
            float tmpBis = *(float*)&tmp;
            if (tmpBis == 0)
            {
                tmpBis = 200000;
            }

            // Written to the module's Settings object rather than to this instance, and used both
            // as the hard limit and as the span's upper bound.
            generaSetting[MelvaVanSettings.Setting.MAX_HARD_LIMIT].Value = tmpBis;
            generaSetting[MelvaVanSettings.Setting.FREQUENCY_SPAN].Up = tmpBis;
        }
    }
}
