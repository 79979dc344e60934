using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.AcqInterfaces;
using RaltaLia.CyriNia.BriviLin.Resources.Translation;

namespace RaltaLia.CyriNia.BriviLin
{
	/// <summary>
	/// Runs the eye diagram program on the RTM: its files, its parameter provider and the write of
	/// its settings at start.
	/// </summary>
	public class EyeFunctionality : MelvoToFunctionality
	{
		public EyeFunctionality(IFactory acqFactory)
			: base(acqFactory)
		{
		}

		public EyeFunctionality(IFactory acqFactory, bool bStandAlone)
			: base(acqFactory, bStandAlone)
		{
		}

		/// <summary>
		/// The paths are relative to the working directory.
		/// </summary>
		protected override void AssignFilesPath(ControllerType ct)
		{
			if (ct == ControllerType.LV9431_10)
			{
				msBitPath = "..\\9431-10 Files\\CyriNia.bit";
				msOutPath = "..\\9431-10 Files\\CyriNiaEye.out";
				msDllPath = "..\\9431-10 Files\\CyriNia.dll";
				msFirmwarePath = "..\\9431-10 Files\\firmware9431.cce";
			}
			else if (ct == ControllerType.LV9431_20)
			{
				msBitPath = "..\\9431-20 Files\\rtm_8085.bit";
				msOutPath = "..\\9431-20 Files\\EYE.out";
				msDllPath = "..\\9431-20 Files\\ServerRTM-8085-1";
				msFirmwarePath = "..\\9431-20 Files\\LVRTMServer-arm";
			}
		}

		/// <summary>
		/// The eye diagram keeps the generators' defaults.
		/// </summary>
		public override void InitGeneratorSettings()
		{
		}

		/// <summary>
		/// The cast throws if the current module is not an EyeModule.
		/// </summary>
		protected override void WriteSettings()
		{
			((EyeModule)MelvoTo.GetApp().CurrentModule).Settings.Write();
		}

		protected override void InitializePIP()
		{
			uint[] words;
			// On the loopback address no device memory is read, and the eight words are zero.
			if (msIp != "127.0.0.1")
			{
				words = Controller.ReadMemory(LVEyePIP.mStartAddress, 8);
			}
			else
			{
				words = new uint[8];
			}
			mInfoProvider = new LVEyePIP(new ulong[] { words[0], words[1], words[2], words[3], words[4], words[5], words[6], words[7] });
			((IIo)mController).SetParameterInfoProvider(mInfoProvider);
		}

		public override string GetFunctionalityModuleName()
		{
			return Strings.RaltaLia_CyriNia_LVEye_EyeModule;
		}
	}
}
