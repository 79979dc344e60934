/*
 * Pushes scope settings to the generator controller reached through the module's acquisition
 * factory. The parameterless Write only forwards the Delay setting to the one-setting Write. That
 * overload picks a delay value from the run mode, then, depending on the setting's id, either
 * writes that value as float bits, sets or clears one bit of the coupling register by
 * read-modify-write, or selects the time base. Errors are traced, not thrown.
 */
namespace RaltaLia.Instruments.LVScope
{
    /// <summary>
    /// Represents the Scope settings.
    /// </summary>
    public class LVScopeDctsSettings : LVScopeSettings
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LVScopeDctsSettings"/> class.
        /// </summary>
        public LVScopeDctsSettings()
        {
        }



        /// <summary>
        /// Writes all the settings to the instrument.
        /// </summary>
        public override void Write()
        {
            // Force the writing of the Delay.
            Write(base[(int)LVScopeSettings.Setting.Delay]);
        }



        public override void Write(RaltaLia.LVSetting setting)
        {
            RaltaLia.LVModule module = LVScope.GetApp().Module;

            // With no module yet, nothing is written; the call only traces a message and returns.
            if (module == null)
            {
                System.Diagnostics.Trace.WriteLine("Module non créé!");
                return;
            }

            // These three values come from the module's Settings, not from base[...], and are read
            // for every setting, even ones that do not use them.
            int runMode = (int)module.Settings[(int)LVScopeSettings.Setting.RunMode].Value;
            int delayMode = (int)module.Settings[(int)LVScopeSettings.Setting.DelayMode].Value;
            int delayStartEnd = (int)module.Settings[(int)LVScopeSettings.Setting.DelayStartEnd].Value;

            uint reg;
            int value;

            // Run mode 0 picks delayMode and any other run mode picks delayStartEnd; the chosen
            // value feeds both the float write and TimeValue under Delay.
            if (runMode == 0)
            {
                value = delayMode;
            }
            else
            {
                value = delayStartEnd;
            }
            try
            {
                // The controller is fetched inside the try, so a failing lookup or cast is caught
                // and traced like any write error.
                RaltaLia.CyriNia.IGeneratorController Rtm = (RaltaLia.CyriNia.IGeneratorController)
                     module.AcqFactory.GetInstanceOf(typeof(RaltaLia.Acq.Rtm.IRtmController));

                switch ((LVScopeSettings.Setting)setting.Id)
                {
                    case LVScopeSettings.Setting.RunMode:
                    case LVScopeSettings.Setting.DelayMode:
                    case LVScopeSettings.Setting.DelayStartEnd:
                        // The value is divided by 1e9 and its IEEE 754 float bits are sent as a
                        // uint; for example 2500 becomes 2.5e-6f, whose bit pattern is written,
                        // not a rounded integer.
                        float conv = (float)value / 1e9f;
                        uint val = System.BitConverter.ToUInt32(System.BitConverter.GetBytes(conv), 0);
                        {
                            Rtm.WriteGenerator(CyriNia.GeneralParameter.InputSlopeControl, val);
                        }
                        break;
                    case LVScopeSettings.Setting.MainCouplingMode:
                        // Main coupling owns bit 0x1: set for AC, cleared otherwise; the other
                        // bits read back are kept.
                        reg = (uint)Rtm.ReadGenerator(CyriNia.GeneralParameter.ScopeCouplingReg);
                        if (((AcDcEnum)setting.Value) == AcDcEnum.AC)
                        {
                            reg |= 0x1;
                        }
                        else
                        {
                            reg &= ~0x1U;
                        }
                        Rtm.WriteGenerator(CyriNia.GeneralParameter.ScopeCouplingReg, reg);
                        break;
                    case LVScopeSettings.Setting.AlternatingCouplingMode:
                        // Alternating coupling owns bit 0x2 of the same register.
                        reg = (uint)Rtm.ReadGenerator(CyriNia.GeneralParameter.ScopeCouplingReg);
                        if (((AcDcEnum)setting.Value) == AcDcEnum.AC)
                        {
                            reg |= 0x2;
                        }
                        else
                        {
                            reg &= ~0x2U;
                        }
                        Rtm.WriteGenerator(CyriNia.GeneralParameter.ScopeCouplingReg, reg);
                        break;
                    case LVScopeSettings.Setting.ExtCouplingMode:
                        // External coupling owns bit 0x4 of the same register.
                        reg = (uint)Rtm.ReadGenerator(CyriNia.GeneralParameter.ScopeCouplingReg);
                        if (((AcDcEnum)setting.Value) == AcDcEnum.AC)
                        {
                            reg |= 0x4;
                        }
                        else
                        {
                            reg &= ~0x4U;
                        }
                        Rtm.WriteGenerator(CyriNia.GeneralParameter.ScopeCouplingReg, reg);
                        break;
                    case LVScopeSettings.Setting.Delay:
                        // A nonzero Delay selects time base 1 and stores the chosen value, in
                        // seconds, as TimeValue; zero selects 0 and leaves TimeValue as it was.
                        if ((int)setting.Value != 0)
                        {
                            reg = 1;
                            base[(int)LVScopeSettings.Setting.TimeValue].Value = (float)value / 1e9f;
                        }
                        else
                        {
                            reg = 0;
                        }
                        Rtm.WriteGenerator(CyriNia.GeneralParameter.ScopeTimeBaseSelector, reg);
                        break;
                    default:
                        System.Diagnostics.Trace.WriteLine("Paramètre ne s'écrivant pas sur le Rtm.");
                        break;
                }
            }
            catch (System.Exception e)
            {
                // Only the message is traced and nothing is rethrown, so the caller gets no sign
                // that the write failed.
                System.Diagnostics.Trace.WriteLine(e.Message);
            }
        }
    }
}
