/*
 * A property-grid panel that shows the current module's PCM settings, keeps its texts translated
 * and keeps SwitchState in step with the filter switches. The constructor hooks OnSettingChanged
 * to most PCM settings, but only when an application and a current module exist. Every hooked
 * change refreshes the grid. Changes to prefiltering, either notch or the connection view first
 * recompute SwitchState from all four.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

using RaltaLia;
using RaltaLia.Localization;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Windows.Forms;

namespace RaltaLia.CyriNia.GalveVel
{
	public class PcmSettingsPanel : LVSettingsPanel, ITranslatableContainer
	{
		/// <summary>
		/// InitializeComponent creates this provider, and the constructor registers it with
		/// LVLanguage afterwards, so InitializeComponent must run before that registration.
		/// </summary>
		protected LVLanguagePropertyProvider languageProvider;
		#region Private Members

		private System.ComponentModel.IContainer components;

		#endregion

		public PcmSettingsPanel()
		{
			LVCommonSettings settings = null;

			// Required for Windows Form Designer support
			InitializeComponent();

			// Init for Translation
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			// Events are hooked only when an application and current module exist.
			if( MelvoTo.GetApp() != null && MelvoTo.GetApp().CurrentModule != null )
			{
				settings = MelvoTo.GetApp().CurrentModule.Settings;
				// The module's settings are reached by integer id, so they must follow the
				// PcmSettings.Setting numbering.
				settings[(int)PcmSettings.Setting.ShownConnections].SettingChanged += new System.EventHandler(OnSettingChanged);
				settings[(int)PcmSettings.Setting.PreFilteringBandPassFreq].SettingChanged += new System.EventHandler(OnSettingChanged);
				settings[(int)PcmSettings.Setting.PreFiltering].SettingChanged += new System.EventHandler(OnSettingChanged);
				settings[(int)PcmSettings.Setting.EncoderLaw].SettingChanged += new System.EventHandler(OnSettingChanged);
				settings[(int)PcmSettings.Setting.EncoderBitInterruptor].SettingChanged += new System.EventHandler(OnSettingChanged);
				settings[(int)PcmSettings.Setting.DecoderLaw].SettingChanged += new System.EventHandler(OnSettingChanged);
				settings[(int)PcmSettings.Setting.DecoderOutputGain].SettingChanged += new System.EventHandler(OnSettingChanged);
				settings[(int)PcmSettings.Setting.PostFilteringNotch1].SettingChanged += new System.EventHandler(OnSettingChanged);
				settings[(int)PcmSettings.Setting.PostFilteringNotch1Freq].SettingChanged += new System.EventHandler(OnSettingChanged);
				settings[(int)PcmSettings.Setting.PostFilteringLowPassOrder].SettingChanged += new System.EventHandler(OnSettingChanged);
				settings[(int)PcmSettings.Setting.PostFilteringLowPassFreq].SettingChanged += new System.EventHandler(OnSettingChanged);
				settings[(int)PcmSettings.Setting.PostFilteringNotch2].SettingChanged += new System.EventHandler(OnSettingChanged);
				settings[(int)PcmSettings.Setting.PostFilteringNotch2Freq].SettingChanged += new System.EventHandler(OnSettingChanged);
				settings[(int)PcmSettings.Setting.DataSource].SettingChanged += new System.EventHandler(OnSettingChanged);
				settings[(int)PcmSettings.Setting.UserData].SettingChanged += new System.EventHandler(OnSettingChanged);
			}

			// Translate
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);

		}

		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}
		#region Overriden Methods

		/// <summary>
		/// Returns null when there is no application or module. Otherwise it fills a new bag from
		/// the module's settings for the PCM section. The cast throws if the current module is not
		/// a CyriNiaModule.
		/// </summary>
		protected override PropertyBag InitializePropertyGrid()
		{
			if( MelvoTo.GetApp() != null && MelvoTo.GetApp().CurrentModule != null )
			{
				PropertyBag bag = new PropertyBag();
				base.ActivateSection( ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings,
					bag, new LVSettingCategory( "PCM" ) );
				return bag;
			}
			else
				return null;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Unlike the constructor, this handler does not check for an application and module; it
		/// only runs after the constructor has hooked it to an existing module.
		/// </summary>
		protected void OnSettingChanged( object sender, System.EventArgs args )
		{
			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;
			LVSetting s = (LVSetting)sender;

			switch(s.Id)
			{
				case (int)PcmSettings.Setting.PreFiltering:
				case (int)PcmSettings.Setting.PostFilteringNotch2:
				case (int)PcmSettings.Setting.PostFilteringNotch1:
				case (int)PcmSettings.Setting.ShownConnections:
					#region SwitchState
					bool bits;
					bool link;
					// Any value other than On counts as off, and any view other than Filtering
					// counts as the links not being shown.
					bool preFiltering = (((int)settings[(int)PcmSettings.Setting.PreFiltering].Value == (int)OnOffEnum.On));

					link = (((int)settings[(int)PcmSettings.Setting.ShownConnections].Value == (int)ShownConnections.Filtering));
					bits = (((int)settings[(int)PcmSettings.Setting.PostFilteringNotch1].Value == (int)OnOffEnum.On));

					// Each off filter adds its bit: notch 2 off is 8, notch 1 off is 4,
					// prefiltering off is 1, the filtering connections add 2; the defaults of all
					// off and hidden give 13, matching DEFAULT_SWITCH_STATE.
					int switchState = (((int)settings[(int)PcmSettings.Setting.PostFilteringNotch2].Value == (int)OnOffEnum.On)? 0: 8) +
						(bits? 0 : 4) + (link? 2:0) + (preFiltering? 0 : 1);

					// With prefiltering on and the filtering connections shown, the sum is 8 + 4 +
					// 0 + 2 = 14. Assigning it goes through the settings' change handling, which
					// in PcmSettings writes SwitchState to the controller.
					settings[(int)PcmSettings.Setting.SwitchState].Value = switchState;

					break;
					#endregion
			}

			// Runs for every hooked setting, not only the four above, so the grid also picks up
			// values rewritten elsewhere, such as a reformatted bit mask.
			RefreshGrid();
		}

		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(components);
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
			this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Example Vendor\\Helps\\LVCT0.chm";
			// 
			// PcmSettingsPanel
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(200, 200);
			this.DockPadding.Bottom = 3;
			this.DockPadding.Top = 3;
			this.HelpFileName = "LVCT0.chm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/Settings Tables.htm");
			this.HelpKeyword = "Html/Settings Tables.htm";
			this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Example Vendor\\Helps\\LVCT0.chm";
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "PcmSettingsPanel";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
