using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.AcqInterfaces;
using RaltaLia.CyriNia.PriraZo.Resources.Translation;

namespace RaltaLia.CyriNia.PriraZo
{
	/// <summary>
	/// The QAM program on the RTM: its files, its parameter provider, its generators and the
	/// writing of the module's settings when it starts.
	/// </summary>
	public class QamFunctionality : MelvoToFunctionality
	{
		public QamFunctionality(IFactory acqFactory)
			: base(acqFactory)
		{
		}

		public QamFunctionality(IFactory acqFactory, bool bStandAlone)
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
				msBitPath = "..\\9431-10 Files\\CyriNia.bit";
				msOutPath = "..\\9431-10 Files\\CyriNiaQam.out";
				msDllPath = "..\\9431-10 Files\\CyriNia.dll";
				msFirmwarePath = "..\\9431-10 Files\\firmware9431.cce";
			}
			else if (ct == ControllerType.LV9431_20)
			{
				msBitPath = "..\\9431-20 Files\\rtm_8085.bit";
				msOutPath = "..\\9431-20 Files\\QAM.out";
				msDllPath = "..\\9431-20 Files\\ServerRTM-8085-1";
				msFirmwarePath = "..\\9431-20 Files\\LVRTMServer-arm";
			}
		}

		/// <summary>
		/// The QAM modulator takes its data from the PRBS generator, as the QPSK one does, and
		/// the channel noise starts at zero.
		/// </summary>
		public override void InitGeneratorSettings()
		{
			CyriNiaModule qamModule = (CyriNiaModule)MelvoTo.GetApp().CurrentModule;

			qamModule.GeneratorSettings.NoiseImplemented = true;

			qamModule.GeneratorSettings[GeneratorSettings.Setting.PRBS_Frequency].Value = 2000f;
			qamModule.GeneratorSettings[GeneratorSettings.Setting.PRBS_n].Value = 5;
			qamModule.GeneratorSettings[GeneratorSettings.Setting.Noise_Level].Value = 0;
			qamModule.GeneratorSettings[GeneratorSettings.Setting.PRBS_Mode].Value = GeneratorSettings.BinarySequenceMode.User_Entry;
			qamModule.GeneratorSettings[GeneratorSettings.Setting.PRBS_Sequence].Value = "01";
			qamModule.GeneratorSettings[GeneratorSettings.Setting.PRBS_Delay].Value = 0f;
		}

		protected override void WriteSettings()
		{
			((QamModule)MelvoTo.GetApp().CurrentModule).Settings.Write();
		}

		/// <summary>
		/// Off the loopback address the eight words of the block table are read from the RTM;
		/// offline they are zeros.
		/// </summary>
		protected override void InitializePIP()
		{
			uint[] parameters;

			if (msIp != "127.0.0.1")
			{
				parameters = Controller.ReadMemory(PriraZoPIP.mStartAddress, 8);
			}
			else
			{
				parameters = new uint[8];
			}

			ulong[] words = new ulong[] { parameters[0], parameters[1], parameters[2], parameters[3], parameters[4], parameters[5], parameters[6], parameters[7] };
			if (Controller.GetControllerType() == ControllerType.LV9431_10)
			{
				mInfoProvider = new PriraZoPIP(words);
			}
			else
			{
				mInfoProvider = new PriraZoPIP_20(words);
			}

			((IIo)mController).SetParameterInfoProvider(mInfoProvider);
		}

		public override string GetFunctionalityModuleName()
		{
			return Strings.RaltaLia_CyriNia_PriraZo_QamModule;
		}
	}
}
