using System;
using System.Windows.Forms;
using RaltaLia.AcqInterfaces;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.CyriNia;
using RaltaLia.CyriNia.EvriFen;



namespace RaltaLia.CyriNia.EvriFen
{
	/// <summary>
	/// Contains PPM-specific initialization functions and path to the files used for this
	/// application. Also implements the amplifier gain and other PPM-specific
	/// functionalities.
	/// </summary>
	public class PpmFunctionality : MelvoToFunctionality
	{
		public PpmFunctionality( IFactory acqFactory )
			: base( acqFactory )
		{
		}

		public PpmFunctionality( IFactory acqFactory,  bool bStandAlone )
			: base( acqFactory,  bStandAlone )
		{
		}

		/// <summary>
		/// Any controller type other than LV9431_10 or LV9431_20 leaves the four paths as they were. The paths
		/// are relative, so they resolve against the process's current directory.
		/// </summary>
		protected override void AssignFilesPath( ControllerType ct )
		{
		    if( ct == ControllerType.LV9431_10 )
		    {
				msBitPath = "..\\9431-10 Files\\CyriNia.bit";
		        msOutPath = "..\\9431-10 Files\\CyriNiaPpm.out";
		        msDllPath = "..\\9431-10 Files\\CyriNia.dll";
		        msFirmwarePath = "..\\9431-10 Files\\firmware9431.cce";
		    }
			else if( ct == ControllerType.LV9431_20 )
		    {
		        msBitPath = "..\\9431-20 Files\\rtm_8085.bit";
		        msOutPath = "..\\9431-20 Files\\PPM.out";
		        msDllPath = "..\\9431-20 Files\\ServerRTM-8085-1";
		        msFirmwarePath = "..\\9431-20 Files\\LVRTMServer-arm";
		    }
		}

		/// <summary>
		/// Overwrites the current module's generator values with these defaults. The cast throws if
		/// the current module is not an CyriNiaModule.
		/// </summary>
		public override void InitGeneratorSettings()
		{
			((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[ GeneratorSettings.Setting.A_DutyCycle ].Value  = 50;
			((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[ GeneratorSettings.Setting.A_Frequency ].Value  = 1000;
			((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[ GeneratorSettings.Setting.A_Function ].Value       = GeneratorSettings.Function.Sinus;
			((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[ GeneratorSettings.Setting.A_OutputLevel ].Value       = 1.0f;
			((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[ GeneratorSettings.Setting.B_DutyCycle ].Value = 50;
			((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[ GeneratorSettings.Setting.B_Frequency ].Value = 12000;
			((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[ GeneratorSettings.Setting.B_Function ].Value = GeneratorSettings.Function.DC;
			((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[ GeneratorSettings.Setting.B_OutputLevel ].Value = 1.2f;
		}

		/// <summary>
		/// The current module must be a PpmModule, or the cast throws.
		/// </summary>
		protected override void WriteSettings()
		{
			((PpmModule)MelvoTo.GetApp().CurrentModule).Settings.Write();
		}

		protected override void InitializePIP()
		{
			uint[] msgBytes;
			// On the loopback address the device memory is not read; eight zero words stand in, so
			// the info provider is still built from exactly eight values.
			if (msIp != "127.0.0.1")
			{				   
				   msgBytes = Controller.ReadMemory(EvriFenPIP.mStartAddress, 8);
			}else
			{   
			    msgBytes = new uint[8];
			}

			// LV9431_10 controllers get EvriFenPIP; every other controller type gets EvriFenPIP_20. Each
			// uint word is widened to ulong.
			if(Controller.GetControllerType() == ControllerType.LV9431_10)
			{
				mInfoProvider = new EvriFenPIP(new ulong[]{ msgBytes[0], 
				msgBytes[1], 
				msgBytes[2],
				msgBytes[3], 
				msgBytes[4],
				msgBytes[5], 
				msgBytes[6],
				msgBytes[7]});
			}
			else
			{
				mInfoProvider = new EvriFenPIP_20(new ulong[]{ msgBytes[0], 
				msgBytes[1], 
				msgBytes[2],
				msgBytes[3], 
				msgBytes[4],
				msgBytes[5], 
				msgBytes[6],
				msgBytes[7]});

			}
			((IIo)mController).SetParameterInfoProvider(mInfoProvider);

		}

		public override string GetFunctionalityModuleName()
		{
			return Resources.Translation.Strings.RaltaLia_CyriNia_EvriFen_PpmModule;
		}
	}
}
