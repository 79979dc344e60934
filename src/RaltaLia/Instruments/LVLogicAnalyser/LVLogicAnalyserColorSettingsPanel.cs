/*
 * Provides the panel that shows the instrument's colour settings in a categorised property grid.
 * The constructor builds the components, registers its language property provider with LVLanguage,
 * and applies the current UI culture. InitializePropertyGrid then fills a PropertyBag from the
 * "Color" section of the running instrument's ColorSettings.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;

namespace RaltaLia.Instruments.LVLogicAnalyser
{
	public class LVLogicAnalyserColorSettingsPanel : LVSettingsPanel, ITranslatableContainer
	{
		protected LVLanguagePropertyProvider mLanguagePropertyProvider;
		private System.ComponentModel.IContainer components;


		public LVLogicAnalyserColorSettingsPanel()
		{
			InitializeComponent();
			// This step needs the provider created in InitializeComponent, so it must come after
			// that call.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLanguagePropertyProvider);
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose (bDisposing);
		}

		protected override PropertyBag InitializePropertyGrid()
		{
			// Returns null when no instrument is running or it has no module, which leaves the
			// grid without a property bag.
			if ((LVLogicAnalyser.GetApp() != null) && (LVLogicAnalyser.GetApp().Module != null))
			{
				PropertyBag pageSelectSetupPropertyBag = new PropertyBag();

				ActivateSection(LVLogicAnalyser.GetApp().Module.ColorSettings, pageSelectSetupPropertyBag, new LVSettingCategory("Color"));
				return pageSelectSetupPropertyBag;
			}

			return null;
		}

		#region Methods
		protected void OnSettingChanged(object sender, EventArgs e)
		{
		}

		#endregion

		#region "Code généré par le Concepteur de composants Windows Forms"
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mLanguagePropertyProvider = new LVLanguagePropertyProvider(this.components);
			this.SuspendLayout();
			// 
			// propertyGrid
			// 
			this.propertyGrid.HelpVisible = true;
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.PropertySort = PropertySort.Categorized;
			this.propertyGrid.Size = new Size(192, 260);
			this.propertyGrid.ToolbarVisible = true;
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCTLogicAn0.chm";
			// 
			// LVLogicAnalyserColorSettingsPanel
			// 
			this.AutoScaleBaseSize = new Size(5, 13);
			this.ClientSize = new Size(192, 266);
			this.DockPadding.Bottom = 3;
			this.DockPadding.Top = 3;
			this.HelpFileName = "LVCTLogicAn0.chm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/Settings.htm");
			this.HelpKeyword = "Html/Settings.htm";
			this.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCTLogicAn0.chm";
			this.HelpNavigator = HelpNavigator.Topic;
			this.mHelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
			this.Name = "LVLogicAnalyserColorSettingsPanel";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Text = "Color Settings";
			this.mLanguagePropertyProvider.SetTranslationID(this, "LKEY_40");
			this.ResumeLayout(false);
		}
		#endregion
	}
}
