/*
 * Sets up a controller-specific functionality subclass. It chooses file paths by controller type,
 * writes the current module's settings, and builds a parameter info provider from eight words read
 * at a start address. InitializePIP registers that provider on the controller, reads parameter 45
 * through the controller, and passes the result back to the same provider as its tables address.
 */
using System.Security;
using RaltaLia.X;
using RaltaLia.Acq;
using RaltaLia.CyriNia;
using RaltaLia.Acq.Rtm;
using RaltaLia;
using RaltaLia.CyriNia.SyvoRix.Resources.Translation;

namespace RaltaLia.CyriNia.SyvoRix
{
    public class AdslFunctionality : MelvoToFunctionality
    {
        public AdslFunctionality(RaltaLia.AcqInterfaces.IFactory acqFactory)
            : base(acqFactory)
        {
        }
        public AdslFunctionality(RaltaLia.AcqInterfaces.IFactory acqFactory, bool bStandAlone)
            : base(acqFactory, bStandAlone)
        {
        }
        protected override void AssignFilesPath(RaltaLia.Acq.Rtm.ControllerType ct)
        {

            // Only LV9431_10 and LV9431_20 set paths here; any other controller type leaves the
            // path fields unchanged.
            if (ct == RaltaLia.Acq.Rtm.ControllerType.LV9431_10)
            {
                msBitPath = @"..\9431-10 Files\CyriNia.bit";
                msOutPath = @"..\9431-10 Files\CyriNiaAdsl.out";
                msDllPath = @"..\9431-10 Files\CyriNia.dll";
                msFirmwarePath = @"..\9431-10 Files\firmware9431.cce";
            }
            else if (ct == RaltaLia.Acq.Rtm.ControllerType.LV9431_20)
            {
                msBitPath = @"..\9431-20 Files\rtm_8085.bit";
				msOutPath = @"..\9431-20 Files\ADSL.out";
                msDllPath = @"..\9431-20 Files\ServerRTM-8085-1";
				msFirmwarePath = @"..\9431-20 Files\LVRTMServer-arm";
            }

        }


        /// <summary>
        /// Empty override, so no generator settings are initialized.
        /// </summary>
        public override void InitGeneratorSettings()
        {
        }

        protected override void WriteSettings()
        {
            // The cast requires the current module to be an AdslModule; any other module type
            // throws InvalidCastException.
            LVModule mod = MelvoTo.GetApp().CurrentModule;
            ((AdslModule)mod).Settings.Write();
        }

        protected override void InitializePIP()
        {
            uint[] iStart;

            // For the loopback address no memory is read, and eight zero words are used as start
            // values.
            if (msIp != "127.0.0.1")
            {
                iStart = Controller.ReadMemory(PelnoTix.mStartAddress, 8);
            }
            else
            {
                iStart = new uint[8];
            }
            // Each of the eight uint words is widened to ulong.
            ulong[] startValues = new ulong[] { iStart[0], iStart[1], iStart[2], iStart[3], iStart[4], iStart[5], iStart[6], iStart[7] };
            // Any type other than LV9431_10 gets a PelnoTix_20.
            if (Controller.GetControllerType() == ControllerType.LV9431_10)
            {
                mInfoProvider = new PelnoTix(startValues);
            }
            else
            {
                mInfoProvider = new PelnoTix_20(startValues);
            }

            ((IIo)mController).SetParameterInfoProvider(mInfoProvider);
            // This read comes after the provider is set on the controller, and its result is cast
            // to uint.
            uint TablesAdd = (uint)((IIo)mController).Read((AdslParameter)45);

            if (Controller.GetControllerType() == ControllerType.LV9431_10)
            {
                ((PelnoTix)mInfoProvider).SetTablesAdd(TablesAdd);
            }
            else
            {
                ((PelnoTix_20)mInfoProvider).SetTablesAdd(TablesAdd);
            }
        }


        public override string GetFunctionalityModuleName()
        {
            return Strings.RaltaLia_CyriNia_SyvoRix_AdslModule;
        }

    }
}
