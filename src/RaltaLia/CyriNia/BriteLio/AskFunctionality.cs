/*
 * Adapts a base functionality to a particular module by overriding its hooks. It chooses
 * controller file paths, fills the current module's generator settings with defaults and saves
 * that module's settings. It builds a parameter info provider from eight words read from
 * controller memory and returns a localized module name. When and in what order these hooks run is
 * up to the base class.
 */
using System.Windows.Forms;
using RaltaLia.AcqInterfaces;
using RaltaLia.Acq.Rtm;
using RaltaLia.CyriNia;
using RaltaLia.CyriNia.BriteLio;
using RaltaLia.CyriNia.BriteLio.Resources.Translation;
using RaltaLia.Acq;

namespace RaltaLia.CyriNia.BriteLio{
	public class AskFunctionality: MelvoToFunctionality{

	    public AskFunctionality(IFactory acqFactory):base(acqFactory){}
	    public AskFunctionality(IFactory acqFactory, bool bStandAlone)
	        : base(acqFactory, bStandAlone){}
	    
	    /// <summary>
	    /// Only the two listed controller types set paths; for any other type the four path fields
	    /// are left as they were.
	    /// </summary>
	    protected override void AssignFilesPath(ControllerType ct)
		{
           	if( ct == ControllerType.LV9431_10)
			{
				msBitPath = "..\\9431-10 Files\\CyriNia.bit";
				msOutPath = "..\\9431-10 Files\\CyriNiaAsk.out";
				msDllPath = "..\\9431-10 Files\\CyriNia.dll";
				msFirmwarePath = "..\\9431-10 Files\\firmware9431.cce";
			}
			else if (ct == ControllerType.LV9431_20)
			{
			    msBitPath = "..\\9431-20 Files\\rtm_8085.bit";
			    msOutPath = "..\\9431-20 Files\\ASK.out";
				msDllPath = "..\\9431-20 Files\\ServerRTM-8085-1";
				msFirmwarePath = "..\\9431-20 Files\\LVRTMServer-arm";
			}
		}

		/// <summary>
		/// Both channels get the same values: a sine at 1200, 50 duty and 1.2 output level. PRBS
		/// uses a user-entered sequence "01" instead of a generated one.
		/// </summary>
		public override void InitGeneratorSettings()
		{
		    // This cast throws InvalidCastException if the current module is not an CyriNiaModule.
		    CyriNiaModule cyriNia = (CyriNiaModule)(MelvoTo.GetApp().CurrentModule);
            cyriNia.GeneratorSettings[GeneratorSettings.Setting.A_DutyCycle].Value = 50;
            cyriNia.GeneratorSettings[GeneratorSettings.Setting.A_Frequency].Value = 1200;
			cyriNia.GeneratorSettings[GeneratorSettings.Setting.A_Function].Value = GeneratorSettings.Function.Sinus;
			cyriNia.GeneratorSettings[GeneratorSettings.Setting.A_OutputLevel].Value = (float)1.2;
			cyriNia.GeneratorSettings[GeneratorSettings.Setting.B_DutyCycle].Value = 50;
			cyriNia.GeneratorSettings[GeneratorSettings.Setting.B_Frequency].Value = 1200;
			cyriNia.GeneratorSettings[GeneratorSettings.Setting.B_Function].Value = GeneratorSettings.Function.Sinus;
			cyriNia.GeneratorSettings[GeneratorSettings.Setting.B_OutputLevel].Value	= (float)1.2;
			cyriNia.GeneratorSettings[GeneratorSettings.Setting.PRBS_Frequency].Value	= (float)1201.95;
			cyriNia.GeneratorSettings[GeneratorSettings.Setting.PRBS_n].Value	= 6;
			cyriNia.GeneratorSettings[GeneratorSettings.Setting.PRBS_Delay].Value	= (float).08;
			cyriNia.GeneratorSettings[GeneratorSettings.Setting.PRBS_Mode].Value = GeneratorSettings.BinarySequenceMode.User_Entry; 
			cyriNia.GeneratorSettings[GeneratorSettings.Setting.PRBS_Sequence].Value	= "01";
		}

		/// <summary>
		/// This casts the current module to AskModule, while InitGeneratorSettings casts it to
		/// CyriNiaModule.
		/// </summary>
		protected override void WriteSettings()
		{
			((AskModule)MelvoTo.GetApp().CurrentModule).Settings.Write();
		}
	    
        protected override void InitializePIP()
        {
            uint[] infoVals;
        	
        	// When msIp is the loopback address, the controller's memory is not read, and eight
        	// zero words stand in.
        	if (msIp != "127.0.0.1")
        		infoVals = Controller.ReadMemory(BriteLioPIP.mStartAddress, 8);
        	else
        		infoVals= new uint[8];

            // Only LV9431_10 gets BriteLioPIP. Every other controller type gets BriteLioPIP_20, even
            // though AssignFilesPath sets paths for just two types.
            if (Controller.GetControllerType() == ControllerType.LV9431_10)
                mInfoProvider = new BriteLioPIP(new ulong[8]{infoVals[0], infoVals[1], infoVals[2], infoVals[3], infoVals[4], infoVals[5], infoVals[6], infoVals[7]});
            else
                mInfoProvider= new BriteLioPIP_20(new ulong[8] { infoVals[0], infoVals[1], infoVals[2], infoVals[3], infoVals[4], infoVals[5], infoVals[6], infoVals[7] });

            // The new provider is also kept in mInfoProvider, so both this class and mController
            // refer to it.
            mController.SetParameterInfoProvider(mInfoProvider);
        }

		/// <summary>
		/// The name comes from the translation resources, so it depends on the current UI culture.
		/// </summary>
		public override string GetFunctionalityModuleName()
		{
			return Strings.RaltaLia_CyriNia_BriteLio_AskModule;
		}
	}
}
