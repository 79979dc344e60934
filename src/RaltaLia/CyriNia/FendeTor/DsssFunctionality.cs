using System.Reflection;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.AcqInterfaces;
using RaltaLia.Localization;

namespace RaltaLia.CyriNia.FendeTor
{
	/// <summary>
	/// The DSSS program on the RTM: its files, its parameter providers and the writing of the
	/// module's settings when it starts. Its two data generators are the PRBS generators of the
	/// program family of the CDMA and FHSS modules, so the general parameters are placed by
	/// <see cref="TaldaLor"/> (which also places the second PRBS).
	/// </summary>
	public class DsssFunctionality : MelvoToFunctionality
	{
		public DsssFunctionality(IFactory acqFactory)
			: base(acqFactory)
		{
		}

		public DsssFunctionality(IFactory acqFactory, bool bStandAlone)
			: base(acqFactory, bStandAlone)
		{
		}

		/// <summary>
		/// Paths are relative to the parent of the working directory.
		/// </summary>
		protected override void AssignFilesPath(ControllerType ct)
		{
			if (ct == ControllerType.LV9431_10)
			{
				msBitPath = "..\\9431-10 Files\\CyriNiaCdma.bit";
				msOutPath = "..\\9431-10 Files\\CyriNiaDsss.out";
				msDllPath = "..\\9431-10 Files\\CyriNiaCdma.dll";
				msFirmwarePath = "..\\9431-10 Files\\firmware9431.cce";
			}
			else if (ct == ControllerType.LV9431_20)
			{
				msBitPath = "..\\9431-20 Files\\rtm_8085_cdma.bit";
				msOutPath = "..\\9431-20 Files\\DSSS.out";
				msDllPath = "..\\9431-20 Files\\ServerRTM-8085-1";
				msFirmwarePath = "..\\9431-20 Files\\LVRTMServer-arm";
			}
		}

		/// <summary>
		/// The module's generators are its own settings; the general ones keep their defaults.
		/// </summary>
		public override void InitGeneratorSettings()
		{
		}

		protected override void WriteSettings()
		{
			((DsssModule)MelvoTo.GetApp().CurrentModule).Settings.Write();
		}

		/// <summary>
		/// Off the loopback address the eight words of the block table are read from the RTM;
		/// offline they are zeros.
		/// </summary>
		protected override void Initialize()
		{
			ShowInitializeMsg();
			ulong[] words = ReadBlockTable(TaldaLor.mStartAddress);
			if (Controller.GetControllerType() == ControllerType.LV9431_10)
			{
				mGeneratorInfoProvider = new TaldaLor(words);
			}
			else
			{
				mGeneratorInfoProvider = new TaldaLor_20(words);
			}
			((IGeneratorController)mController).SetGeneratorPIP(mGeneratorInfoProvider);
			InitializePIP();
			ShowInitializeCompleteMsg();
		}

		protected override void InitializePIP()
		{
			ulong[] words = ReadBlockTable(FendeTorPIP.mStartAddress);
			if (Controller.GetControllerType() == ControllerType.LV9431_10)
			{
				mInfoProvider = new FendeTorPIP(words);
			}
			else
			{
				mInfoProvider = new FendeTorPIP_20(words);
			}
			((IIo)mController).SetParameterInfoProvider(mInfoProvider);
		}

		private ulong[] ReadBlockTable(uint address)
		{
			uint[] table = msIp != "127.0.0.1" ? Controller.ReadMemory(address, 8) : new uint[8];
			ulong[] words = new ulong[8];
			for (int i = 0; i < words.Length; i++)
			{
				words[i] = table[i];
			}
			return words;
		}

		public override string GetFunctionalityModuleName()
		{
			return LVLanguage.GetText("RaltaLia.CyriNia.FendeTor.DsssModule", Assembly.GetExecutingAssembly());
		}
	}
}
