using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.CyriNia;
using System;
using System.Diagnostics;

namespace RaltaLia.CyriNia.ValroVik
{
	/// <summary>
	/// Settings of the QPSK module.
	/// </summary>
	public class QpskSettings : LVCommonSettings
	{
		/// <summary>
		/// This enumeration represent the different settings known by the module.
		/// It's used for indexer of settings generator.
		/// </summary>
		public enum Setting
		{
			/// <summary>
			/// Values are the settings' Id numbers and index the indexer below, so reordering them
			/// changes which setting each Id refers to.
			/// </summary>
			PhaseCorrection,
			DescramblerEnable,
			FilterEnable,
			DifferentialEnable,
			Polynome,
			ScramblerEnable,
			CarrierFreq,
			Shift1Bit,
			Faults,
			ShownConnections,
		};

		protected IIo mRtmIo;

        /// <summary>
        /// Initializes a new instance of the <see cref="QpskSettings"/> class.
        /// Initialize persistent or not persistent settings known by the module.
        /// </summary>
        public QpskSettings()
		{
			// Initialize Persistent setting
			mSettings.Add( new LVSetting( 10000, (int)Setting.CarrierFreq, "LKEY2_17", "LKEY2_18", "LKEY2_19", typeof( Int32 ), new LVSettingCategory[] { new LVSettingCategory( "QPSK" ) }, null, new IValidater[] { new LVTypeValidater( typeof( Int32 ) ), new LVDomainValidater( 1000, 100000 ) }, "RaltaLia.Inc100IntTypeConverter, RaltaLia" ) );
            // On/off settings are written to the controller as the integer value of their enum.
            mSettings.Add( new LVComboBoxSetting( OnOffEnum.Off, (int)Setting.ScramblerEnable, "LKEY2_51", "LKEY2_18", "LKEY2_52", typeof( OnOffEnum ), new LVSettingCategory[] { new LVSettingCategory( "QPSK" ) }, null, null ) );
            mSettings.Add( new LVComboBoxSetting( OnOffEnum.Off, (int)Setting.DescramblerEnable, "LKEY2_53", "LKEY2_50", "LKEY2_54", typeof( OnOffEnum ), new LVSettingCategory[] { new LVSettingCategory( "QPSK" ) }, null, null ) );
            mSettings.Add( new LVComboBoxSetting( OnOffQpskEnum.Off, (int)Setting.DifferentialEnable, "LKEY2_59", "LKEY2_63", "LKEY2_60", typeof( OnOffQpskEnum ), new LVSettingCategory[] { new LVSettingCategory( "QPSK" ) }, null, null ) );
            // The default parses to 65581 (17 bits, odd); Write turns it into 32790 for the
            // controller.
            mSettings.Add( new LVSetting( "10000000000101101", (int)Setting.Polynome, "LKEY2_55", "LKEY2_18", "LKEY2_56", typeof( String ), new LVSettingCategory[] { new LVSettingCategory( "QPSK" ) }, null, new IValidater[] { new LVTypeValidater( typeof( String ) ), new BinaryNumberValidator() } ) );
            mSettings.Add( new LVComboBoxSetting( OnOffEnum.On, (int)Setting.FilterEnable, "LKEY2_65", "LKEY2_18", "LKEY2_66", typeof( OnOffEnum ), new LVSettingCategory[] { new LVSettingCategory( "QPSK" ) }, null, null ) );

			// Initialize Not persistent setting
			mSettings.Add( new LVSetting( 0, (int)Setting.PhaseCorrection, typeof( Int32 ), new IValidater[] { new LVTypeValidater( typeof( Int32 ) ), new LVDomainValidater( 0, 359 ) } ) );
			mSettings.Add( new LVSetting( 0, (int)Setting.Shift1Bit, typeof( Int32 ), new IValidater[] { new LVTypeValidater( typeof( Int32 ) ), new LVDomainValidater( 0, 1 ) } ) );
			mSettings.Add( new LVSetting( ShownConnections.Hide, (int)Setting.ShownConnections, typeof( ShownConnections ), null ) );
			// Faults is written as the integer taken from the CyriNiaFaults instance; an empty
			// validator array means no checks.
			mSettings.Add( new LVSetting( new CyriNiaFaults(), (int)Setting.Faults, typeof( CyriNiaFaults ), new IValidater[0] ) );
		}

		/// <summary>LVSetting listener of persistent parameters</summary>
		/// <param name="sender">Persistent parameter having changed</param>
		/// <param name="args">Event informations</param>
		protected override void OnSettingsChanged(object sender, EventArgs args)
		{
			// Every change of a listened setting is pushed at once to the real-time controller.
			Write( (LVSetting)sender );
		}


		/// <summary>
		/// Gets a value of setting with the specified key.
		/// </summary>
		/// <param name="s">The key.</param>
		/// <returns>A instance of the specified setting.</returns>
		public LVSetting this[ Setting s ]
		{
			get { return this[ (int)s ]; }
		}

		/// <summary>
		/// Writes the settings to the real-time controller.
		/// </summary>
		public override void Write()
		{
			// Shift1Bit is not in this list; it reaches the controller
			// only through its own change events.
			Write( this[ Setting.CarrierFreq ] );
			Write( this[ Setting.PhaseCorrection ] );
			Write( this[ Setting.ScramblerEnable ] );
			Write( this[ Setting.DescramblerEnable ] );
			Write( this[ Setting.DifferentialEnable ] );
			Write( this[ Setting.Polynome ] );
			Write( this[ Setting.FilterEnable ] );
			Write( this[ Setting.Faults ] );
		}

		/// <summary>
		/// Writes a setting to the real-time controller.
		/// </summary>
		/// <param name="setting">The setting to write.</param>
		public override void Write( LVSetting setting )
		{
			// The controller is looked up again on each call, so writes go to whatever module is
			// current at that moment.
			mRtmIo = (IIo)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf( typeof( IRtmController ) );

			// Any failure, including a bad cast or a binary string that does not parse, is only
			// traced and the call returns without writing.
			try
			{
				switch ( (Setting)setting.Id )
				{
					case Setting.CarrierFreq:
						// The integer is converted to float and its IEEE bit pattern is sent, not
						// the integer: 10000 gives 0x461C4000.
						float vl = ( (int)setting.Value );
						uint valToW = BitConverter.ToUInt32( BitConverter.GetBytes( vl ), 0 );
						mRtmIo.Write( QpskParameter.CarrierFrequency, valToW );
						break;
					case Setting.PhaseCorrection:
						mRtmIo.Write( QpskParameter.PhaseCorrectionEnable, (uint)(int)setting.Value );
						break;
					case Setting.Shift1Bit:
						mRtmIo.Write( QpskParameter.Shift1Bit, (uint)(int)setting.Value );
						break;
					case Setting.ScramblerEnable:
						mRtmIo.Write( QpskParameter.ScramblerEnable, (uint)(int)setting.Value );
						break;
					case Setting.DescramblerEnable:
						mRtmIo.Write( QpskParameter.DescramblerEnable, (uint)(int)setting.Value );
						break;
					case Setting.Polynome:
						int polynome = (int)Convert.ToInt32( (string)setting.Value, 2 ); //convertit la chaine de catractres de binaire en entier par exemple '111' --> 7
						// The controller takes the polynomial as 17 bits with the lowest bit set:
						// odd and at most 131071 (2^17 - 1).
						if ( ( polynome % 2 ) != 1 || polynome > 131071 )
						{
							// Out of rule values are corrected in the stored string only, and
							// nothing is written in this call; for example, "110" (6) is stored as
							// "111".
							polynome |= 1; //force le dernier bit a '1' , pret a shifter
							polynome &= 131071; // masque pour forcer valeur a 17 bits
							setting.Value = Convert.ToString( polynome, 2 );
						}
						else
						{
							// The lowest bit is always 1, so it is dropped: 65581 >> 1 = 32790.
							polynome >>= 1; // shift vers la droite pour avoir le polynome sur 16 bits et non 17 bits.
							polynome &= 65535; // masque pour forcer valeur sur 16 bits.
							mRtmIo.Write( QpskParameter.PolynomeScrambler, (uint)polynome );
						}
						break;
					case Setting.DifferentialEnable:
						mRtmIo.Write( QpskParameter.DifferentialEnable, (uint)(int)setting.Value );
						break;
					case Setting.FilterEnable:
						mRtmIo.Write( QpskParameter.FilterEnable, (uint)(int)setting.Value );
						break;
					case Setting.Faults:
						mRtmIo.Write( QpskParameter.Faults, (uint)( (CyriNiaFaults)setting.Value ).Faults );
						break;
					default:
						Trace.WriteLine( "Paramètre ne s'écrivant pas sur le Rtm." );
						break;
				}
			}
			catch ( Exception e )
			{
				Trace.WriteLine( e.Message );
			}
		}
	}
}
