/*
 * Builds the main window of the QPSK module and lets the user show or hide its views. The
 * constructor creates a settings panel, a faults dialog and four drawing documents (general,
 * modulator, demodulator, RTM connections). Each one gets a translated title and a translation ID,
 * and each document is added as a drawing document. OnLoad then docks them all into mDockPanel.
 * Menu clicks arrive as string IDs: View items toggle a view's visibility and its check mark, and
 * OnMenuPopUp re-reads IsHidden so the check marks match what is actually shown. ResetSystem
 * writes default values into the current module's shared settings, which other documents listen
 * to.
 */
using System;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

using RaltaLia;
using RaltaLia.Localization;
using RaltaLia.Acq;
using RaltaLia.X;
using RaltaLia.CyriNia;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using WeifenLuo.WinFormsUI.Docking;

namespace RaltaLia.CyriNia.ValroVik
{

//***************************************************************************
// class QpskModuleForm
//***************************************************************************
public class QpskModuleForm : CyriNiaModuleFrm, ITranslatableContainer, ITranslatableHeritedContainer
{
	/// <summary>
	/// Created once in the constructor and reused each time Tools.Faults opens it modally.
	/// </summary>
	protected QpskFaultsForm faultsForm;

	protected QpskSettingsPanel settingsPanel;

	/// <summary>
	/// All four documents use HideOnClose, so closing a tab only hides it; the fields stay valid
	/// for later Show calls and IsHidden checks.
	/// </summary>
	protected QpskGeneralDocument generalDoc;
	protected QpskModulatorDocument modulatorDoc;
	protected QpskDemodulatorDocument demodulatorDoc;
	protected QpskRtmConnectionsDocument rtmConnectionsDoc;

	/// <summary>
	/// Their IDs, assigned in InitializeComponent, are the "View.Diagrams.*" strings that
	/// OnMenuItemClick switches on.
	/// </summary>
	private System.Windows.Forms.MenuItem generalDiagMenuItem;
	private System.Windows.Forms.MenuItem modulatorDiagMenuItem;
	private System.Windows.Forms.MenuItem demodulatorDiagMenuItem;
	private System.Windows.Forms.MenuItem rtmConnectionsDiagMenuItem;

	//=======================================================================
	// method : Constructor
	// purpose: construct a form that contains an app and its document
	// params : none
	// returns: nothing
	public QpskModuleForm()
	{
		// Runs first so that designer-created members such as mLanguageProvider and the menu items
		// exist before the code below uses them.
		InitializeComponent();

		// Registers this form's language provider so its translation IDs are applied again when
		// the language changes.
		LVLanguage.LanguagePropertyProviderHashtable.Add( this, mLanguageProvider );

		LoadProbeToolBar(LVInstruments.LOGIC_ANALYSER); 

		// The text is set for the current language, and the translation ID lets a later language
		// change re-translate it.
		settingsPanel = new QpskSettingsPanel();
		settingsPanel.Text = LVLanguage.GetText("LKEY2_12", Assembly.GetExecutingAssembly());
		mLanguageProvider.SetTranslationID(settingsPanel, "LKEY2_12");
		
		faultsForm = new QpskFaultsForm();
		faultsForm.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\DALREVEL0.chm";
		faultsForm.HelpNavigator = HelpNavigator.Topic;
		faultsForm.HelpKeyword = "Html/Faults.htm";
		faultsForm.HelpFileName = "DALREVEL0.chm";

		faultsForm.Text = LVLanguage.GetText("LKEY2_41", Assembly.GetExecutingAssembly());
		mLanguageProvider.SetTranslationID(faultsForm, "LKEY2_41");
		
		//General document
		generalDoc = new QpskGeneralDocument();
		// Each document starts at the form's client origin and client size; OnLoad then docks it,
		// which decides its final layout.
		generalDoc.Location = this.ClientRectangle.Location;
		generalDoc.Size = this.ClientSize;
		generalDoc.HideOnClose = true;
		generalDoc.Text = LVLanguage.GetText("LKEY2_13", Assembly.GetExecutingAssembly());
		mLanguageProvider.SetTranslationID(generalDoc, "LKEY2_13");	
		// The document is registered with the module, then put in pan mode as its starting
		// interaction mode.
		this.AddDrawingDocument(generalDoc);
		generalDoc.PanMode();
		
		//Modulator document
		modulatorDoc = new QpskModulatorDocument();
		modulatorDoc.Location = this.ClientRectangle.Location;
		modulatorDoc.Size = this.ClientSize;
		modulatorDoc.HideOnClose = true;
		modulatorDoc.Text = LVLanguage.GetText("LKEY2_14", Assembly.GetExecutingAssembly());
		mLanguageProvider.SetTranslationID(modulatorDoc, "LKEY2_14");	
		this.AddDrawingDocument(modulatorDoc);
		modulatorDoc.PanMode();
		
		//Demodulator document
		demodulatorDoc = new QpskDemodulatorDocument();
		demodulatorDoc.Location = this.ClientRectangle.Location;
		demodulatorDoc.Size = this.ClientSize;
		demodulatorDoc.HideOnClose = true;
		demodulatorDoc.Text = LVLanguage.GetText("LKEY2_15", Assembly.GetExecutingAssembly());
		mLanguageProvider.SetTranslationID(demodulatorDoc, "LKEY2_15");	
		this.AddDrawingDocument(demodulatorDoc);
		demodulatorDoc.PanMode();
		
		//Rtm connections document
		rtmConnectionsDoc = new QpskRtmConnectionsDocument();
		rtmConnectionsDoc.Location = this.ClientRectangle.Location;
		rtmConnectionsDoc.Size = this.ClientSize;
		rtmConnectionsDoc.HideOnClose = true;
		rtmConnectionsDoc.Text = LVLanguage.GetText("LKEY2_16", Assembly.GetExecutingAssembly());
		mLanguageProvider.SetTranslationID(rtmConnectionsDoc, "LKEY2_16");	
		this.AddDrawingDocument(rtmConnectionsDoc);
		rtmConnectionsDoc.PanMode();
		
		// Menu events are enabled only after every document and panel exists, because the click
		// and pop-up handlers read their IsHidden state.
		mMainMenu.EnableItemEvents();
		
		Initialize();
		
		// Applies the UI culture name of the thread, for example "fr-FR", to every registered
		// translation ID.
		SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
	}

	public void ShowGeneralDoc()
	{
		generalDoc.Show();
	}
	
	public void ShowModulatorDoc()
	{
		modulatorDoc.Show();
	}

	public void ShowDemodulatorDoc()
	{
		demodulatorDoc.Show();
	}
	public void ShowRtmConnectionsDoc()
	{
		rtmConnectionsDoc.Show();
	}
	/// <summary>
	/// Returns true when the demodulator diagram holds no logic analyser probe (count &lt;= 0). For
	/// example, one probe on the demodulator gives false, so probes cannot sit on both diagrams at
	/// once.
	/// </summary>
	public bool CanModulatorDockLAProbe()
	{
		if (demodulatorDoc.NbOfLogicAnalyserProbe <= 0)
			return true;
		return false;
	}


	
	/// <summary>
	/// Mirrors CanModulatorDockLAProbe: the demodulator may take a logic analyser probe only while
	/// the modulator diagram has none.
	/// </summary>
	public bool CanDemodulatorDockLAProbe()
	{
		if (modulatorDoc.NbOfLogicAnalyserProbe <= 0)
			return true;
		return false;
	}

	/// <summary>
	/// Returns translations stored in this module's assembly.
	/// </summary>
	public ResourceManager GetRessMgr()
	{
		return RaltaLia.Localization.LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
	}

	/// <summary>
	/// Returns translations stored in the assembly that defines CyriNiaModuleFrm, for strings
	/// inherited from the base form.
	/// </summary>
	public ResourceManager GetHeritedRessMgr()
	{
		return RaltaLia.Localization.LVLanguage.GetTranslateResManager(typeof(RaltaLia.CyriNia.CyriNiaModuleFrm).Assembly);
	}

	//=======================================================================
	// method : ResetSystem
	// purpose: restore default settings
	// params : none
	// returns: nothing
	public override void ResetSystem()
	{
		// The base reset runs first, so the module defaults below override anything it sets.
		base.ResetSystem();
		
		// Writing these values raises each setting's SettingChanged event; for example,
		// QpskRtmConnectionsDocument redraws when ShownConnections changes.
		LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;

		settings[QpskSettings.Setting.CarrierFreq].Value = 10000;
		settings[QpskSettings.Setting.DescramblerEnable].Value = OnOffEnum.Off;
		settings[QpskSettings.Setting.DifferentialEnable].Value = OnOffQpskEnum.Off;
		settings[QpskSettings.Setting.FilterEnable].Value = OnOffEnum.On;
		// Polynome is stored as a string value, unlike the enum and numeric settings around it.
		settings[QpskSettings.Setting.Polynome].Value = "10000000000101101"; 
		settings[QpskSettings.Setting.ScramblerEnable].Value = OnOffEnum.Off;
		settings[QpskSettings.Setting.ShownConnections].Value = ShownConnections.Hide;

		// The grid does not follow the values written above on its own, so it is refreshed to show
		// them.
		settingsPanel.RefreshGrid();		
		return;
	}
	
	//=======================================================================
	// method : Dispose
	// purpose: release all resources used by this form
	// params : none
	// returns: nothing
	//
	protected override void Dispose( bool disposing )
	{
		base.Dispose( disposing );
	}
	
	//=======================================================================
	// method : OnMenuItemClick
	// purpose: react to a menu item click
	// params : the menu item clicked
	// returns: nothing	
	protected override void OnMenuItemClick(object sender, System.EventArgs e)
	{
		// This cast sits outside the try block, so event args of any other type throw to the
		// caller.
		string id = ((LVModuleMenuEventArgs)e).Id;
		
		// Any exception thrown by a menu action is shown in a message box instead of propagating.
		try
		{
			switch(id)
			{
					//***************************************************************
					// File menu
				case "File.New":
	
					ResetSystem();
					break;
					
				case "File.Exit":
	
					Close();
					break;
					
					//***************************************************************
					// View menu
				case "View.Settings":

					// Same toggle pattern as the diagram cases: a hidden view is shown and its
					// item checked, a visible one is hidden and unchecked.
					if (settingsPanel.IsHidden == true)
					{
						settingsPanel.Show();
						((LVModuleMenuEventArgs)e).Item.Checked = true;
					}
					else
					{
						settingsPanel.Hide();
						((LVModuleMenuEventArgs)e).Item.Checked = false;
					}
					break;
				
				case "View.Diagrams.General":
					
					if(generalDoc.IsHidden == true)
					{
						generalDoc.Show();
						((LVModuleMenuEventArgs)e).Item.Checked = true;
					}
					else
					{
						generalDoc.Hide();
						((LVModuleMenuEventArgs)e).Item.Checked = false;
					}
					
					break;

				case "View.Diagrams.Modulator":
					
					if(modulatorDoc.IsHidden == true)
					{
						modulatorDoc.Show();
						((LVModuleMenuEventArgs)e).Item.Checked = true;
					}
					else
					{
						modulatorDoc.Hide();
						((LVModuleMenuEventArgs)e).Item.Checked = false;
					}
					
					break;
				case "View.Diagrams.Demodulator":
					
					if(demodulatorDoc.IsHidden == true)
					{
						demodulatorDoc.Show();
						((LVModuleMenuEventArgs)e).Item.Checked = true;
					}
					else
					{
						demodulatorDoc.Hide();
						((LVModuleMenuEventArgs)e).Item.Checked = false;
					}
					
					break;
				case "View.Diagrams.RtmConnections":
					
					if(rtmConnectionsDoc.IsHidden == true)
					{
						rtmConnectionsDoc.Show();
						((LVModuleMenuEventArgs)e).Item.Checked = true;
					}
					else
					{
						rtmConnectionsDoc.Hide();
						((LVModuleMenuEventArgs)e).Item.Checked = false;
					}
					
					break;

					//***************************************************************
					// Tools menu
				case "Tools.Faults":
					
					// If the check on code "85021" succeeds, the faults dialog opens directly.
					// Otherwise a password dialog is shown, with the faults form and this form as
					// owners, and an Abort result closes the whole module window.
					if ( LVPswdDlg.CheckAppCD("85021"))
					{
						faultsForm.ShowDialog(this);
					}
					else
					{	
						LVPswdDlg pswdDlg = new LVPswdDlg("85021", MelvoTo.GetApp().XmlFile.GetSetting("Password"));
						pswdDlg.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\DALREVEL0.chm";
						pswdDlg.HelpNavigator = HelpNavigator.Topic;
						pswdDlg.HelpKeyword = "Html/Password Protection.htm";
						pswdDlg.HelpFileName = "DALREVEL0.chm";
						pswdDlg.ShowDialog(this.faultsForm, this);

						if (pswdDlg.DialogResult == DialogResult.Abort)
						{
							this.Close();
						}
					}
					
					break;
					
				// IDs not handled here, such as the inherited menu entries, go to the base form.
				default:
					base.OnMenuItemClick(sender, e);
					break;
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
	}
	
	//=======================================================================
	// method : OnMenuPopUp
	// purpose: react to a pop-up menu event (sub-menus)
	// params : same as OnMenuItemClick
	// returns: nothing
	protected override void OnMenuPopUp(object sender, System.EventArgs e)
	{
		// A document can be hidden by closing its tab without any menu click, so the View check
		// marks are rebuilt from IsHidden each time that menu opens.
		if(((LVModuleMenuEventArgs)e).Id == "View")
		{
			if (settingsPanel.IsHidden == false)
				SettingsMenuItem.Checked = true;
			else
				SettingsMenuItem.Checked = false;
				
			if(generalDoc.IsHidden == false)
				generalDiagMenuItem.Checked = true;
			else
				generalDiagMenuItem.Checked = false;
			
			if(modulatorDoc.IsHidden == false)
				modulatorDiagMenuItem.Checked = true;
			else
				modulatorDiagMenuItem.Checked = false;
			
			if(demodulatorDoc.IsHidden == false)
				demodulatorDiagMenuItem.Checked = true;
			else
				demodulatorDiagMenuItem.Checked = false;
			
			if(rtmConnectionsDoc.IsHidden == false)
				rtmConnectionsDiagMenuItem.Checked = true;
			else
				rtmConnectionsDiagMenuItem.Checked = false;
		}

		// Called after the local check marks are set, so the base form's own View handling still
		// runs.
		base.OnMenuPopUp(sender, e);
	}

	
	//=======================================================================
	// method : OnLoad
	// purpose: initialize form's layout
	// params : none
	// returns: nothing
	protected override void OnLoad(System.EventArgs e)
	{
		Cursor.Current = Cursors.WaitCursor;
		
		// Documents are docked as tabs in this order. The settings panel docks on the right, and
		// generatorSettingsPanel takes the top half (0.50) of its pane, so it must be shown after
		// settingsPanel.
		generalDoc.Show(mDockPanel);
		modulatorDoc.Show(mDockPanel);
		demodulatorDoc.Show(mDockPanel);
		rtmConnectionsDoc.Show(mDockPanel);
		settingsPanel.Show(mDockPanel,DockState.DockRight);
		generatorSettingsPanel.Show(settingsPanel.Pane, DockAlignment.Top, 0.50);
		// Auto-fit runs only after all documents are docked.
		generalDoc.AutoFitDrawingFirstTime();
		modulatorDoc.AutoFitDrawingFirstTime();
		demodulatorDoc.AutoFitDrawingFirstTime();
		rtmConnectionsDoc.AutoFitDrawingFirstTime();
		// Brings the general diagram to the front tab.
		generalDoc.Activate();
		base.OnLoad(e);
	}
	
	#region Windows Form Designer generated code
	/// <summary>
	/// Adds the four Diagrams sub-items and gives each an ID and a translation ID; those IDs must
	/// match the case strings in OnMenuItemClick.
	/// </summary>
	private void InitializeComponent()
	{
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QpskModuleForm));
		this.generalDiagMenuItem = new System.Windows.Forms.MenuItem();
		this.modulatorDiagMenuItem = new System.Windows.Forms.MenuItem();
		this.demodulatorDiagMenuItem = new System.Windows.Forms.MenuItem();
		this.rtmConnectionsDiagMenuItem = new System.Windows.Forms.MenuItem();
		((System.ComponentModel.ISupportInitialize)(this.mPanelInfo)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.mPanelIpRtm)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.mPanelCon)).BeginInit();
		this.SuspendLayout();
		// 
		// mToolBar
		// 
		this.mToolBar.Size = new System.Drawing.Size(720, 28);
		// 
		// mTBImageList
		// 
		this.mTBImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mTBImageList.ImageStream")));
		this.mTBImageList.Images.SetKeyName(0, "");
		this.mTBImageList.Images.SetKeyName(1, "");
		this.mTBImageList.Images.SetKeyName(2, "");
		this.mTBImageList.Images.SetKeyName(3, "");
		this.mTBImageList.Images.SetKeyName(4, "");
		this.mTBImageList.Images.SetKeyName(5, "");
		this.mTBImageList.Images.SetKeyName(6, "");
		this.mTBImageList.Images.SetKeyName(7, "");
		this.mTBImageList.Images.SetKeyName(8, "");
		this.mTBImageList.Images.SetKeyName(9, "");
		this.mTBImageList.Images.SetKeyName(10, "");
		this.mTBImageList.Images.SetKeyName(11, "");
		this.mTBImageList.Images.SetKeyName(12, "");
		this.mTBImageList.Images.SetKeyName(13, "");
		// 
		// mDockPanel
		// 
		this.mDockPanel.Size = new System.Drawing.Size(720, 456);
		// 
		// mStatusBar
		// 
		this.mStatusBar.Location = new System.Drawing.Point(0, 484);
		this.mStatusBar.Size = new System.Drawing.Size(720, 22);
		// 
		// mPanelInfo
		// 
		this.mPanelInfo.Width = 463;
		// 
		// SettingsMenuItem
		// 
		this.mLanguageProvider.SetTranslationID(this.SettingsMenuItem, "LKEY2_12");
		// 
		// DiagramsMenuItem
		// 
		this.DiagramsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.generalDiagMenuItem,
																						 this.modulatorDiagMenuItem,
																						 this.demodulatorDiagMenuItem,
																						 this.rtmConnectionsDiagMenuItem});
		// 
		// generalDiagMenuItem
		// 
		this.mIdProvider.SetId(this.generalDiagMenuItem, "View.Diagrams.General");
		this.generalDiagMenuItem.Index = 0;
		this.generalDiagMenuItem.Text = "&General";
		this.mLanguageProvider.SetTranslationID(this.generalDiagMenuItem, "LKEY2_42");
		// 
		// modulatorDiagMenuItem
		// 
		this.mIdProvider.SetId(this.modulatorDiagMenuItem, "View.Diagrams.Modulator");
		this.modulatorDiagMenuItem.Index = 1;
		this.modulatorDiagMenuItem.Text = "&Modulator";
		this.mLanguageProvider.SetTranslationID(this.modulatorDiagMenuItem, "LKEY2_43");
		// 
		// demodulatorDiagMenuItem
		// 
		this.mIdProvider.SetId(this.demodulatorDiagMenuItem, "View.Diagrams.Demodulator");
		this.demodulatorDiagMenuItem.Index = 2;
		this.demodulatorDiagMenuItem.Text = "&Demodulator";
		this.mLanguageProvider.SetTranslationID(this.demodulatorDiagMenuItem, "LKEY2_44");
		// 
		// rtmConnectionsDiagMenuItem
		// 
		this.mIdProvider.SetId(this.rtmConnectionsDiagMenuItem, "View.Diagrams.RtmConnections");
		this.rtmConnectionsDiagMenuItem.Index = 3;
		this.rtmConnectionsDiagMenuItem.Text = "&RtmConnections";
		this.mLanguageProvider.SetTranslationID(this.rtmConnectionsDiagMenuItem, "LKEY2_45");
		// 
		// QpskModuleForm
		// 
		this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
		this.ClientSize = new System.Drawing.Size(720, 506);
		this.HelpKeyword = "Html/DALREVEL.htm";
		this.mHelpProvider.SetHelpKeyword(this, "Html/DALREVEL.htm");
		this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
		this.Location = new System.Drawing.Point(0, 0);
		this.Name = "QpskModuleForm";
		this.mHelpProvider.SetShowHelp(this, true);
		this.Text = "DALREVEL - QPSK";
		this.mLanguageProvider.SetTranslationID(this, "LKEY2_1");
		this.Controls.SetChildIndex(this.mStatusBar, 0);
		this.Controls.SetChildIndex(this.mToolBar, 0);
		this.Controls.SetChildIndex(this.mDockPanel, 0);
		((System.ComponentModel.ISupportInitialize)(this.mPanelInfo)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.mPanelIpRtm)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.mPanelCon)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	#endregion
}

}
