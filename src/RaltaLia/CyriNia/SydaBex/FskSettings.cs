using System;
using RaltaLia.Acq;
using RaltaLia.CyriNia;
using RaltaLia.CyriNia.SydaBex;
using RaltaLia.Acq.Rtm;
using System.Diagnostics;


namespace RaltaLia.CyriNia.SydaBex
{
    /// <summary>
    /// Settings class for the Fsk
    /// </summary>
    public class FskSettings : LVCommonSettings
    {
        
        /// <summary>
        /// The different settings for this module
        /// </summary>
        public enum Setting : int
        {
			/// <summary>Faults detection flags</summary>
            Faults                  = 0,
            /// <summary>ShownConnections</summary>
		    ShownConnections      = 1,
			/// <summary>Rx Line</summary>
			RxLine = 2,
			/// <summary>Tx Line</summary>
			TxLine = 3,
			/// <summary>Back Channel Mark</summary>
			BackChannelMark = 4,
			/// <summary>Back Channel Source</summary>
			BackChannelSource = 5,
 			/// <summary>Output 3</summary>
			Output3 = 6,
 			/// <summary>Output 4</summary>
			Output4 = 7,
  		}
        
        /// <summary>
        /// Fetched again from the acquisition factory on every Write, so it always follows the
        /// current module.
        /// </summary>
        protected IIo mRtmIo;

        /// <summary>
        /// Class constructor
        /// </summary>
        public FskSettings() : base()
		{
			// Create and populate settings
			mSettings.Add (new LVComboBoxSetting (
				Line.TwoWire, 										// Default value
				(int) Setting.TxLine,										// Setting Identification
				"LKEY2_48",												// Setting name (Translatable)
				"LKEY2_46",												// Setting Category (Translatable)
				"LKEY2_49", typeof (Line), 						// Setting Description (Translatable)
				new LVSettingCategory [] {new LVSettingCategory ("FSK")},// Setting categories
				null,													// IPersistor for serialization
				null													// IValidaters for value validation
				));
			// The Rx and Tx lines both start as two-wire but are separate settings, each written
			// to its own parameter.
			mSettings.Add (new LVComboBoxSetting (
				Line.TwoWire, 										// Default value
				(int) Setting.RxLine,										// Setting Identification
				"LKEY2_50",												// Setting name (Translatable)
				"LKEY2_47",												// Setting Category (Translatable)
				"LKEY2_51", typeof (Line), 						// Setting Description (Translatable)
				new LVSettingCategory [] {new LVSettingCategory ("FSK")},// Setting categories
				null,													// IPersistor for serialization
				null													// IValidaters for value validation
				));
			mSettings.Add (new LVComboBoxSetting (
				BCData.Zero, 										// Default value
				(int) Setting.BackChannelMark,										// Setting Identification
				"LKEY2_54",												// Setting name (Translatable)
				"LKEY2_47",												// Setting Category (Translatable)
				"LKEY2_55", typeof (BCData), 						// Setting Description (Translatable)
				new LVSettingCategory [] {new LVSettingCategory ("FSK")},// Setting categories
				null,													// IPersistor for serialization
				null													// IValidaters for value validation
				));
			mSettings.Add (new LVComboBoxSetting (
				BackChannelSource.Internal, 										// Default value
				(int) Setting.BackChannelSource,										// Setting Identification
				"LKEY2_52",												// Setting name (Translatable)
				"LKEY2_47",												// Setting Category (Translatable)
				"LKEY2_53", typeof (BackChannelSource), 						// Setting Description (Translatable)
				new LVSettingCategory [] {new LVSettingCategory ("FSK")},// Setting categories
				null,													// IPersistor for serialization
				null													// IValidaters for value validation
				));
			mSettings.Add (new LVComboBoxSetting (
				Output3.FuncGen, 										// Default value
				(int) Setting.Output3,										// Setting Identification
				"LKEY2_65",												// Setting name (Translatable)
				"LKEY2_64",												// Setting Category (Translatable)
				"LKEY2_71", typeof (Output3), 						// Setting Description (Translatable)
				new LVSettingCategory [] {new LVSettingCategory ("FSK")},// Setting categories
				null,													// IPersistor for serialization
				null													// IValidaters for value validation
				));
			mSettings.Add (new LVComboBoxSetting (
				Output4.ModemA, 										// Default value
				(int) Setting.Output4,										// Setting Identification
				"LKEY2_66",												// Setting name (Translatable)
				"LKEY2_64",												// Setting Category (Translatable)
				"LKEY2_72", typeof (Output4), 						// Setting Description (Translatable)
				new LVSettingCategory [] {new LVSettingCategory ("FSK")},// Setting categories
				null,													// IPersistor for serialization
				null													// IValidaters for value validation
				));
			// Starts with connections hidden. It has no combo box, so it is not listed with the
			// other FSK settings.
			mSettings.Add (new LVSetting (
				ShownConnections.Hide,										// Default value
				(int) Setting.ShownConnections,								// Setting Identification
				typeof (ShownConnections),								// Setting type
				null													// IValidaters for value validation
				));
			// The empty validater array means the fault flags are stored without any check.
			mSettings.Add (new LVSetting (
				new CyriNiaFaults (), 									// Default value
				(int) Setting.Faults,									// Setting Identification
				typeof (CyriNiaFaults),									// Setting type
				new IValidater [] { }									// IValidaters for value validation
				));  
        }

        protected override void OnSettingsChanged (object sender, EventArgs args)
        {
            // Every single change is written to the hardware at once.
            Write ((LVSetting)sender);
        }
        
		/// <summary>
		/// Gets the concrete settings
		/// </summary>
		public LVSetting this[FskSettings.Setting s]
		{
			get { return base[(int) s]; }
		}
		
		/// <summary>
		/// Write the config to IO
		/// </summary>
		public override void Write()
		{
			// Writes the faults, line and back-channel settings. Output3, Output4 and
			// ShownConnections are written only when they change.
			Write (this[FskSettings.Setting.Faults]);
			Write (this[FskSettings.Setting.TxLine]);
			Write (this[FskSettings.Setting.RxLine]);
			Write (this[FskSettings.Setting.BackChannelSource]);
			Write (this[FskSettings.Setting.BackChannelMark]);
		}
		
		/// <summary>
		/// Write a setting to Model
		/// </summary>
		public override void Write (LVSetting setting)
		{
			mRtmIo = (IIo)(MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(IRtmController)));
			try
			{
				switch ((FskSettings.Setting)setting.Id)
				{
					case FskSettings.Setting.TxLine:
						// Each enum value is sent as its underlying integer, so reordering the
						// enum members changes what reaches the hardware.
						mRtmIo.Write (FskParameter.TxMode, (uint)(int) setting.Value);
						break;
					case FskSettings.Setting.RxLine:
						mRtmIo.Write (FskParameter.RxMode, (uint)(int) setting.Value);
						break;
					case FskSettings.Setting.BackChannelSource:
						mRtmIo.Write (FskParameter.BackChannelSrc, (uint)(int) setting.Value);
						break;
					case FskSettings.Setting.BackChannelMark:
						mRtmIo.Write (FskParameter.BackChannelData, (uint)(int) setting.Value);
						break;
 					case FskSettings.Setting.Output3:
						mRtmIo.Write (FskParameter.Output3, (uint)(int) setting.Value);
						break;
					case FskSettings.Setting.Output4:
						mRtmIo.Write (FskParameter.Output4_Go, (uint)(int) setting.Value);
						break;
					case FskSettings.Setting.Faults:
						// Only the Faults flag word of the faults object is sent.
						mRtmIo.Write (FskParameter.Faults, (uint) ((CyriNiaFaults)setting.Value).Faults);
						break;
					// ShownConnections lands here, since it only affects the display.
					default:
						Trace.WriteLine("Paramètre ne s'écrivant pas sur le Rtm.");
						break;
				}
			}
			catch (Exception e)
			{
                // Failures are only traced. The setting keeps its new value even when the hardware
                // write fails.
                Trace.WriteLine(e.Message);
			}
		}
		
		
    }
}
