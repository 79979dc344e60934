using System;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.CyriNia;
using RaltaLia.Util;

[assembly: RaltaLia.LVModuleAttributes( ModuleName = "TelreRa" ,
									 ModuleType = "RaltaLia.CyriNia.TelreRa.BpskModule" ,
									 ModuleGuid = "A1-44-C4-2D-98-03" , 
									 ModuleVersion = "1.0")]

namespace RaltaLia.CyriNia.TelreRa
{
	public class BpskModule : CyriNiaModule 
	{
    protected BpskModuleForm mModuleForm;

    public static string ModuleID
    {
      get
      {
        return "A1-44-C4-2D-98-03";
      }
    }

		/// <summary>
		/// Initialize the settings
		/// </summary>
		public BpskModule()
		{
			// Initialize the settings
			//
			mSettings = new BpskSettings();
		}
	
		/// <summary>
		/// Dispose the ressources
		/// </summary>
		public override void Dispose()
		{
			base.Dispose ();
		}

		/// <summary>
		/// Initialize the project
		/// </summary>
		public override int Initialize()
		{
			// La ligne suivante s'assure que InitializeAcq soit appele AVANT
			// que l'objet moduleForm soit instancie.
			this.InitializeAcq();
			// Set the type of generator available in this module
			CyriNiaModuleFrm.GeneratorCombination = GeneratorCombination.PRBS | GeneratorCombination.Noise;
			// The module form must come after InitializeAcq, because documents built inside it
			// read the acquisition factory.
			this.mModuleForm = new BpskModuleForm();
			// The status bar shows the local connection address from the application settings next
			// to the connection mode.
			string szText = ((CyriNiaSettings)MelvoTo.GetApp().Settings)[CyriNiaSettings.Setting.RtmIp].ToString();
			this.mModuleForm.SetStatusBarText( this.ConnectionMode , szText );
			this.mControls.Add( this.mModuleForm );
			return ErrorCodes.NONE;
		}

		protected override void InitializeAcq()
		{
			string szPath = System.Windows.Forms.Application.StartupPath;
			// The factory is tied to the BpskGen machine id; functionality and documents share
			// this one factory.
			mAcqFactory	= new CyriNiaAcqFactory( new Object[] { (int) RtmMac.BpskGen } );
			if( ConnectionMode == ModuleConnectionMode.SIMULATION )
			{
				mFunctionality = new BpskFunctionality( mAcqFactory , true );
			}
			else
			{
				mFunctionality = new BpskFunctionality( mAcqFactory );
			}
			// An Exit state at startup ends the application through CloseAppRequest instead of
			// running with it.
			if( (((BpskFunctionality)mFunctionality).ConnectionState == ConnectionState.Exit) )
			{
				throw new CloseAppRequest();
			}

			// StandAlone runs in simulation; any other state that is not Connected leaves
			// ConnectionMode unchanged.
			if( ((BpskFunctionality)mFunctionality).ConnectionState == ConnectionState.StandAlone )
			{
				ConnectionMode = ModuleConnectionMode.SIMULATION;
			}
			else if( ((BpskFunctionality)mFunctionality).ConnectionState == ConnectionState.Connected )
			{
				ConnectionMode = ModuleConnectionMode.CONNECTED;	
			}		
			((BpskFunctionality)mFunctionality).ConnectionStateChanged +=new EventHandler(ConnectionStateChanged);
			((BpskFunctionality)mFunctionality).Start();
			base.InitializeAcq();
		}

		protected void ConnectionStateChanged( Object sender , EventArgs e )
		{
			if (mModuleForm == null)
				return;
			// Stand-alone clears the address text; states other than StandAlone and Connected
			// leave the status bar as it is.
			if( ((BpskFunctionality)mFunctionality).ConnectionState == ConnectionState.StandAlone )
			{
				this.mModuleForm.SetStatusBarText( ModuleConnectionMode.SIMULATION , "" );
			}
			else if( ((BpskFunctionality)mFunctionality).ConnectionState == ConnectionState.Connected )
			{
				string szText = ((CyriNiaSettings)MelvoTo.GetApp().Settings)[CyriNiaSettings.Setting.RtmIp].ToString();
				this.mModuleForm.SetStatusBarText( this.ConnectionMode , szText );
				this.mModuleForm.SetStatusBarText( ModuleConnectionMode.CONNECTED , szText );
			}
		}
	}
}
