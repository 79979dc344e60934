/*
 * Shows the current module's generator settings in a categorized property grid and switches some
 * entries between editable and read-only depending on the values of other entries.
 * InitializePropertyGrid builds an underscore-joined list of generator tokens from the active
 * generator combination and the controller type. It has the base panel activate that section into
 * a new property bag, then InitializeReadOnly sets the starting read-only state of dependent
 * entries. The constructor subscribes OnSettingChanged to twenty generator settings, and that
 * handler applies the same read-only rules as values change, then refreshes the grid. When there
 * is no application or current module, nothing is subscribed and no bag is built.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace RaltaLia.CyriNia 
{
	public class GeneratorSettingsPanel : RaltaLia.Windows.GuiComponents.LVSettingsPanel, RaltaLia.Localization.ITranslatableContainer
	{
		#region Private variables
		/// <summary>
		/// Created inside InitializeComponent and owned by the components container, so it is null
		/// until that method has run.
		/// </summary>
		protected RaltaLia.Windows.Forms.LVLanguagePropertyProvider languageProvider;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Underscore-joined generator tokens used as the category for the settings section.
		/// InitializePropertyGrid rebuilds it on each call when an application and module exist;
		/// otherwise it keeps this starting value.
		/// </summary>
		protected string enabledGenerators = "DFG_Clock_PRBS";
		#endregion

		#region Public methods
		/// <summary>
		/// The current module must be a CyriNiaModule, because every cast below assumes that type
		/// and a cast to any other module type throws InvalidCastException.
		/// </summary>
		public GeneratorSettingsPanel() {

			// Must run before the next line, because it creates languageProvider; registering
			// earlier would store a null provider for this panel.
			InitializeComponent();
			RaltaLia.Localization.LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);

			// Without an application or current module, no setting is subscribed, so later value
			// changes will not update read-only states or refresh the grid.
			if (MelvoTo.GetApp()!=null && MelvoTo.GetApp().CurrentModule!=null)
			{
				((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.ClockFrequency].SettingChanged+=new EventHandler(OnSettingChanged);
				((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.PulseWaveformLevel].SettingChanged+=new EventHandler(OnSettingChanged);
				((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.PulseFunction].SettingChanged+=new EventHandler(OnSettingChanged);
				((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.PulseWidth].SettingChanged+=new EventHandler(OnSettingChanged);
				((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.PRBSBitRate].SettingChanged+=new EventHandler(OnSettingChanged);
				((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.PRBSWaveformLevel].SettingChanged+=new EventHandler(OnSettingChanged);
				((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.GatedBurstFunction].SettingChanged+=new EventHandler(OnSettingChanged);
				((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.GatedBurstCyclesPerGatedBurst].SettingChanged+=new EventHandler(OnSettingChanged);
				((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.NoiseLowBandwidth].SettingChanged+=new EventHandler(OnSettingChanged);
				((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.NoiseWaveformLevel].SettingChanged+=new EventHandler(OnSettingChanged);
				((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.NoiseMicrophone].SettingChanged+=new EventHandler(OnSettingChanged);
				((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.NoiseHighBandwidth].SettingChanged+=new EventHandler(OnSettingChanged);
				((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.BinarySequenceRate].SettingChanged+=new EventHandler(OnSettingChanged);
				((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.BinarySequenceMessage].SettingChanged+=new EventHandler(OnSettingChanged);
				((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.BinarySequenceFile].SettingChanged+=new EventHandler(OnSettingChanged);
				((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.BinarySequenceMode].SettingChanged+=new EventHandler(OnSettingChanged);		
				((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.BinarySequenceData].SettingChanged+=new EventHandler(OnSettingChanged);
				((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.OutputBandwidth].SettingChanged+=new EventHandler(OnSettingChanged);		
				((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.ClockEnable].SettingChanged+=new EventHandler(OnSettingChanged);
				((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.PRBSEnable].SettingChanged+=new EventHandler(OnSettingChanged);
			}	
			// Applies the culture name of the current UI thread, for example "fr-FR", so the panel
			// starts in the user's language.
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		/// <summary>
		/// Returns the translation resource manager for the assembly that contains this panel,
		/// whichever assembly called it.
		/// </summary>
		public System.Resources.ResourceManager GetRessMgr()
		{
			return RaltaLia.Localization.LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}
		#endregion

		#region Protected methods
		/// <summary>
		/// Returns null when there is no application or current module. Otherwise it returns a bag
		/// filled for the enabled generators, with dependent entries already marked read-only or
		/// editable.
		/// </summary>
		protected override RaltaLia.PropertyBag InitializePropertyGrid() {

			if (MelvoTo.GetApp()!=null && MelvoTo.GetApp().CurrentModule!=null)
			{
				// Looks up the controller registered for IGeneratorController and casts it to
				// IRtmController. Its type is used only below to decide whether Noise can be
				// listed.
				RaltaLia.Acq.Rtm.ControllerType AcqType = ((RaltaLia.Acq.Rtm.IRtmController)((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).AcqFactory.GetInstanceOf(typeof(RaltaLia.CyriNia.IGeneratorController) )).GetControllerType();
				RaltaLia.PropertyBag bag = new RaltaLia.PropertyBag();

				GeneratorCombination Combination;

				// Flags value. Each generator kind is tested below with a bitwise AND, so any mix
				// of flags is allowed.
				Combination = CyriNiaModuleFrm.GeneratorCombination;

				// Cleared before each rebuild, so tokens from an earlier call never carry over.
				// Because of this, the first token appended always takes the branch without the
				// leading underscore.
				enabledGenerators = "";
				// The three branches exclude one another: both function generators give the single
				// token DFG, and only one of them alone gives FGA or FGB. Example: A, B, Clock and
				// PRBS give "DFG_Clock_PRBS"; B and PRBS alone give "FGB_PRBS".
				if((Combination & GeneratorCombination.FuncGeneratorA) != 0 && (Combination & GeneratorCombination.FuncGeneratorB) != 0)
				{
					if (enabledGenerators == "")
		            {
			            enabledGenerators +="DFG";
		            }
					else
					{
						enabledGenerators +="_DFG";
					}
				}
				else if((Combination & GeneratorCombination.FuncGeneratorA) != 0)
				{
					if (enabledGenerators == "")
		            {
			            enabledGenerators +="FGA";
		            }
					else
					{
						enabledGenerators +="_FGA";
					}
				}
				else if((Combination & GeneratorCombination.FuncGeneratorB) != 0)
				{
					if (enabledGenerators == "")
		            {
			            enabledGenerators +="FGB";
		            }
					else
					{
						enabledGenerators +="_FGB";
					}
				}

				// Clock follows any function generator token. Example: only FuncGeneratorA and
				// Clock set gives "FGA_Clock".
				if((Combination & GeneratorCombination.Clock) != 0)
				{
					if (enabledGenerators == "")
		            {
			            enabledGenerators +="Clock";
		            }
					else
					{
						enabledGenerators +="_Clock";
					}
				}

		        // PRBS comes after Clock, so the token order is always function generator, Clock,
		        // PRBS, Noise, whichever flags are set.
		        if((Combination & GeneratorCombination.PRBS) != 0)
		        {
			        if (enabledGenerators == "")
		            {
			            enabledGenerators +="PRBS";
		            }
					else
					{
						enabledGenerators +="_PRBS";
					}
		        }

		        // Noise is listed only when its flag is set and the controller type equals
		        // LV9431_20. With any other controller the Noise flag is ignored.
		        if((((Combination & GeneratorCombination.Noise) != 0) && (AcqType == RaltaLia.Acq.Rtm.ControllerType.LV9431_20)))
		        {
			        // Example: FuncGeneratorB plus Noise on an LV9431_20 controller gives
			        // "FGB_Noise"; the same flags on any other controller give "FGB". With no flag
			        // set, the string stays empty.
			        if (enabledGenerators == "")
		            {
			            enabledGenerators +="Noise";
		            }
					else
					{
						enabledGenerators +="_Noise";
					}
		        }

				// Passes the module's generator settings, the new bag and a category built from
				// the token string to the base panel. InitializeReadOnly scans bag.Properties, so
				// it must run after this call.
				base.ActivateSection(((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings, bag, new RaltaLia.LVSettingCategory(enabledGenerators));

				// The bag is new on every call, so read-only attributes from earlier bags are lost
				// and have to be set again from the current setting values.
				InitializeReadOnly(bag);

				return bag;
			}

			return null;
		}

		/// <summary>
		/// Matches on both name and category, so equally named settings in other categories are
		/// left alone. Every matching entry is changed, and with no match the bag stays unchanged.
		/// The attribute array is replaced, not extended, so any other attributes on a matched
		/// property are dropped.
		/// </summary>
		protected void SetReadOnly(RaltaLia.PropertyBag bag, RaltaLia.LVSetting setting, System.ComponentModel.ReadOnlyAttribute readOnly) 
		{
			for(int i = 0; i< bag.Properties.Count; i++)
			{
				if(bag.Properties[i].Name == setting.Name && bag.Properties[i].Category == setting.Category)
				{
					bag.Properties[i].Attributes = new System.Attribute[] { readOnly };
				}
			}
		}

		/// <summary>
		/// Sets the starting read-only state using the same rules OnSettingChanged applies later,
		/// so a freshly built grid matches what live edits would produce. It reads the current
		/// module without a null check, so it may only run when an application and module exist.
		/// </summary>
		protected void InitializeReadOnly(RaltaLia.PropertyBag bag)
		{
			RaltaLia.LVSetting tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.PulseFunction];

			// Three-way rule used for each selector here: DC makes both dependent entries
			// read-only, Pulse makes both editable, and any other function makes only the first
			// read-only. Example: a Pulse function that is neither DC nor Pulse leaves PulseWidth
			// read-only and ClockFrequency editable.
			if (((RaltaLia.CyriNia.GeneratorSettings.Function)tempSetting.Value) ==  RaltaLia.CyriNia.GeneratorSettings.Function.DC)
			{
				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.PulseWidth];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.Yes);

				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.ClockFrequency];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.Yes);
			}
			else if (((RaltaLia.CyriNia.GeneratorSettings.Function)tempSetting.Value) ==  RaltaLia.CyriNia.GeneratorSettings.Function.Pulse)
			{
				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.PulseWidth];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.No);

				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.ClockFrequency];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.No);
			}
			else
			{
				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.PulseWidth];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.Yes);

				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.ClockFrequency];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.No);
			}

			// Same rule for the gated burst function, applied to the cycles-per-burst count and
			// the PRBS bit rate.
			tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.GatedBurstFunction];
			
			if (((RaltaLia.CyriNia.GeneratorSettings.Function)tempSetting.Value) ==  RaltaLia.CyriNia.GeneratorSettings.Function.DC)
			{
				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.GatedBurstCyclesPerGatedBurst];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.Yes);

				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.PRBSBitRate];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.Yes);
			}
			else if (((RaltaLia.CyriNia.GeneratorSettings.Function)tempSetting.Value) ==  RaltaLia.CyriNia.GeneratorSettings.Function.Pulse)
			{
				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.GatedBurstCyclesPerGatedBurst];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.No);

				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.PRBSBitRate];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.No);
			}
			else
			{
				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.GatedBurstCyclesPerGatedBurst];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.Yes);

				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.PRBSBitRate];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.No);
			}

			// Same three-way rule, driven by the NoiseMicrophone value read as a Function, applied
			// to the high and low noise bandwidths.
			tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.NoiseMicrophone];

			if (((RaltaLia.CyriNia.GeneratorSettings.Function)tempSetting.Value) ==  RaltaLia.CyriNia.GeneratorSettings.Function.DC)
			{
				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.NoiseHighBandwidth];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.Yes);

				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.NoiseLowBandwidth];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.Yes);
			}
			else if (((RaltaLia.CyriNia.GeneratorSettings.Function)tempSetting.Value) ==  RaltaLia.CyriNia.GeneratorSettings.Function.Pulse)
			{
				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.NoiseHighBandwidth];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.No);

				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.NoiseLowBandwidth];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.No);
			}
			else
			{
				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.NoiseHighBandwidth];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.Yes);

				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.NoiseLowBandwidth];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.No);
			}

			tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.BinarySequenceMode];
			// Two-way rule: Pseudo_Random makes the sequence data read-only and the message
			// editable; any other mode makes the data editable and the message read-only.
			if (((RaltaLia.CyriNia.GeneratorSettings.BinarySequenceMode)tempSetting.Value) ==  RaltaLia.CyriNia.GeneratorSettings.BinarySequenceMode.Pseudo_Random)
			{
				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.BinarySequenceData];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.Yes);

				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.BinarySequenceMessage];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.No);
			}
			else
			{
				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.BinarySequenceData];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.No);

				tempSetting = ((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)RaltaLia.CyriNia.GeneratorSettings.Id.BinarySequenceMessage];
				SetReadOnly(bag, tempSetting, ReadOnlyAttribute.Yes);
			}
		}

		/// <summary>
		/// Dispose resources
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only on an explicit dispose is the container released, and with it languageProvider,
			// which was created inside it.
			if( disposing ) 
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// Runs for both disposing and finalizer paths, so the base panel always releases its
			// own resources.
			base.Dispose( disposing );
		}
		#endregion

		#region Event Management methods
		/// <summary>
		/// Raised by any of the subscribed settings. Selector changes update the read-only state of
		/// their dependent entries through the base panel, using the same rules as
		/// InitializeReadOnly. Every handled case ends with RefreshGrid, so the displayed values
		/// and states match the settings.
		/// </summary>
		protected void OnSettingChanged(object sender, EventArgs args)
		{
			LVSetting tempSetting;

			// The sender must be an LVSetting; any other sender throws InvalidCastException before
			// any case runs.
			switch( ((LVSetting)sender).Id )
			{
				case (int)RaltaLia.CyriNia.GeneratorSettings.Id.PulseWidth:
				{
					base.RefreshGrid();
					break;
				}

				case (int)CyriNia.GeneratorSettings.Id.ClockFrequency:
				{
					base.RefreshGrid();
					break;
				}

				// Same three-way rule as in InitializeReadOnly: DC locks PulseWidth and
				// ClockFrequency, Pulse unlocks both, and any other function locks only
				// PulseWidth.
				case (int)GeneratorSettings.Id.PulseFunction:
				{
					if (((GeneratorSettings.Function)((LVSetting)sender).Value) ==  GeneratorSettings.Function.DC)
					{
						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.PulseWidth];
						// Entries are addressed by setting name and category, the same pair
						// SetReadOnly matches on in a bag.
						base.SetSettingReadOnly(true, tempSetting.Name, tempSetting.Category);

						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.ClockFrequency];
						base.SetSettingReadOnly(true, tempSetting.Name, tempSetting.Category);
					}
					else if (((GeneratorSettings.Function)((LVSetting)sender).Value) ==  GeneratorSettings.Function.Pulse)
					{
						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.PulseWidth];
						base.SetSettingReadOnly(false, tempSetting.Name, tempSetting.Category);
						base.SetSettingReadOnly(false, tempSetting.Name, tempSetting.Category);

						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.ClockFrequency];
						base.SetSettingReadOnly(false, tempSetting.Name, tempSetting.Category);
					}
					else
					{
						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.PulseWidth];
						base.SetSettingReadOnly(true, tempSetting.Name, tempSetting.Category);

						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.ClockFrequency];
						base.SetSettingReadOnly(false, tempSetting.Name, tempSetting.Category);
					}

					base.RefreshGrid();
					break;
				}

				// Same rule applied to the cycles-per-burst count and the PRBS bit rate.
				case (int)GeneratorSettings.Id.GatedBurstFunction:
				{
					if (((GeneratorSettings.Function)((LVSetting)sender).Value) ==  GeneratorSettings.Function.DC)
					{
						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.GatedBurstCyclesPerGatedBurst];
						base.SetSettingReadOnly(true, tempSetting.Name, tempSetting.Category);

						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.PRBSBitRate];
						base.SetSettingReadOnly(true, tempSetting.Name, tempSetting.Category);
					}
					else if (((GeneratorSettings.Function)((LVSetting)sender).Value) ==  GeneratorSettings.Function.Pulse)
					{
						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.GatedBurstCyclesPerGatedBurst];
						base.SetSettingReadOnly(false, tempSetting.Name, tempSetting.Category);
						base.SetSettingReadOnly(false, tempSetting.Name, tempSetting.Category);

						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.PRBSBitRate];
						base.SetSettingReadOnly(false, tempSetting.Name, tempSetting.Category);
					}
					else
					{
						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.GatedBurstCyclesPerGatedBurst];
						base.SetSettingReadOnly(true, tempSetting.Name, tempSetting.Category);

						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.PRBSBitRate];
						base.SetSettingReadOnly(false, tempSetting.Name, tempSetting.Category);
					}

					base.RefreshGrid();
					break;
				}

				// Same rule, reading the NoiseMicrophone value as a Function, applied to the high
				// and low noise bandwidths.
				case (int)GeneratorSettings.Id.NoiseMicrophone:
				{
					if (((GeneratorSettings.Function)((LVSetting)sender).Value) ==  GeneratorSettings.Function.DC)
					{
						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.NoiseHighBandwidth];
						base.SetSettingReadOnly(true, tempSetting.Name, tempSetting.Category);

						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.NoiseLowBandwidth];
						base.SetSettingReadOnly(true, tempSetting.Name, tempSetting.Category);
					}
					else if (((GeneratorSettings.Function)((LVSetting)sender).Value) ==  GeneratorSettings.Function.Pulse)
					{
						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.NoiseHighBandwidth];
						base.SetSettingReadOnly(false, tempSetting.Name, tempSetting.Category);

						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.NoiseLowBandwidth];
						base.SetSettingReadOnly(false, tempSetting.Name, tempSetting.Category);
					}
					else
					{
						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.NoiseHighBandwidth];
						base.SetSettingReadOnly(true, tempSetting.Name, tempSetting.Category);

						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.NoiseLowBandwidth];
						base.SetSettingReadOnly(false, tempSetting.Name, tempSetting.Category);
					}

					base.RefreshGrid();
					break;
				}

				case (int)GeneratorSettings.Id.PulseWaveformLevel:
				{
					base.RefreshGrid();
					break;
				}

				case (int)GeneratorSettings.Id.NoiseHighBandwidth:
				{
					base.RefreshGrid();
					break;
				}

				case (int)GeneratorSettings.Id.GatedBurstCyclesPerGatedBurst:
				{
					base.RefreshGrid();
					break;
				}

				case (int)GeneratorSettings.Id.PRBSBitRate:
				{
					base.RefreshGrid();
					break;
				}

				// Pseudo_Random locks the sequence data and unlocks the message; every other mode
				// does the reverse.
				case (int)GeneratorSettings.Id.BinarySequenceMode:
				{
					if (((GeneratorSettings.BinarySequenceMode)((LVSetting)sender).Value) ==  GeneratorSettings.BinarySequenceMode.Pseudo_Random)
					{
						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.BinarySequenceData];
						base.SetSettingReadOnly(true, tempSetting.Name, tempSetting.Category);

						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.BinarySequenceMessage];
						base.SetSettingReadOnly(false, tempSetting.Name, tempSetting.Category);
					}
					else
					{
						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.BinarySequenceData];
						base.SetSettingReadOnly(false, tempSetting.Name, tempSetting.Category);

						tempSetting = ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).GeneratorSettings[(int)GeneratorSettings.Id.BinarySequenceMessage];
						base.SetSettingReadOnly(true, tempSetting.Name, tempSetting.Category);
					}

					base.RefreshGrid();
					break;
				}

				case (int)GeneratorSettings.Id.BinarySequenceRate:
				{
					base.RefreshGrid();
					break;
				}

				// Enabling or disabling a generator changes no read-only state here; the grid is
				// only redrawn.
				case (int)GeneratorSettings.Id.ClockEnable:
				case (int)GeneratorSettings.Id.BinarySequenceFile:
				{
					base.RefreshGrid();
					break;
				}
					
				case (int)GeneratorSettings.Id.PRBSEnable:
				{
					base.RefreshGrid();
					break;
				}
					
				case (int)GeneratorSettings.Id.PRBSWaveformLevel:
				{
					base.RefreshGrid();
					break;
				}
					
				case (int)GeneratorSettings.Id.NoiseLowBandwidth:
				{
					base.RefreshGrid();
					break;
				}
					
				case (int)GeneratorSettings.Id.NoiseWaveformLevel:
				{
					base.RefreshGrid();
					break;
				}
					
				case (int)GeneratorSettings.Id.BinarySequenceMessage:
				{
					base.RefreshGrid();
					break;
				}

				// BinarySequenceData and OutputBandwidth are subscribed in the constructor but
				// have no case, so their changes end here and do not refresh the grid.
				default:
					break;
			}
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
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.SuspendLayout();
			// 
			// propertyGrid
			// 
			this.propertyGrid.HelpVisible = true;
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.PropertySort = PropertySort.Categorized;
			this.propertyGrid.Size = new System.Drawing.Size(292, 261);
			this.propertyGrid.ToolbarVisible = true;
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() +  "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			// 
			// GeneratorSettingsPanel
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 267);
			this.DockPadding.Bottom = 3;
			this.DockPadding.Top = 3;
			this.HelpFileName = "LVCT0.chm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/Settings Tables.htm");
			this.HelpKeyword = "Html/Settings Tables.htm";
			this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() +  "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "GeneratorSettingsPanel";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Text = "Generator Settings";
			this.languageProvider.SetTranslationID(this, "LKEY_27");
			this.ResumeLayout(false);

		}
		#endregion
	}
}
