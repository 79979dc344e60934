using System;
using System.Windows.Forms;
using RaltaLia.CyriNia.BelraDor.Resources.Translation;
using RaltaLia.Acq;
using RaltaLia.AcqInterfaces;
using WeifenLuo.WinFormsUI.Docking;
using RaltaLia.Acq.Rtm;

namespace RaltaLia.CyriNia.BelraDor
{
	/// <summary>
	/// Summary description for DeltaCvsdFunctionality.
	/// </summary>
	public class DeltaCvsdFunctionality : MelvoToFunctionality
	{
		#region Constructor
		/// <summary>
		/// Create a new functionality class for a Delta-CVSD module. The module contains Delta-CVSD modulator
		/// and Delta-CVSD demodulator.
		/// </summary>
		/// <param name="acqFactory">Reference to the acquisition factory. Can be initialized by a UserControl's parent form as
		/// this exposes a method GetAcqFactory().</param>
		public DeltaCvsdFunctionality(IFactory acqFactory)
			: base(acqFactory)
		{
		}

        public DeltaCvsdFunctionality(IFactory acqFactory, bool bStandAlone)
			: base(acqFactory, bStandAlone)
        {
        }

        /// <summary>
        /// Controller types other than LV9431_10 and LV9431_20 leave all four paths unchanged.
        /// </summary>
        protected override void AssignFilesPath(ControllerType ct)
        {
            if (ct == ControllerType.LV9431_10)
            {
                msBitPath = @"..\9431-10 Files\CyriNia.bit";
                msOutPath = @"..\9431-10 Files\CyriNiaDeltaCvsd.out";
                msDllPath = @"..\9431-10 Files\CyriNia.dll";
                msFirmwarePath = @"..\9431-10 Files\firmware9431.cce";
            }
            else
                if (ct == ControllerType.LV9431_20)
            {
                msBitPath = @"..\9431-20 Files\rtm_8085.bit";
                msOutPath = @"..\9431-20 Files\DELTA_CVSD.out";
                msDllPath = @"..\9431-20 Files\ServerRTM-8085-1"; // no extension!
                msFirmwarePath = @"..\9431-20 Files\LVRTMServer-arm"; // no extension!
            }
        }
		#endregion

		public override void InitGeneratorSettings()
		{
			// This cast throws if the app is not an LVModularApp or its current module is not a
			// CyriNiaModule.
			GeneratorSettings gs = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings;

			gs[GeneratorSettings.Setting.A_DutyCycle].Value = 50;
			gs[GeneratorSettings.Setting.A_Frequency].Value = (int)1000;
			gs[GeneratorSettings.Setting.A_Function].Value = GeneratorSettings.Function.Sinus;
			gs[GeneratorSettings.Setting.A_OutputLevel].Value = (float)(1);
			gs[GeneratorSettings.Setting.B_DutyCycle].Value = 50;
			gs[GeneratorSettings.Setting.B_Frequency].Value = 10000;
			gs[GeneratorSettings.Setting.B_Function].Value = GeneratorSettings.Function.Square;
			gs[GeneratorSettings.Setting.B_OutputLevel].Value = (float)1;
			gs[GeneratorSettings.Setting.Clock_Frequency].Value = (float)(40000);
		} 

		/// <summary>
		/// The current module must be a DeltaCvsdModule, or this cast throws.
		/// </summary>
		protected override void WriteSettings()
		{
			((DeltaCvsdModule)MelvoTo.GetApp().CurrentModule).Settings.Write();
		}

		protected override void InitializePIP() //Copy the variables from Controller to PIP
		{
			uint[] zt;
			// On the loopback address the controller memory is not read, and the parameter data is
			// built from eight zero words instead.
			if (msIp == "127.0.0.1")
			{
				zt = new uint[8];
			}
			else
			{
                zt = Controller.ReadMemory(BelraDorPIP.mStartAddress, 8);
			}

			// ReadMemory must return at least eight words, or the indexing here throws. Each word
			// is widened from uint to ulong.
			ulong[] pip = new ulong[8] { zt[0], zt[1], zt[2], zt[3], zt[4], zt[5], zt[6], zt[7] };

            // Only the LV9431_10 controller gets BelraDorPIP. Every other controller type gets
            // BelraDorPIP_20.
            if (Controller.GetControllerType() == ControllerType.LV9431_10)
                mInfoProvider = new BelraDorPIP(pip);
            else
                mInfoProvider = new BelraDorPIP_20(pip);
            ((IIo)mController).SetParameterInfoProvider(mInfoProvider);
		}

		public override String GetFunctionalityModuleName()
		{
			return Strings.RaltaLia_CyriNia_BelraDor_DeltaCvsdModule;
		}
	}
}
