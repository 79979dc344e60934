using System;

using RaltaLia.CyriNia.TelreRa.Resources.Translation;
using RaltaLia.AcqInterfaces;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;

namespace RaltaLia.CyriNia.TelreRa
{
    public class BpskFunctionality
    : MelvoToFunctionality
    {
        #region Constructors

        ///<summary>
        /// Constructs a new instance of the BpskFunctionality class to 
        /// operate with an Opal RT hardware.
        ///</summary>
        ///<param name="acqFactory">IFactory : Acquisition device factory</param>
        public BpskFunctionality(IFactory acqFactory)
            : base(acqFactory) { }

        ///<summary>
        /// Constructs a new instance of the BpskFunctionality class to 
        /// operate with an Opal RT hardware.
        ///</summary>
        ///<param name="acqFactory">IFactory : Acquisition device factory</param>
        ///<param name="bStandAlone">bool : true if the application launched as a 
        /// stand alone application.</param>
        public BpskFunctionality(IFactory acqFactory, bool bStandAlone)
            : base(acqFactory, bStandAlone) { }

        #endregion // Constructors

        protected override void AssignFilesPath(ControllerType ct)
        {
            // The paths are relative to the working directory. For a controller type other than
            // LV9431_10 or LV9431_20, the paths keep their previous values.
            if (ct == ControllerType.LV9431_10)
            {
                msBitPath = "..\\9431-10 Files\\CyriNia.bit";
                msOutPath = "..\\9431-10 Files\\CyriNiaBpsk.out";
                msDllPath = "..\\9431-10 Files\\CyriNia.dll";
                msFirmwarePath = "..\\9431-10 Files\\firmware9431.cce";
            }
            else if (ct == ControllerType.LV9431_20)
            {
                msBitPath = "..\\9431-20 Files\\rtm_8085.bit";
                msOutPath = "..\\9431-20 Files\\bpsk.out";
                msDllPath = "..\\9431-20 Files\\ServerRTM-8085-1";
                msFirmwarePath = "..\\9431-20 Files\\LVRTMServer-arm";
            }
        }

        /// <summary>
        /// Overwrites the current module's generator settings. The casts throw InvalidCastException
        /// if the current module is not an CyriNiaModule.
        /// </summary>
        public override void InitGeneratorSettings()
        {
            CyriNiaModule _Module = (CyriNiaModule)MelvoTo.GetApp().CurrentModule;
            _Module.GeneratorSettings.NoiseImplemented = true;

            _Module.GeneratorSettings[
                GeneratorSettings.Setting.PRBS_Frequency].Value = 900.0F;

            _Module.GeneratorSettings[
                GeneratorSettings.Setting.PRBS_n].Value = (Int32)6;

            _Module.GeneratorSettings[
                GeneratorSettings.Setting.PRBS_Delay].Value = 1.0F;

            _Module.GeneratorSettings[
                GeneratorSettings.Setting.PRBS_Mode].Value
                    = GeneratorSettings.BinarySequenceMode.User_Entry;

            _Module.GeneratorSettings[
                GeneratorSettings.Setting.PRBS_Sequence].Value = "01";

            _Module.GeneratorSettings[
                GeneratorSettings.Setting.Noise_Level].Value = 0;

        }

        /// <summary>
        /// Throws InvalidCastException if the current module is not a BpskModule.
        /// </summary>
        protected override void WriteSettings()
        {
            ((LVModule)(BpskModule)MelvoTo.GetApp().CurrentModule).Settings.Write();
        }

        protected override void InitializePIP()
        {
            uint[] uiReadings;
            // On the loopback address the controller memory is not read and all eight readings are
            // zero.
            if (msIp != "127.0.0.1")
                uiReadings = Controller.ReadMemory(TelreRaPIP.mStartAddress, 8);
            else
                uiReadings = new uint[8];

            // Widens the eight 32-bit words to ulong. This assumes ReadMemory returns at least
            // eight words; a shorter array throws IndexOutOfRangeException.
            ulong[] ulReadings = new ulong[]
            {
                uiReadings[0], uiReadings[1], uiReadings[2], uiReadings[3],
                uiReadings[4], uiReadings[5], uiReadings[6], uiReadings[7]
            };

            // Only LV9431_10 gets TelreRaPIP; every other controller type gets TelreRaPIP_20.
            if (Controller.GetControllerType() == ControllerType.LV9431_10)
                mInfoProvider = new TelreRaPIP(ulReadings);
            else
                mInfoProvider = new TelreRaPIP_20(ulReadings);

            ((IIo)mController).SetParameterInfoProvider(mInfoProvider);
        }

        public override string GetFunctionalityModuleName()
        {
            return Strings.RaltaLia_CyriNia_TelreRa_BpskModule;
        }
    }
}
