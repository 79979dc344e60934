/*
 * Configures and starts a CDMA run on a 9431 controller, on top of the shared MelvoToFunctionality
 * base. It picks firmware and support file paths by controller type. Initialize reads eight
 * addresses from controller memory, or uses zeros when the IP is loopback, and uses them to build
 * the generator info provider. It then calls InitializePIP, which builds the CDMA parameter
 * provider the same way, and hands both to the controller. Before a run, three generator detect
 * flags are checked. On stop, a reset is written before the base shutdown runs.
 */
using System;
using System.Collections;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.AcqInterfaces;
using RaltaLia.CyriNia.DorroBex.Resources.Translation;

namespace RaltaLia.CyriNia.DorroBex
{
    /// <summary>
    /// CDMA functionality class
    /// </summary>
    public class CdmaFunctionality : CyriNia.MelvoToFunctionality
    {
        /// <summary>
        /// Both constructors only pass their arguments to the base class.
        /// </summary>
        public CdmaFunctionality(IFactory acqFactory) : base(acqFactory)
        {
        }

        public CdmaFunctionality(IFactory acqFactory, bool bStandAlone) : base(acqFactory, bStandAlone)
        {
        }

        /// <summary>
        /// Sets the bit, out, dll and firmware paths for LV9431_10 or LV9431_20; any other
        /// controller type leaves all four fields unchanged.
        /// </summary>
        protected override void AssignFilesPath(ControllerType ct)
        {
            if (ct == ControllerType.LV9431_10)
            {
                this.msBitPath = "..\\9431-10 Files\\CyriNiaCdma.bit";
                this.msOutPath = "..\\9431-10 Files\\CyriNiaCdma.out";
                this.msDllPath = "..\\9431-10 Files\\CyriNiaCdma.dll";
                msFirmwarePath = "..\\9431-10 Files\\firmware9431.cce";
            }
            else if (ct == ControllerType.LV9431_20)
            {
                this.msBitPath = "..\\9431-20 Files\\rtm_8085_cdma.bit";
                this.msOutPath = "..\\9431-20 Files\\CDMA_Vocoder.out";
                this.msDllPath = "..\\9431-20 Files\\ServerRTM-8085-1";
                msFirmwarePath = "..\\9431-20 Files\\LVRTMServer-arm";
            }
        }

        /// <summary>
        /// Left empty, so no generator settings are prepared for CDMA.
        /// </summary>
        public override void InitGeneratorSettings()
        {
        }

        /// <summary>
        /// Casts the app's current module to CdmaModule, so a module of any other type makes this
        /// throw InvalidCastException.
        /// </summary>
        protected override void WriteSettings()
        {
            ((CdmaModule)MelvoTo.GetApp().CurrentModule).Settings.Write();
        }


        protected override void Initialize()
        {

            ShowInitializeMsg();
            //Initialize the PIP for the geneator
            uint[] generatorPIPAdresses;     
            // A loopback IP means simulation, so nothing is read and eight zero addresses are
            // used, which keeps indexes 0 to 7 below valid.
            if (msIp != "127.0.0.1")
            {

                // Reads eight words starting at TaldaLor.mStartAddress; fewer than eight would
                // make the indexing below throw.
                generatorPIPAdresses = Controller.ReadMemory(TaldaLor.mStartAddress, 8);
            }
            else
            {
                //For simulation mode, fill with blank values to avoid a null pointer exception
                generatorPIPAdresses = new uint[8];
            }
          
            // Any controller type other than LV9431_10 gets the _20 provider.
            if(Controller.GetControllerType() == ControllerType.LV9431_10)
            {
                // Each uint address is widened to ulong to build the provider's address list.
                mGeneratorInfoProvider = new TaldaLor(new ulong[] { generatorPIPAdresses[0], generatorPIPAdresses[1], generatorPIPAdresses[2], generatorPIPAdresses[3], generatorPIPAdresses[4], generatorPIPAdresses[5], generatorPIPAdresses[6], generatorPIPAdresses[7] });
            }
            else
            {
                mGeneratorInfoProvider = new TaldaLor_20(new ulong[] { generatorPIPAdresses[0], generatorPIPAdresses[1], generatorPIPAdresses[2], generatorPIPAdresses[3], generatorPIPAdresses[4], generatorPIPAdresses[5], generatorPIPAdresses[6], generatorPIPAdresses[7] });
            }
         
            ((IGeneratorController)mController).SetGeneratorPIP(mGeneratorInfoProvider);
            // Runs after the generator provider is set, so both providers are in place before the
            // completion message is shown.
            InitializePIP();
            ShowInitializeCompleteMsg();
        }

        protected override void InitializePIP()
        {
            //Initialze the PIP for the CDMA
            uint[] CDMAPIPAdresses;
            if (msIp != "127.0.0.1")
            {
                CDMAPIPAdresses = Controller.ReadMemory(DorroBexPIP.mStartAddress, 8);
            }
            else
            {
                //For simulation mode, fill with blank values to avoid a null pointer exception
                CDMAPIPAdresses = new uint[8];
            } 

            // Same choice as in Initialize: only LV9431_10 gets DorroBexPIP, and every other type
            // gets DorroBexPIP_20.
            if(Controller.GetControllerType() == ControllerType.LV9431_10)
            {
                mInfoProvider = new DorroBexPIP(new ulong[] { CDMAPIPAdresses[0], CDMAPIPAdresses[1], CDMAPIPAdresses[2], CDMAPIPAdresses[3], CDMAPIPAdresses[4], CDMAPIPAdresses[5], CDMAPIPAdresses[6], CDMAPIPAdresses[7] });
            }
            else
            {
                mInfoProvider = new CyriNia.DorroBex.DorroBexPIP_20(new ulong[] { CDMAPIPAdresses[0], CDMAPIPAdresses[1], CDMAPIPAdresses[2], CDMAPIPAdresses[3], CDMAPIPAdresses[4], CDMAPIPAdresses[5], CDMAPIPAdresses[6], CDMAPIPAdresses[7] });
            }
            
            ((IIo)mController).SetParameterInfoProvider(mInfoProvider);
        }

        /// <summary>
        /// Writes 1 to the CDMA Reset parameter before the base Stop runs.
        /// </summary>
        public override void Stop()
        {
            ((IIo)Controller).Write(CdmaParameter.Reset, 1u);
            base.Stop();
        }

        protected override void CheckPreconditions()
        {
            // Collects the code of every failed check so that one exception reports them all; for
            // example, if only 9467 and 9468 fail, the array passed on is {9467, 9468}.
            ArrayList errors = new ArrayList();

            //Test if the Output power PSU Control is set and check if it's On.
            if((uint)((IGeneratorController)Controller).ReadGenerator(GeneralParameter.Detect_9466) != 1)
            {
                errors.Add(9466);
            }

            //Test if the watchdog enable in the generator configuration is On
            if ((uint)((IGeneratorController)Controller).ReadGenerator(GeneralParameter.Detect_9467) != 1)
            {
                errors.Add(9467);
            }

            // This check reads from GeneralParameterCell, not GeneralParameter.
            if ((uint)((IGeneratorController)Controller).ReadGenerator(GeneralParameterCell.Detect_9468) != 1)
            {
                errors.Add(9468);
            }

            // Throws nothing when all three flags read exactly 1.
            if (errors.Count > 0)
                throw new LVRtmFunctionalityException(LVRtmFunctionalityException.Error.MissingMandatoryCards, (int[])errors.ToArray(typeof(int)));
        }

        public override String GetFunctionalityModuleName()
        {
            // Returns the module name from the translated resource strings.
            return Strings.RaltaLia_CyriNia_DorroBex_CdmaModule;
        }
    }
}
