/*
 * Presents an oscilloscope module's settings in a property grid and keeps the grid in step with
 * setting changes. ResetBags builds two property bags from the "Scope" and "ScopeXY" setting
 * categories and shows whichever matches the XYmode value. InitializeReadOnly and OnSettingChanged
 * lock or unlock entries based on channel states, trigger values and the averaging/persistence
 * pair. The constructor subscribes OnSettingChanged to twenty settings. Each change first adjusts
 * read-only flags or derived gain values and refreshes the grid, then redraws curves and cursors
 * on the module form's graphic panel.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using System.Threading;
using RaltaLia;
using RaltaLia.Localization;
using System.Resources;

namespace RaltaLia.Instruments.LVScope
{
	public class LVScopeSettingsPanel : LVSettingsPanel, ITranslatableContainer
	{
		protected RaltaLia.PropertyBag scopeBag;
		protected RaltaLia.PropertyBag scopeXYBag;
		protected RaltaLia.PropertyBag scopeSelectedBag;
		private RaltaLia.Windows.Forms.LVLanguagePropertyProvider languageProvider;
		private System.ComponentModel.IContainer components;

		public LVScopeSettingsPanel()
		{
			LVScopeSettings settings = LVScope.GetApp().Module.Settings as LVScopeSettings;

			InitializeComponent();

			propertyGrid.ToolbarVisible = false;
			propertyGrid.HelpVisible = false;

			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
			SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);				

			// All subscriptions share one handler that switches on the sender's Id. Bandwidth1/2,
			// TriggerSource, TimeSweep, Offset1, MathFunction and VerticalTrig have no case there,
			// so for them the handler only runs its closing redraw calls.
			settings[LVScopeSettings.Setting.Channel1Setting].SettingChanged += new EventHandler(OnSettingChanged);
			settings[LVScopeSettings.Setting.Gain1].SettingChanged += new EventHandler(OnSettingChanged);
			settings[LVScopeSettings.Setting.Bandwidth1].SettingChanged += new EventHandler(OnSettingChanged);
			settings[LVScopeSettings.Setting.Channel2Setting].SettingChanged += new EventHandler(OnSettingChanged);
			settings[LVScopeSettings.Setting.Gain2].SettingChanged += new EventHandler(OnSettingChanged);
			settings[LVScopeSettings.Setting.Bandwidth2].SettingChanged += new EventHandler(OnSettingChanged);
			settings[LVScopeSettings.Setting.XYmode].SettingChanged += new EventHandler(OnSettingChanged);
			settings[LVScopeSettings.Setting.TriggerSource].SettingChanged += new EventHandler(OnSettingChanged);
			settings[LVScopeSettings.Setting.DelayTime].SettingChanged += new EventHandler(OnSettingChanged);
			settings[LVScopeSettings.Setting.TimeSweep].SettingChanged += new EventHandler(OnSettingChanged);
			settings[LVScopeSettings.Setting.Offset1].SettingChanged += new EventHandler(OnSettingChanged);
			settings[LVScopeSettings.Setting.Offset2].SettingChanged += new EventHandler(OnSettingChanged);
			settings[LVScopeSettings.Setting.TriggerSlope].SettingChanged += new EventHandler(OnSettingChanged);
			settings[LVScopeSettings.Setting.TriggerCondition].SettingChanged += new EventHandler(OnSettingChanged);
			settings[LVScopeSettings.Setting.Trigger].SettingChanged += new EventHandler(OnSettingChanged);
			settings[LVScopeSettings.Setting.TrigLevel].SettingChanged += new EventHandler(OnSettingChanged);
			settings[LVScopeSettings.Setting.MathFunction].SettingChanged += new EventHandler(OnSettingChanged);
			settings[LVScopeSettings.Setting.VerticalTrig].SettingChanged += new EventHandler(OnSettingChanged);
			settings[LVScopeSettings.Setting.Averaging].SettingChanged += new EventHandler(OnSettingChanged);
			settings[LVScopeSettings.Setting.Persistence].SettingChanged += new EventHandler(OnSettingChanged);
		}

        /// <summary>
        /// Returns without subscribing if the app or module is null. Channel 0 maps to Gain1 and
        /// channel 1 to Gain2; any other value does nothing. The constructor already subscribes
        /// both gains, so each call adds one more subscription, and OnSettingChanged then runs once
        /// more per change of that gain.
        /// </summary>
        public void InitializeScaleSettings(int channel)
        {
            if (LVScope.GetApp() == null)
                return;

            if (LVScope.GetApp().Module == null)
                return;

            LVScopeSettings settings = LVScope.GetApp().Module.Settings as LVScopeSettings;

            // Channel 1
            if (channel == 0)
                settings[LVScopeSettings.Setting.Gain1].SettingChanged += new EventHandler(OnSettingChanged);
            // Channel 2
            else if (channel == 1)
                settings[LVScopeSettings.Setting.Gain2].SettingChanged += new EventHandler(OnSettingChanged);
        }

		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

		public PropertyGrid ScopePropertyGrid
		{
			get
			{
				return this.propertyGrid;
			}
		}

		/// <summary>
		/// Rebuilds both bags from the module settings on every call. Selection, grid binding,
		/// read-only setup and refresh happen only when the module and its settings are non-null.
		/// </summary>
		public void ResetBags()
		{
			if (LVScope.GetApp() != null) 
			{
				scopeBag = new RaltaLia.PropertyBag();
				ActivateSection(LVScope.GetApp().Module.Settings, scopeBag, new LVSettingCategory("Scope"));

				scopeXYBag = new RaltaLia.PropertyBag();
				ActivateSection(LVScope.GetApp().Module.Settings, scopeXYBag, new LVSettingCategory("ScopeXY"));
			}

			if ((LVScope.GetApp() != null) 
				&& (LVScope.GetApp().Module != null) 
				&& (LVScope.GetApp().Module.Settings != null)
			)
			{
				// XYmode On selects the XY bag; any other value selects the plain Scope bag.
				if (((OnOffEnum)((LVScopeSettings)LVScope.GetApp().Module.Settings)[LVScopeSettings.Setting.XYmode].Value) == OnOffEnum.On)
				{
					scopeSelectedBag = scopeXYBag;
				}
				else
				{
					scopeSelectedBag = scopeBag;
				}

				if (propertyGrid != null)
					propertyGrid.SelectedObject = scopeSelectedBag;
			
				InitializeReadOnly(scopeSelectedBag);
			
				RefreshGrid();
			}
		}

		/// <summary>
		/// After ResetBags, this always returns the plain Scope bag, whatever XYmode holds, and
		/// re-applies the read-only flags to it.
		/// </summary>
		protected override PropertyBag InitializePropertyGrid()
		{
			ResetBags();

			scopeSelectedBag = scopeBag;
			InitializeReadOnly(scopeSelectedBag);
			
			return scopeSelectedBag;
		}

		/// <summary>
		/// XYmode and MathFunction become read-only while either channel is off. TriggerSlope is
		/// always made read-only here; only the XYmode branch of OnSettingChanged can unlock it
		/// later.
		/// </summary>
		protected virtual void InitializeReadOnly(PropertyBag bag)
		{
			LVScopeSettings setting = LVScope.GetApp().Module.Settings as LVScopeSettings;
			LVSetting s = setting[LVScopeSettings.Setting.XYmode];
			SetStateSetting(bag, IsAtLeastOneChannelOff(), s);

			s = setting[LVScopeSettings.Setting.MathFunction];
			SetStateSetting(bag, IsAtLeastOneChannelOff(), s);

			s = setting[LVScopeSettings.Setting.TriggerSlope];
			SetStateSetting( bag, true, s);
		}

		/// <summary>
		/// A property matches only when both name and category match the setting. Every matching
		/// entry has its whole Attributes array replaced by one ReadOnly attribute, so any other
		/// attributes on it are dropped. If nothing matches, the bag is left unchanged.
		/// </summary>
		protected void SetStateSetting(PropertyBag bag, bool disable, LVSetting setting)
		{
			for(int i=0; i < bag.Properties.Count; i++)
				if (bag.Properties[i].Name == setting.Name && bag.Properties[i].Category == setting.Category)
					if (disable)
						bag.Properties[i].Attributes = new Attribute[1] { ReadOnlyAttribute.Yes };
					else
						bag.Properties[i].Attributes = new Attribute[1] { ReadOnlyAttribute.No };
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider( this.components );
			this.SuspendLayout();
			// 
			// propertyGrid
			// 
			this.propertyGrid.HelpVisible = true;
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
			this.propertyGrid.Size = new System.Drawing.Size(292, 260);
			this.propertyGrid.Text = "";
			this.propertyGrid.ToolbarVisible = true;
			// 
			// LVScopeSettingsPanel
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 266);
			this.ControlBox = false;
			this.DockPadding.Bottom = 3;
			this.DockPadding.Top = 3;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LVScopeSettingsPanel";
			this.mHelpProvider.SetShowHelp( this, true);
			this.ShowInTaskbar = false;
			this.Text = "Settings";
			this.ResumeLayout( false );
		}
		#endregion	

		/// <summary>
		/// The sender must be an LVSetting, since its Id and Value are read through a cast.
		/// </summary>
		protected virtual void OnSettingChanged(object sender, EventArgs args)
		{
			LVScopeGraphicPanel scope = ((LVScopeModuleForm)LVScope.GetApp().Module.ModuleForm).ScopeGraphicPanel;
			LVScopeSettings settings = LVScope.GetApp().Module.Settings as LVScopeSettings;
			LVSetting s;

		    switch( ((LVSetting)sender).Id )
			{
				// Either channel toggle re-evaluates the same rule InitializeReadOnly applies:
				// XYmode and MathFunction are locked while at least one channel is off.
				case (int)LVScopeSettings.Setting.Channel1Setting:
				case (int)LVScopeSettings.Setting.Channel2Setting:
				{
					bool disable = IsAtLeastOneChannelOff();
					s = settings[LVScopeSettings.Setting.XYmode];
					SetSettingReadOnly(disable, s.Name, s.Category);
					s = settings[LVScopeSettings.Setting.MathFunction];
					SetSettingReadOnly(disable, s.Name, s.Category);
					RefreshGrid();
					break;
				}
                case (int)LVScopeSettings.Setting.Gain1:
                    {
                        int index = (int)settings[LVScopeSettings.Setting.Gain1].Value;
                        // The float cast comes before the division so the result keeps its
                        // fraction: a Gain1 of 500 gives 0.5, where integer division would give 0.
                        settings[LVScopeSettings.Setting.VolGain1].Value = (float)index / 1000;
                        RefreshGrid();
                        break;
                    }
                case (int)LVScopeSettings.Setting.Gain2:
                    {
                        int index = (int)settings[LVScopeSettings.Setting.Gain2].Value;
                        settings[LVScopeSettings.Setting.VolGain2].Value = (float)index / 1000;
                        RefreshGrid();
                        break;
                    }
                    
                // These settings need no flag changes, only a grid refresh before the redraw
                // below.
                case (int)LVScopeSettings.Setting.Offset2:
                case (int)LVScopeSettings.Setting.TriggerSlope:
                case (int)LVScopeSettings.Setting.TrigLevel:
				case (int)LVScopeSettings.Setting.TriggerCondition:
                case (int)LVScopeSettings.Setting.Trigger:
                case (int)LVScopeSettings.Setting.DelayTime:
				{
					RefreshGrid();
					break;
				}
				// XY mode On swaps in the XY bag and locks the channel, delay, sweep, time-base
				// and math settings. Off swaps back and unlocks them.
				case (int)LVScopeSettings.Setting.XYmode:
				{
					bool disable = (OnOffEnum)((LVSetting)sender).Value == OnOffEnum.On;
					if (disable)
						scopeSelectedBag = scopeXYBag;
					else
						scopeSelectedBag = scopeBag;

					propertyGrid.SelectedObject = scopeSelectedBag;

					s = settings[LVScopeSettings.Setting.Channel1Setting];
					this.SetSettingReadOnly(disable, s.Name, s.Category );

					s = settings[LVScopeSettings.Setting.Channel2Setting];
					this.SetSettingReadOnly(disable, s.Name, s.Category );

					s = settings[LVScopeSettings.Setting.DelayTime];
					this.SetSettingReadOnly(disable, s.Name, s.Category );

					s = settings[LVScopeSettings.Setting.TimeSweep];
					this.SetSettingReadOnly(disable, s.Name, s.Category );

					s = settings[LVScopeSettings.Setting.TimeBase];
					this.SetSettingReadOnly(disable, s.Name, s.Category );

					s = settings[LVScopeSettings.Setting.TriggerCondition];
					// TriggerSlope is locked when XY is on, or when both TriggerCondition and
					// Trigger are 0. For example, XY off, TriggerCondition 0 and Trigger 2 give
					// disable2 false, so the slope becomes editable.
					bool disable2 = (int)s.Value == 0;
					s = settings[LVScopeSettings.Setting.Trigger];
					disable2 = disable2 && ((int)s.Value == 0);

					s = settings[LVScopeSettings.Setting.TriggerSlope];
					this.SetSettingReadOnly(disable || disable2, s.Name, s.Category );

					s = settings[LVScopeSettings.Setting.TriggerStatus];
					// disable2 is reused here: TrigLevel depends only on XY mode and on
					// TriggerStatus being 0, not on the trigger values checked above.
					disable2 = ((int)s.Value == 0);

					s = settings[LVScopeSettings.Setting.TrigLevel];
					this.SetSettingReadOnly(disable || disable2, s.Name, s.Category );

					s = settings[LVScopeSettings.Setting.MathFunction];
					this.SetSettingReadOnly(disable , s.Name, s.Category );

					SynchronizeAveragingAndPersistenceReadOnly();

					RefreshGrid();
					break;

				}

				// Changing either member of the pair re-evaluates both locks.
				// SynchronizeAveragingAndPersistenceReadOnly refreshes the grid itself.
				case (int)LVScopeSettings.Setting.Averaging:
				case (int)LVScopeSettings.Setting.Persistence:
				{
					SynchronizeAveragingAndPersistenceReadOnly();
					break;
				}
			}
			// These calls run after every subscribed setting change, including settings with no
			// case above, so the display always reflects the new values.
			scope.DisplayCurves();
			scope.DisplayCursors();
			scope.UpdateCursorsData();
			scope.UpdateOtherData();
		}

		/// <summary>
		/// True when Channel1Setting or Channel2Setting is Off; false only when both are on.
		/// </summary>
		protected bool IsAtLeastOneChannelOff()
		{
			LVScopeSettings settings = LVScope.GetApp().Module.Settings as LVScopeSettings;
			int index = (int)LVScopeSettings.Setting.Channel1Setting;
			bool ch1 = ((OnOffEnum)settings[index].Value) == OnOffEnum.Off;
			
			index = (int)LVScopeSettings.Setting.Channel2Setting;
			return ch1 || (((OnOffEnum)settings[index].Value) == OnOffEnum.Off);
		}

		protected bool IsExternalTrig()
		{
			LVScopeSettings settings = LVScope.GetApp().Module.Settings as LVScopeSettings;
			int index = (int)LVScopeSettings.Setting.TriggerSource;
			// True only when TriggerSource equals the Ext source value.
			return (((LVScopeSettings.Source)settings[index].Value) == LVScopeSettings.Source.Ext);
		}

		protected void SynchronizeAveragingAndPersistenceReadOnly()
		{
			// method that synchronize the two properties of scope (Persistence and Averaging) : no one can be select in the same time

			// We define the two settings
			LVScopeSettings scopeSettings = LVScope.GetApp().Module.Settings as LVScopeSettings;
			LVSetting averSetting = scopeSettings[LVScopeSettings.Setting.Averaging];
			LVScopeSettings.Averaging averValue = (LVScopeSettings.Averaging)averSetting.Value;
			LVSetting perSetting = scopeSettings[LVScopeSettings.Setting.Persistence];  
			bool persistenceValue = ((LVScopeSettings.Persistence)perSetting.Value != LVScopeSettings.Persistence.Off);
			bool averagingValue = (averValue != LVScopeSettings.Averaging.Off);

			// Each setting is locked while the other is not Off. For example, Persistence set to
			// anything but Off with Averaging Off makes Averaging read-only and leaves Persistence
			// editable. If both are already non-Off, both end up read-only.
			SetSettingReadOnly(persistenceValue, averSetting.Name, averSetting.Category);
			SetSettingReadOnly(averagingValue, perSetting.Name, perSetting.Category);
			
			RefreshGrid();
		}
	}
}
