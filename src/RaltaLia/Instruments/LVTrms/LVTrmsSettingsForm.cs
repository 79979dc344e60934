/*
 * Shows the true-RMS settings in a property grid whose content follows the measuring mode.
 * InitializePropertyGrid builds two property bags, each holding the shared 'Trms' section plus
 * either the dBm or the volts range section, and returns the one matching the current Mode.
 * OnSettingsChanged repeats that choice and swaps the grid's object, so it relies on the bags
 * already having been built. The constructor also registers the form's language provider and
 * applies the current UI culture.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using RaltaLia;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Localization;

namespace RaltaLia.Instruments.LVTrms
{
	public class LVTrmsSettingsForm : LVSettingsPanel, ITranslatableContainer
	{
        #region LanguageProvider
        private LVLanguagePropertyProvider languageProvider;
        /// <summary>
        /// Hands this assembly's translation resources to the localization code.
        /// </summary>
        public System.Resources.ResourceManager GetRessMgr()
        {
           return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly()); 
        }

        #endregion

		private System.ComponentModel.IContainer components;
		private PropertyBag trmsVolts, trmsDBm, rangeSelected;

		public LVTrmsSettingsForm() 
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Hide Toolbar
			propertyGrid.ToolbarVisible = false;
			propertyGrid.HelpVisible = false;
            
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);
			
			// Must run after InitializeComponent, which creates the provider registered above and
			// sets this form's translation id.
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);


		}

		public void OnSettingsChanged(object sender, EventArgs args)
		{
			LVModule module = LVTrms.GetApp().Module;
			if(module != null)
			{
				// Only dBm selects the dBm bag; Volts, or any other value, falls back to the volts
				// bag.
				if( (Mode)module.Settings[(int)LVTrmsSettings.Setting.Mode].Value == Mode.dBm)
				{
					rangeSelected = trmsDBm;
				}
				else
				{
					rangeSelected = trmsVolts;
				}
				propertyGrid.SelectedObject = rangeSelected;
			}
		}

		protected override void Dispose( bool disposing )
		{
			if(disposing && ((components != null)))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		protected override PropertyBag InitializePropertyGrid()
		{
			// Without an app the bags are not built, and the returned field keeps its earlier
			// value, which is null on the first call.
			if ( LVTrms.GetApp() != null )
			{
				trmsDBm = new PropertyBag();
				ActivateSection(LVTrms.GetApp().Module.Settings, 
								trmsDBm, // PropertyBag
                                new LVSettingCategory( "Trms" ) );

				ActivateSection(LVTrms.GetApp().Module.Settings, 
								trmsDBm, // PropertyBag
                                new LVSettingCategory( "TrmsDBm" ) );

				trmsVolts = new PropertyBag();
                ActivateSection(LVTrms.GetApp().Module.Settings, 
								trmsVolts, // PropertyBag
                                new LVSettingCategory( "Trms" ) );

               ActivateSection(LVTrms.GetApp().Module.Settings, 
								trmsVolts, // PropertyBag
                                new LVSettingCategory( "TrmsVolts" ) );

               if ( (Mode)LVTrms.GetApp().Module.Settings[(int)LVTrmsSettings.Setting.Mode].Value == Mode.dBm )
			   {
				  rangeSelected = trmsDBm;
			   }
			   else
			   {
				  rangeSelected = trmsVolts;
			   }
			  
			}
			return rangeSelected;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{            
			this.components = new System.ComponentModel.Container();
            this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.SuspendLayout();
			// 
			// propertyGrid
			// 
			this.propertyGrid.Size = new System.Drawing.Size(162, 145);
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCTTrueRms0.chm";
			// 
			// Settings Form
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(162, 151);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpFileName = "LVCTTrueRms0.chm";
            this.mHelpProvider.SetHelpKeyword(this, "Html/Settings.htm");
			this.HelpKeyword = "Html/Settings.htm";
			this.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCTTrueRms0.chm";
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.Location = new System.Drawing.Point(200, 200);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LVTrmsSettingsForm";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockRightAutoHide;
			this.ShowInTaskbar = false;
			this.TabText = "Settings";
			this.Text = "Settings";
            this.languageProvider.SetTranslationID(this, "LKEY_10");
			this.ResumeLayout(false);

		}
		#endregion

	}
}
