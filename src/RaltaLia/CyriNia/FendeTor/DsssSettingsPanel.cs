/*
 * Shows the module's "DSSS" settings in a property grid, locks or unlocks some of them as related
 * settings change, and keeps two derived rate values current. Every setting is reached through the
 * application's current module and picked by a fixed index. The constructor hooks OnSettingChanged
 * to a set of those settings. InitializePropertyGrid builds the grid, sets the starting read-only
 * flags through InitializeReadOnly and fills the rates through UpdateBitRates. From then on
 * OnSettingChanged keeps the same pairings (27 with 26/24, 21 with 20/18), so a change to one
 * pairing must be made in both methods.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Reflection;
using RaltaLia.Localization;

namespace RaltaLia.CyriNia.FendeTor
{
	/// <summary>
	/// Summary description for DsssSettingsPanel.
	/// </summary>
	public class DsssSettingsPanel : RaltaLia.Windows.GuiComponents.LVSettingsPanel, RaltaLia.Localization.ITranslatableContainer
	{
		/// <summary>
		/// Created in InitializeComponent and registered under this panel in the shared language
		/// table by the constructor.
		/// </summary>
		protected RaltaLia.Windows.Forms.LVLanguagePropertyProvider languageProvider;
		private System.ComponentModel.IContainer components;

		#region Supply code

		#endregion Supply code

		public DsssSettingsPanel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// Must follow InitializeComponent, which creates languageProvider. The key is this new
			// instance, so Hashtable.Add does not meet a duplicate key here.
			RaltaLia.Localization.LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);

			// Without an application or current module, no handlers are attached and later setting
			// changes never reach this panel.
			if(RaltaLia.CyriNia.MelvoTo.GetApp() != null  &&  RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule != null)
			{
				// Subscribe to SettingChanged event.
				((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[1].SettingChanged +=	new EventHandler(this.OnSettingChanged);
				((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[2].SettingChanged +=	new EventHandler(this.OnSettingChanged);

				((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[8].SettingChanged +=  new EventHandler(this.OnSettingChanged);
				((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[3].SettingChanged +=	new EventHandler(this.OnSettingChanged);
				((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[9].SettingChanged +=	new EventHandler(this.OnSettingChanged);
				((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[4].SettingChanged +=	new EventHandler(this.OnSettingChanged);
				((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[14].SettingChanged +=	new EventHandler(this.OnSettingChanged);
				((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[24].SettingChanged +=	new EventHandler(this.OnSettingChanged);
                ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[18].SettingChanged +=  new EventHandler(this.OnSettingChanged);
				((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[27].SettingChanged +=	new EventHandler(this.OnSettingChanged);
				((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[21].SettingChanged +=	new EventHandler(this.OnSettingChanged);
				((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[26].SettingChanged +=	new EventHandler(this.OnSettingChanged);
				((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[20].SettingChanged +=	new EventHandler(this.OnSettingChanged);
				((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[23].SettingChanged +=	new EventHandler(this.OnSettingChanged);
				((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[17].SettingChanged +=	new EventHandler(this.OnSettingChanged);
				((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[13].SettingChanged +=	new EventHandler(this.OnSettingChanged);
				((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[10].SettingChanged +=	new EventHandler(this.OnSettingChanged);
				((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[5].SettingChanged +=	new EventHandler(this.OnSettingChanged);
				((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[28].SettingChanged += new EventHandler(this.OnSettingChanged);
				((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[0].SettingChanged +=	new EventHandler(this.OnSettingChanged);
			}
			
			// Runs after the subscriptions and applies the current UI culture's name, for example
			// "en-US".
			this.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

		
		#region Overriden controls methods.
		#endregion Overriden controls methods.

		
		#region ITranslatableContainer
		public ResourceManager GetRessMgr()
		{
			// Looks up translations in the assembly that holds this panel.
			return RaltaLia.Localization.LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}
		#endregion ITranslatableContainer

		/// <summary>
		/// Returns null when there is no application or current module, leaving the grid without a
		/// bag.
		/// </summary>
		protected override RaltaLia.PropertyBag InitializePropertyGrid()
		{
			if (RaltaLia.CyriNia.MelvoTo.GetApp() != null  &&  RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule != null)
			{
				RaltaLia.PropertyBag pb = new RaltaLia.PropertyBag();
                // Fills the bag with only the settings in the "DSSS" category of the current
                // module.
                ActivateSection(((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings, pb, new LVSettingCategory("DSSS"));
							
				// Initialize ReadOnly attribute for some settings.
				InitializeReadOnly(pb);

				// Estimate the derived rates.
				this.UpdateBitRates();

				// Read-only flags and derived rates are already set when the bag is handed back.
				return pb;
			}

			return null;
		}

		/// <summary>
		/// Marks as read-only or editable every property whose name and category both match the
		/// setting. If nothing matches, the bag is left unchanged.
		/// </summary>
		protected void SetReadOnly(RaltaLia.PropertyBag bag, LVSetting setting, ReadOnlyAttribute readOnly)
		{
			for(int i = 0; i < bag.Properties.Count; i++)
			{
				if(bag.Properties[i].Name == setting.Name  &&  bag.Properties[i].Category == setting.Category)
				{
					// Replaces the whole attribute array, so any other attributes the property had
					// are dropped.
					bag.Properties[i].Attributes = new System.Attribute[] { readOnly };
				}
			}
		}

		/// <summary>
		/// Sets the starting flags only. Afterwards OnSettingChanged applies the same rules through
		/// the base class. It reads the application without a null check, so it relies on the check
		/// in InitializePropertyGrid.
		/// </summary>
		protected void InitializeReadOnly(RaltaLia.PropertyBag bag)
		{
			LVSetting s;

			// Settings 15, 22 and 16 are always read-only. 22 and 16 hold the values computed by
			// UpdateBitRates.
			s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[15];
			this.SetReadOnly(bag, s, ReadOnlyAttribute.Yes);

			s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[22];
			this.SetReadOnly(bag, s, ReadOnlyAttribute.Yes);

			s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[16];
			this.SetReadOnly(bag, s, ReadOnlyAttribute.Yes);


			s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[27];
            // Exactly one of settings 26 and 24 stays editable: Pseudo_Random unlocks 24 and locks
            // 26, and any other mode does the reverse.
            if ((BinarySequenceMode)((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[27].Value == BinarySequenceMode.Pseudo_Random)
			{
				s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[26];
				this.SetReadOnly(bag, s, ReadOnlyAttribute.Yes);
				s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[24];
				this.SetReadOnly(bag, s, ReadOnlyAttribute.No);
			}
			else
			{
				s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[26];
				this.SetReadOnly(bag, s, ReadOnlyAttribute.No);
				s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[24];
				this.SetReadOnly(bag, s, ReadOnlyAttribute.Yes);
			}


			s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[21];
			// The same rule for the second pair: Pseudo_Random in setting 21 unlocks 18 and locks
			// 20, and any other mode does the reverse.
			if((BinarySequenceMode)((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[21].Value == BinarySequenceMode.Pseudo_Random)
			{
				s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[20];
				this.SetReadOnly(bag, s, ReadOnlyAttribute.Yes);
				s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[18];
				this.SetReadOnly(bag, s, ReadOnlyAttribute.No);
			}
			else
			{
				s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[20];
				this.SetReadOnly(bag, s, ReadOnlyAttribute.No);
				s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[18];
				this.SetReadOnly(bag, s, ReadOnlyAttribute.Yes);
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			// Runs whether or not disposing is true.
			base.Dispose( disposing );
		}

		/// <summary>
		/// Only receives events from the settings hooked up in the constructor. Senders whose Id
		/// has no case below get only the final grid refresh.
		/// </summary>
		protected void OnSettingChanged(object sender, EventArgs args)
		{
			LVSetting s;

			// Cases are keyed by the setting's Id, not by its position in Settings.
			switch(((LVSetting)sender).Id)
			{
				case 27: // BIT_RATE_MODE
					// Matches the rule in InitializeReadOnly for settings 26 and 24, now applied
					// through the base class to the live grid.
					if((BinarySequenceMode)((LVSetting)sender).Value == BinarySequenceMode.Pseudo_Random)
					{
						s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[26];
						base.SetSettingReadOnly(true, s.Name, s.Category);
						s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[24];
						base.SetSettingReadOnly(false, s.Name, s.Category);
					}
					else
					{
						s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[26];
						base.SetSettingReadOnly(false, s.Name, s.Category);
						s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[24];
						base.SetSettingReadOnly(true, s.Name, s.Category);
					}
					RefreshGrid();
					break;


				case 21: // DSSS_RATE_MODE
					// Matches the rule in InitializeReadOnly for settings 20 and 18.
					if((BinarySequenceMode)((LVSetting)sender).Value == BinarySequenceMode.Pseudo_Random)
					{
						s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[20];
						base.SetSettingReadOnly(true, s.Name, s.Category);
						s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[18];
						base.SetSettingReadOnly(false, s.Name, s.Category);
					}
					else
					{
						s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[20];
						base.SetSettingReadOnly(false, s.Name, s.Category);
						s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[18];
						base.SetSettingReadOnly(true, s.Name, s.Category);
					}
					RefreshGrid();
					break;
						

				case 14: // CHIP_RATE
					// Setting 2 is editable only while the chip rate is ChipRate._8. Its flag
					// changes only here, because InitializeReadOnly does not set it.
					if((ChipRate)((LVSetting)sender).Value == ChipRate._8)
					{
						s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[2];
						base.SetSettingReadOnly(false, s.Name, s.Category);
					}
					else
					{
						s = ((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[2];
						base.SetSettingReadOnly(true, s.Name, s.Category);
					}
					// The chip rate divides both derived rates, so both are recomputed before the
					// grid is redrawn.
					this.UpdateBitRates();
					RefreshGrid();
					break;


				// Empty case that falls through to case 10, so both selections recompute the
				// rates.
				case 5: // DSSS_RATE_SELECTION

				case 10: // BIT_RATE_SELECTION
					this.UpdateBitRates();
					RefreshGrid();
					break;


				// These settings only need a redraw to show their new values.
				case 0: // IS_SYNCHRONIZED
				case 17: // IS_PILOT_FOUND
				case 23: // IS_DESPREAD
					RefreshGrid();
					break;
			}

			// Runs for every event, including those with no matching case.
			this.propertyGrid.Refresh();
		}

		/// <summary>
		/// Update the rates derived from the sampling frequency.
		/// </summary>
		protected void UpdateBitRates()
		{
			// Estimate the derived rates.
			int bitRateSelection = (int)((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[10].Value;
			// Settings 22 and 16 get the sampling frequency divided by (selection × chip rate),
			// each as a float written with "0.##". The divisor uses the enum's underlying value.
			// For example, a frequency of 48000 with a selection of 10 and a chip rate of 8 gives
			// 48000 / 80 = "600".
			int dsssRateSelection = (int)((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[5].Value;
			// Settings 22 and 16 are locked by InitializeReadOnly, so only these writes change
			// them.
			int chipRate = (int)((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[14].Value;
			((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[22].Value = ((float)(DsssSettings.currentSamplingFreq / (bitRateSelection * chipRate))).ToString("0.##");
			((RaltaLia.LVModule)((RaltaLia.CyriNia.CyriNiaModule)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule)).Settings[16].Value = ((float)(DsssSettings.currentSamplingFreq / (dsssRateSelection * chipRate))).ToString("0.##");
		}
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            components = new System.ComponentModel.Container();
            languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(components);
            SuspendLayout();
            // 
            // propertyGrid
            // 
            propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            // 
            // mHelpProvider
            // 
            mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\\\Helps\\\\LVCT0.chm";
            // 
            // DsssSettingsPanel
            // 
            AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            ClientSize = new System.Drawing.Size(200, 200);
            HelpFileName = "LVCT0.chm";
            mHelpProvider.SetHelpKeyword(this, "Html\\Settings Tables.htm");
            HelpKeyword = "Html\\Settings Tables.htm";
            HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
            mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
            Name = "DsssSettingsPanel";
            mHelpProvider.SetShowHelp(this, true);
            ResumeLayout(false);

        }
		#endregion
	}

}
