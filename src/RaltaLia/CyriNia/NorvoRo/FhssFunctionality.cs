/*
 * Sets up an FHSS module on top of MelvoToFunctionality. It picks the firmware and bit files for
 * the controller type, reads two eight-word parameter blocks from controller memory to build the
 * generator and parameter info providers, and checks three generator detect parameters before use.
 * Initialize builds and installs the generator provider first and then calls InitializePIP, so
 * both providers follow the same controller-type split. When the address is the loopback address,
 * no memory is read and zeroed words are used instead.
 */
using RaltaLia.Acq;
using RaltaLia.AcqInterfaces;
using RaltaLia.Acq.Rtm;
using RaltaLia.Localization;
using RaltaLia.CyriNia.NorvoRo.Resources.Translation;
using System.Collections;

namespace RaltaLia.CyriNia.NorvoRo
{
	public class FhssFunctionality : MelvoToFunctionality
	{
		private const int AmOffMessageId = 9466;
		private const int FmOffMessageId = 9467;
		private const int PmOffMessageId = 9468;
		/// <summary>
		/// Each detect parameter must read back exactly this value to pass; any other value counts
		/// as not off.
		/// </summary>
		private const uint StateOff = 1u;

		#region Constructor

		public FhssFunctionality(IFactory acqFactory)
			: base(acqFactory)
		{  
		}

		public FhssFunctionality(IFactory acqFactory, bool bStandAlone) : base(acqFactory, bStandAlone)
		{	
		}
		#endregion//Constructor

		#region Methods

		/// <summary>
		/// Controller types other than the two handled here leave all four path fields unchanged.
		/// </summary>
		protected override void AssignFilesPath(ControllerType ct)
		{	
			if(ControllerType.LV9431_10 == ct)
			{
				msBitPath = @"..\9431-10 Files\CyriNiaCdma.bit";
				msOutPath = @"..\9431-10 Files\CyriNiaFhss.out";
				msDllPath = @"..\9431-10 Files\CyriNiaCdma.dll";
				msFirmwarePath = @"..\9431-10 Files\firmware9431.cce";
			}
			else if(ControllerType.LV9431_20 == ct)
			{
				msBitPath = @"..\9431-20 Files\rtm_8085_cdma.bit";
				msOutPath = @"..\9431-20 Files\FHSS.out";
				msDllPath = @"..\9431-20 Files\ServerRTM-8085-1";
				msFirmwarePath = @"..\9431-20 Files\LVRTMServer-arm";
			}			
		}
		public override void InitGeneratorSettings() {}

		protected override void WriteSettings()
		{
			(MelvoTo.GetApp().CurrentModule as FhssModule).Settings.Write();
		}

		#region Initialize

		protected override void Initialize()
		{
			ShowInitializeMsg();
			uint[] readMem;
			if(msIp != "127.0.0.1") 
				readMem = Controller.ReadMemory(TaldaLor.mStartAddress, 8);
			else
				readMem = new uint[8];
			// Only LV9431_10 uses the original layout; every other controller type gets the _20
			// layout.
			if (Controller.GetControllerType() == ControllerType.LV9431_10)
				mGeneratorInfoProvider = new TaldaLor(ToPipWords(readMem));
			else
				mGeneratorInfoProvider = new TaldaLor_20(ToPipWords(readMem));
			((IGeneratorController)mController).SetGeneratorPIP(mGeneratorInfoProvider);
			InitializePIP();
			ShowInitializeCompleteMsg();
		}

		protected override void CheckPreconditions()
		{
			// Every failing message id is collected before throwing, so one exception reports them
			// all; for example, if the 9466 and 9468 detects both read something other than 1, the
			// error carries [9466, 9468].
			ArrayList checkPrecondition = new ArrayList();
			if((uint)((IGeneratorController)Controller).ReadGenerator(GeneralParameter.Detect_9466) != StateOff)
				checkPrecondition.Add(AmOffMessageId);

			if((uint)((IGeneratorController)Controller).ReadGenerator(GeneralParameter.Detect_9467) != StateOff)
				checkPrecondition.Add(FmOffMessageId);

			if((uint)((IGeneratorController)Controller).ReadGenerator(GeneralParameterCell.Detect_9468) != StateOff)
				checkPrecondition.Add(PmOffMessageId);

			if (checkPrecondition.Count > 0)
				throw new LVRtmFunctionalityException(LVRtmFunctionalityException.Error.MissingMandatoryCards, checkPrecondition.ToArray(typeof(int)) as int[]);
		}

		protected override void InitializePIP()
		{
			uint[] readMem;
			if (msIp != "127.0.0.1")
				readMem = Controller.ReadMemory(NorvoRoPIP.mStartAddress, 8);
			else
				readMem = new uint[8];
			// This uses the same split as the generator layout in Initialize: only LV9431_10 gets
			// NorvoRoPIP, and every other type gets the _20 layout.
			if (Controller.GetControllerType() == ControllerType.LV9431_10)
				mInfoProvider = new NorvoRoPIP(ToPipWords(readMem));
			else
				mInfoProvider = new NorvoRoPIP_20(ToPipWords(readMem));

			((IIo)mController).SetParameterInfoProvider(mInfoProvider);

		}

		/// <summary>
		/// Widens the first eight words to ulong one by one; the input needs at least eight
		/// elements, or the loop throws IndexOutOfRangeException.
		/// </summary>
		private static ulong[] ToPipWords(uint[] words)
		{
			ulong[] pipWords = new ulong[8];
			for (int i = 0; i < pipWords.Length; i++)
				pipWords[i] = words[i];
			return pipWords;
		}
		#endregion // Initialize

		public override string GetFunctionalityModuleName()
		{
			return Strings.RaltaLia_CyriNia_NorvoRo_FhssModule;
		}
		#endregion // Methods		
	}
}
