/*
 * Provides a property-grid panel for editing the color settings of the running MelvaVan module.
 * The constructor builds the components, registers the language provider with LVLanguage and
 * applies the current UI culture; InitializePropertyGrid then loads the module's ColorSettings
 * under the "Color" category, returning null while no application or module exists.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using RaltaLia;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.Instruments.MelvaVan
{
	public class MelvaVanColorSettingsForm : LVSettingsPanel, ITranslatableContainer
	{
		protected LVLanguagePropertyProvider mLanguagePropertyProvider;

		private System.ComponentModel.IContainer components;

		public MelvaVanColorSettingsForm()
		{
			InitializeComponent();
			// Must follow InitializeComponent, which creates mLanguagePropertyProvider.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLanguagePropertyProvider);
			SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

		protected override void Dispose(bool bDisposing)
		{
			if (bDisposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(bDisposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			mLanguagePropertyProvider = new LVLanguagePropertyProvider(components);
			SuspendLayout();
			propertyGrid.HelpVisible = true;
			propertyGrid.Name = "propertyGrid";
			propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
			propertyGrid.Size = new System.Drawing.Size(192, 260);
			propertyGrid.ToolbarVisible = true;
			mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCTSpectrumAn0.chm";
			base.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			base.ClientSize = new System.Drawing.Size(192, 266);
			base.DockPadding.Bottom = 3;
			base.DockPadding.Top = 3;
			base.HelpFileName = "LVCTSpectrumAn0.chm";
			base.HelpKeyword = "Html/Settings.htm";
			mHelpProvider.SetHelpKeyword(this, "Html/Settings.htm");
			base.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCTSpectrumAn0.chm";
			mHelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
			base.HelpNavigator = HelpNavigator.Topic;
			base.Name = "MelvaVanColorSettingsForm";
			mHelpProvider.SetShowHelp(this, value: true);
			base.Text = "Color Settings";
			mLanguagePropertyProvider.SetTranslationID(this, "LKEY_94");
			ResumeLayout(false);
		}

		protected override PropertyBag InitializePropertyGrid()
		{
			if (MelvaVan.GetApp() != null && MelvaVan.GetApp().Module != null)
			{
				PropertyBag propertyBag = new PropertyBag();
				ActivateSection(MelvaVan.GetApp().Module.ColorSettings, propertyBag, new LVSettingCategory("Color"));
				return propertyBag;
			}
			return null;
		}

		protected void OnSettingChanged(object sender, EventArgs e)
		{
		}
	}
}
