/*
 * Shows the FHSS category of the current module's settings in a property grid and keeps two pairs
 * of sequence-number settings mutually exclusive. When the grid is built, InitializePropertyGrid
 * gathers the section into a PropertyBag and InitializeReadOnly marks each pair by its sequence
 * mode. Later, the constructor's subscriptions send each change of an observed setting to
 * OnSettingChanged, which applies the same rule to the live grid through SetSettingReadOnly and
 * refreshes it. Settings are read from the module that is current at call time, not kept in
 * fields.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using System.Resources;
using System.Reflection;
using WeifenLuo.WinFormsUI.Docking;
using RaltaLia;
using RaltaLia.Acq;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.CyriNia;

namespace RaltaLia.CyriNia.NorvoRo
{
	public partial class FhssSettingsPanel : LVSettingsPanel, ITranslatableContainer
	{
		/// <summary>
		/// Indexes into the module's Settings: mode 33 governs the pair 32 and 29, mode 27 governs
		/// 26 and 23, and 8 and 4 are kept read-only.
		/// </summary>
		private const int FhssSequenceModeId = 33;
		private const int FhssDs1AdditiveActiveSequenceNumberId = 32;
		private const int FhssDs1BinaryActiveSequenceNumberId = 29;
		private const int FhssDs3SequenceModeId = 27;
		private const int FhssDs3AdditiveActiveSequenceNumberId = 26;
		private const int FhssDs3BinaryActiveSequenceNumberId = 23;
		private const int FhssF1Id = 8;
		private const int FhssNumberSequencesId = 4;

		// Settings of the FHSS section whose changes are observed
		private static readonly int[] ObservedSettingIds = { 33, 30, 32, 31, 29, 28, 27, 24, 26, 25, 23, 22, 6, 1, 21, 0, 5, 7, 2, 3, 20, 19, 8, 4 };

		/// <summary>
		/// Required designer variable.
		/// </summary>
		protected LVLanguagePropertyProvider	languageProvider;
		
		public FhssSettingsPanel()
		{			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Registers the provider under this panel as its key, so it must come after
			// InitializeComponent, which creates the provider.
			LVLanguage.LanguagePropertyProviderHashtable.Add (this, languageProvider);

			//
			// Observe changes in settings
			//
			if (MelvoTo.GetApp() != null && MelvoTo.GetApp().CurrentModule != null)
			{
				// Any module that is not a CyriNiaModule makes this cast throw
				// InvalidCastException.
				CyriNiaModule module = (CyriNiaModule)MelvoTo.GetApp().CurrentModule;
				foreach (int id in ObservedSettingIds)
				{
					// Every observed setting, not just the two modes, is routed to
					// OnSettingChanged, so any change among them refreshes the grid.
					module.Settings[id].SettingChanged += new EventHandler (OnSettingChanged);
				}
			}

			// Runs last, once the provider is registered, using the name of the thread's current
			// UI culture.
			SetLanguage (Thread.CurrentThread.CurrentUICulture.Name);
		}

		#region Localization

		public ResourceManager GetRessMgr ()
		{
			// Looks up translations in the assembly that holds this panel.
			return LVLanguage.GetTranslateResManager (Assembly.GetExecutingAssembly ());
		}

		#endregion

		/// <summary>
		/// Returns null when there is no application or current module, so callers get no bag then.
		/// </summary>
		protected override RaltaLia.PropertyBag InitializePropertyGrid ()
		{
			if (MelvoTo.GetApp() != null && MelvoTo.GetApp().CurrentModule != null)
			{
				PropertyBag bag = new PropertyBag ();

				ActivateSection (((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings, bag, new RaltaLia.LVSettingCategory("FHSS"));
				// Must follow ActivateSection, because SetReadOnly can only mark properties
				// already in the bag.
				InitializeReadOnly (bag);

				return bag;
			}

			return null;
		}

		/// <summary>
		/// Matches on both name and category, so a name repeated in another category is left alone.
		/// Every match has its Attributes replaced by an array holding only the given attribute, so
		/// attributes set earlier on it are lost. When nothing matches, the bag is unchanged.
		/// </summary>
		protected void SetReadOnly (PropertyBag bag, RaltaLia.LVSetting setting, ReadOnlyAttribute readOnly)
		{
			for (int i = 0; i < bag.Properties.Count; i++)
			{
				if (bag.Properties[i].Name == setting.Name && bag.Properties[i].Category == setting.Category)
				{
					bag.Properties[i].Attributes = new Attribute[] {readOnly};
				}
			}
		}

		protected void InitializeReadOnly (PropertyBag bag)
		{
			// Assumes an application and current module exist, which InitializePropertyGrid checks
			// before calling.
			RaltaLia.LVSetting setting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[FhssSequenceModeId];
			// In Pseudo_Random mode the binary number is editable and the additive one read-only.
			// Every other mode does the opposite. OnSettingChanged applies the same rule live, so
			// the two must stay in step.
			if ((BinarySequenceMode) setting.Value == BinarySequenceMode.Pseudo_Random)
			{
				// For example, with mode 33 at Pseudo_Random, setting 32 is locked and 29
				// editable, while any other mode unlocks 32 and locks 29.
				setting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[FhssDs1AdditiveActiveSequenceNumberId];
				SetReadOnly (bag, setting, ReadOnlyAttribute.Yes);
				setting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[FhssDs1BinaryActiveSequenceNumberId];
				SetReadOnly (bag, setting, ReadOnlyAttribute.No);
			}
			else
			{
				setting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[FhssDs1AdditiveActiveSequenceNumberId];
				SetReadOnly (bag, setting, ReadOnlyAttribute.No);
				setting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[FhssDs1BinaryActiveSequenceNumberId];
				SetReadOnly (bag, setting, ReadOnlyAttribute.Yes);
			}

			// The same rule for the second pair, with mode 27 deciding between 26 and 23.
			setting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[FhssDs3SequenceModeId];
			if ((BinarySequenceMode) setting.Value == BinarySequenceMode.Pseudo_Random)
			{
				setting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[FhssDs3AdditiveActiveSequenceNumberId];
				SetReadOnly (bag, setting, ReadOnlyAttribute.Yes);
				setting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[FhssDs3BinaryActiveSequenceNumberId];
				SetReadOnly (bag, setting, ReadOnlyAttribute.No);
			}
			else
			{
				setting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[FhssDs3AdditiveActiveSequenceNumberId];
				SetReadOnly (bag, setting, ReadOnlyAttribute.No);
				setting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[FhssDs3BinaryActiveSequenceNumberId];
				SetReadOnly (bag, setting, ReadOnlyAttribute.Yes);
			}

			// Locked whatever the modes are; OnSettingChanged never unlocks them.
			setting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[FhssF1Id];
			SetReadOnly (bag, setting, ReadOnlyAttribute.Yes);
			setting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[FhssNumberSequencesId];
			SetReadOnly (bag, setting, ReadOnlyAttribute.Yes);
		}

		protected void OnSettingChanged (object sender, EventArgs args)
		{	
			// The cast assumes every sender is an LVSetting, which holds for the subscriptions
			// made in the constructor.
			switch(((RaltaLia.LVSetting)sender).Id)
			{
				// Works on the live grid by name and category instead of on a bag. RefreshGrid
				// then shows the new read-only state.
				case FhssSequenceModeId :

					if ((BinarySequenceMode)((RaltaLia.LVSetting)sender).Value == BinarySequenceMode.Pseudo_Random)
					{
						// Disable the next fixed settings, Enable the next ones
						var setting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[FhssDs1AdditiveActiveSequenceNumberId];
						SetSettingReadOnly(true, setting.Name, setting.Category);
						setting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[FhssDs1BinaryActiveSequenceNumberId];
						SetSettingReadOnly(false, setting.Name, setting.Category);
					}
					else
					{
						var setting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[FhssDs1AdditiveActiveSequenceNumberId];
						SetSettingReadOnly(false, setting.Name, setting.Category);
						setting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[FhssDs1BinaryActiveSequenceNumberId];
						SetSettingReadOnly(true, setting.Name, setting.Category);
					}
					RefreshGrid();
					break;

				case FhssDs3SequenceModeId :

					if ((BinarySequenceMode)((RaltaLia.LVSetting)sender).Value == BinarySequenceMode.Pseudo_Random)
					{
						// Disable the next fixed settings, Enable the next ones
						var setting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[FhssDs3AdditiveActiveSequenceNumberId];
						SetSettingReadOnly(true, setting.Name, setting.Category);
						setting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[FhssDs3BinaryActiveSequenceNumberId];
						SetSettingReadOnly(false, setting.Name, setting.Category);
					}
					else
					{
						var setting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[FhssDs3AdditiveActiveSequenceNumberId];
						SetSettingReadOnly(false, setting.Name, setting.Category);
						setting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[FhssDs3BinaryActiveSequenceNumberId];
						SetSettingReadOnly(true, setting.Name, setting.Category);
					}
					RefreshGrid();
					break;
			}
			
			// Runs for every observed setting, including those that change no read-only state, so
			// their new values appear in the grid.
			propertyGrid.Refresh();
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Creates the container first because the language provider is built with it, and Dispose
		/// later releases that container.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(components);
			this.SuspendLayout();
			// 
			// propertyGrid
			// 
			this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + @"\Zallevia Didactic\Helps\LVCT0.chm";
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(200, 200);
			this.HelpFileName = "LVCT0.chm";
			this.mHelpProvider.SetHelpKeyword(this, @"Html\Settings Tables.htm");
			this.HelpKeyword = @"Html\Settings Tables.htm";
			this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + @"\Zallevia Didactic\Helps\LVCT0.chm";
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.Name = "FhssSettingsPanel";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
