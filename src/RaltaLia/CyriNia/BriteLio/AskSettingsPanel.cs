using System;
using System.Drawing;

using RaltaLia;
using RaltaLia.Util;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.CyriNia;
using RaltaLia.Localization;


namespace RaltaLia.CyriNia.BriteLio
{
	/// <summary>
	/// Gï¿½re un panneau rï¿½servï¿½ pour les paramï¿½tres du module.
	/// </summary>
	public class AskSettingsPanel:LVSettingsPanel, ITranslatableContainer
	{
		/// <summary>
		/// Initialise une instance de <see cref="AskSettingsPanel"/>.
		/// </summary>
		public AskSettingsPanel()
		{
			this.InitializeComponent();
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
			
			// Guards designer use or early creation, when no application or module exists yet.
			if (MelvoTo.GetApp()!=null && MelvoTo.GetApp().CurrentModule!=null)
			{
				MelvoTo.GetApp().CurrentModule.Settings[(int)AskSettings.Setting.ModulatorGain].SettingChanged += new EventHandler(this.OnSettingChanged);
				MelvoTo.GetApp().CurrentModule.Settings[(int)AskSettings.Setting.DemodulatorThreshold].SettingChanged += new EventHandler(this.OnSettingChanged);
			}
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);

		}
		/// <inheritdoc />
		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}
		/// <summary>
		/// Initialise la grille des propriï¿½tï¿½s.
		/// </summary>
		protected override PropertyBag InitializePropertyGrid()
		{
			// Returns null when there is no application or current module, so the grid stays
			// empty.
			if (MelvoTo.GetApp()!=null && MelvoTo.GetApp().CurrentModule!=null)
			{
				PropertyBag settingBag = new PropertyBag();
				// Only settings in the module's category appear in the grid.
				this.ActivateSection(((LVModule)(CyriNiaModule) MelvoTo.GetApp().CurrentModule).Settings, settingBag, new LVSettingCategory(CyriNiaStringTable.GetValue("LKEY2_1")));
				return settingBag;
			}
			else
				return null;
		}
		
		/// <summary>
		/// Libï¿½re les ressources utilisï¿½es par ce <see cref="AskSettingsPanel"/>.
		/// </summary>
		/// <param name="disposing"><c>true</c>  pour libï¿½rer les ressources managï¿½es et les ressources natives ; <c>false</c>  pour libï¿½rer seulement les ressources natives.</param>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Est appelï¿½ quand le state chaneg.
		/// Actualise les paramï¿½tres.
		/// </summary>
		protected void OnSettingChanged(object sender,EventArgs args)
		{
			// Changes made from other places, such as the hardware or diagrams, are shown in the
			// grid without rebuilding it.
			this.propertyGrid.Refresh();
		}
		#region Windows Forms Designer generated code
		/// <summary>
		/// Fournisseur des traductions du panneau.
		/// </summary>
		protected LVLanguagePropertyProvider languageProvider;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Initialise les composants.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider(this.components);
			this.SuspendLayout();
			// 
			// propertyGrid
			// 
			this.propertyGrid.HelpVisible = true;
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.ToolbarVisible = true;
			// 
			// AskSettingsPanel
			this.mHelpProvider.HelpNamespace = Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			this.AutoScaleBaseSize = new Size (5,13);
			this.ClientSize = new Size(200, 200);
			this.DockPadding.Bottom = 3;
			this.DockPadding.Top = 3;
			this.HelpFileName = "LVCT0.chm";
			mHelpProvider.SetHelpKeyword(this, "Html/Settings Tables.htm");
			this.HelpKeyword = "Html/Settings Tables.htm";
			this.HelpNamespace = Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "AskSettingsPanel";
			mHelpProvider.SetShowHelp(this, true);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
