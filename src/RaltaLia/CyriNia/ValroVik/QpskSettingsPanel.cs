using System;
using System.Reflection;
using System.Resources;
using System.Threading;

using RaltaLia.CyriNia;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.CyriNia.ValroVik
{
	/// <summary>
	/// Panel showing the settings of the QPSK module.
	/// </summary>
	public class QpskSettingsPanel : LVSettingsPanel, ITranslatableContainer
	{
		protected LVLanguagePropertyProvider languageProvider;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Initializes a new instance of the <see cref="QpskSettingsPanel"/> class.
		/// </summary>
		public QpskSettingsPanel()
		{
			// This registers languageProvider after InitializeComponent creates it.
			InitializeComponent();
			LVLanguage.LanguagePropertyProviderHashtable.Add( this, languageProvider );

			// Without an application or a loaded module, no listeners are attached and the grid
			// shows nothing.
			if ( MelvoTo.GetApp() != null && MelvoTo.GetApp().CurrentModule != null )
			{
				CyriNiaModule module = (CyriNiaModule)MelvoTo.GetApp().CurrentModule;
				// Only these shown settings refresh the grid when changed; non-persistent settings
				// do not.
				module.Settings[ (int)QpskSettings.Setting.ScramblerEnable ].SettingChanged += new EventHandler( OnSettingChanged );
				module.Settings[ (int)QpskSettings.Setting.DescramblerEnable ].SettingChanged += new EventHandler( OnSettingChanged );
				module.Settings[ (int)QpskSettings.Setting.Polynome ].SettingChanged += new EventHandler( OnSettingChanged );
				module.Settings[ (int)QpskSettings.Setting.DifferentialEnable ].SettingChanged += new EventHandler( OnSettingChanged );
				module.Settings[ (int)QpskSettings.Setting.FilterEnable ].SettingChanged += new EventHandler( OnSettingChanged );
				module.Settings[ (int)QpskSettings.Setting.CarrierFreq ].SettingChanged += new EventHandler( OnSettingChanged );
			}

			SetLanguage( Thread.CurrentThread.CurrentUICulture.Name );
		}

		/// <summary>
		/// Gets the translation resource manager of this assembly.
		/// </summary>
		/// <returns>The resource manager.</returns>
		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager( Assembly.GetExecutingAssembly() );
		}

		/// <summary>
		/// Fills the property grid with the QPSK settings of the current module.
		/// </summary>
		/// <returns>The property bag, or null when no module is loaded.</returns>
		protected override PropertyBag InitializePropertyGrid()
		{
			if ( MelvoTo.GetApp() != null && MelvoTo.GetApp().CurrentModule != null )
			{
				PropertyBag bag = new PropertyBag();
				CyriNiaModule module = (CyriNiaModule)MelvoTo.GetApp().CurrentModule;
				// Only settings in the "QPSK" category are placed in the bag.
				ActivateSection( module.Settings, bag, new LVSettingCategory( "QPSK" ) );
				return bag;
			}
			// A null bag means there are no settings to show.
			return null;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Refreshes the grid when a shown setting changes.
		/// </summary>
		protected void OnSettingChanged( object sender, EventArgs args )
		{
			// The grid is redrawn so that a value corrected by the settings, such as the
			// polynomial, is shown.
			RefreshGrid();
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider( this.components );
			this.SuspendLayout();
			// 
			// propertyGrid
			// 
			this.propertyGrid.HelpVisible = true;
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
			this.propertyGrid.ToolbarVisible = true;
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\\\Helps\\\\LVCT0.chm";
			// 
			// QpskSettingsPanel
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size( 5, 13 );
			this.ClientSize = new System.Drawing.Size( 200, 200 );
			this.DockPadding.Bottom = 3;
			this.DockPadding.Top = 3;
			this.HelpFileName = "LVCT0.chm";
			this.mHelpProvider.SetHelpKeyword( this, "Html/Settings Tables.htm" );
			this.HelpKeyword = "Html/Settings Tables.htm";
			this.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.mHelpProvider.SetHelpNavigator( this, System.Windows.Forms.HelpNavigator.Topic );
			this.Name = "QpskSettingsPanel";
			this.mHelpProvider.SetShowHelp( this, true );
			this.ResumeLayout( false );
		}
		#endregion
	}
}
