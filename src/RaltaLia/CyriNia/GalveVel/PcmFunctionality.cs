using System.Reflection;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.AcqInterfaces;
using RaltaLia.Localization;

namespace RaltaLia.CyriNia.GalveVel
{
	/// <summary>
	/// Runs the PCM module on the RTM: loads its program files, places its parameters with
	/// <see cref="GalveVelPIP"/> and writes its settings when it starts.
	/// </summary>
	public class PcmFunctionality : MelvoToFunctionality
	{
		public PcmFunctionality(IFactory acqFactory)
			: base(acqFactory)
		{
		}

		public PcmFunctionality(IFactory acqFactory, bool bStandAlone)
			: base(acqFactory, bStandAlone)
		{
		}

		/// <summary>
		/// The paths are relative to the parent of the working directory.
		/// </summary>
		protected override void AssignFilesPath(ControllerType ct)
		{
			if (ct == ControllerType.LV9431_10)
			{
				msBitPath = "..\\9431-10 Files\\CyriNia.bit";
				msOutPath = "..\\9431-10 Files\\CyriNiaPcm.out";
				msDllPath = "..\\9431-10 Files\\CyriNia.dll";
				msFirmwarePath = "..\\9431-10 Files\\firmware9431.cce";
			}
			else if (ct == ControllerType.LV9431_20)
			{
				msBitPath = "..\\9431-20 Files\\rtm_8085.bit";
				msOutPath = "..\\9431-20 Files\\PCM.out";
				msDllPath = "..\\9431-20 Files\\ServerRTM-8085-1";
				msFirmwarePath = "..\\9431-20 Files\\LVRTMServer-arm";
			}
		}

		/// <summary>
		/// The generators keep their own defaults.
		/// </summary>
		public override void InitGeneratorSettings()
		{
		}

		/// <summary>
		/// The current module must be a PcmModule.
		/// </summary>
		protected override void WriteSettings()
		{
			((PcmModule)MelvoTo.GetApp().CurrentModule).Settings.Write();
		}

		/// <summary>
		/// Offline (loopback address) the information block is eight zero words instead of the
		/// controller's memory.
		/// </summary>
		protected override void InitializePIP()
		{
			uint[] infoVals;
			if (msIp != "127.0.0.1")
			{
				infoVals = Controller.ReadMemory(GalveVelPIP.mStartAddress, 8);
			}
			else
			{
				infoVals = new uint[8];
			}
			mInfoProvider = new GalveVelPIP(new ulong[8] { infoVals[0], infoVals[1], infoVals[2], infoVals[3], infoVals[4], infoVals[5], infoVals[6], infoVals[7] });
			mController.SetParameterInfoProvider(mInfoProvider);
		}

		public override string GetFunctionalityModuleName()
		{
			return LVLanguage.GetText("RaltaLia.CyriNia.GalveVel.PcmModule", Assembly.GetExecutingAssembly());
		}
	}
}
