/*
 * Specializes the base functionality for the QPSK module. It picks controller-specific bit, out,
 * dll and firmware paths, seeds the current module's generator with fixed defaults, and writes the
 * module's settings. It also builds a parameter info provider from eight words of controller
 * memory and hands it to the controller. Which provider class is used depends on the controller
 * type.
 */
using RaltaLia.CyriNia.ValroVik.Resources.Translation;

namespace RaltaLia.CyriNia.ValroVik
{
	public class QpskFunctionality : CyriNia.MelvoToFunctionality
	{
		public QpskFunctionality(AcqInterfaces.IFactory acqFactory)
			: base(acqFactory)
		{
		}

		public QpskFunctionality(AcqInterfaces.IFactory acqFactory, bool bStandAlone)
			: base(acqFactory, bStandAlone)
		{
		}

		/// <summary>
		/// Controller types other than the two handled here leave the four path fields unchanged.
		/// </summary>
		protected override void AssignFilesPath(Acq.Rtm.ControllerType ct)
		{
			if (ct == Acq.Rtm.ControllerType.LV9431_10)
			{
				msBitPath = "..\\9431-10 Files\\CyriNia.bit";
				msOutPath = "..\\9431-10 Files\\CyriNiaQpsk.out";
				msDllPath = "..\\9431-10 Files\\CyriNia.dll";
				msFirmwarePath = "..\\9431-10 Files\\firmware9431.cce";
			}
			else if (ct == Acq.Rtm.ControllerType.LV9431_20)
			{
				msBitPath = "..\\9431-20 Files\\rtm_8085.bit";
				msOutPath = "..\\9431-20 Files\\QPSK_V2.out";
				msDllPath = "..\\9431-20 Files\\ServerRTM-8085-1";
				msFirmwarePath = "..\\9431-20 Files\\LVRTMServer-arm";
			}
		}

		public override void InitGeneratorSettings()
		{
			// The cast throws if the current module is not an CyriNiaModule.
			CyriNia.CyriNiaModule qpskModule = (CyriNia.CyriNiaModule)CyriNia.MelvoTo.GetApp().CurrentModule;

			qpskModule.GeneratorSettings.NoiseImplemented = true;

			qpskModule.GeneratorSettings[CyriNia.GeneratorSettings.Setting.PRBS_Frequency].Value = 2000f;
			qpskModule.GeneratorSettings[CyriNia.GeneratorSettings.Setting.PRBS_n].Value = 5;
			qpskModule.GeneratorSettings[CyriNia.GeneratorSettings.Setting.Noise_Level].Value = 0f;
			// User_Entry mode pairs with the PRBS_Sequence set next, here "01".
			qpskModule.GeneratorSettings[CyriNia.GeneratorSettings.Setting.PRBS_Mode].Value = CyriNia.GeneratorSettings.BinarySequenceMode.User_Entry;
			qpskModule.GeneratorSettings[CyriNia.GeneratorSettings.Setting.PRBS_Sequence].Value = "01";
			qpskModule.GeneratorSettings[CyriNia.GeneratorSettings.Setting.PRBS_Delay].Value = 0;
		}

		/// <summary>
		/// The casts throw if the current module is not a QpskModule; the module is then viewed as
		/// an LVModule to reach Settings.Write.
		/// </summary>
		protected override void WriteSettings()
		{
			((RaltaLia.LVModule)(QpskModule)CyriNia.MelvoTo.GetApp().CurrentModule).Settings.Write();
		}

		protected override void InitializePIP()
		{
			uint[] parameters;

			// On the loopback address, controller memory is not read and the provider is built
			// from eight zero words.
			if (msIp != "127.0.0.1")
			{
				parameters = Controller.ReadMemory(ValroVikPIP.mStartAddress, 8);
			}
			else
			{
				parameters = new uint[8];
			}

			if (Controller.GetControllerType() == Acq.Rtm.ControllerType.LV9431_10)
			{
				// Each uint word is widened to ulong. Both provider types get the eight words read
				// from ValroVikPIP.mStartAddress.
				mInfoProvider = new ValroVikPIP(new ulong[] { parameters[0], parameters[1], parameters[2], parameters[3], parameters[4], parameters[5], parameters[6], parameters[7] });
			}
			else
			{
				// Every controller type other than LV9431_10 gets the _20 provider, not just
				// LV9431_20.
				mInfoProvider = new ValroVikPIP_20(new ulong[] { parameters[0], parameters[1], parameters[2], parameters[3], parameters[4], parameters[5], parameters[6], parameters[7] });
			}

			((Acq.IIo)mController).SetParameterInfoProvider(mInfoProvider);
		}

		public override string GetFunctionalityModuleName()
		{
			return Strings.RaltaLia_CyriNia_ValroVik_QpskModule;
		}
	}
}
