/*
 * Defines the PPM module's settings, with their defaults, localisation keys and allowed ranges,
 * and pushes their values to the acquisition controller. The constructor registers each setting
 * once. OnSettingsChanged writes the single setting that changed, while Write() writes seven
 * settings in a fixed order. Write(LVSetting) maps a setting id to a PpmParameter and converts the
 * value to a uint, sending floats as their raw IEEE 754 bit pattern.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.X;

namespace RaltaLia.CyriNia.EvriFen
{
	public class PpmSettings : LVCommonSettings
	{
		//RTM communication object
		protected IIo mRtmIo;
		#region Constantes
		/// <summary>
		/// These values are the setting ids passed to LVSetting and cast back in Write(LVSetting).
		/// </summary>
		public enum Setting : int
		{
			GeneratorGain = 0,
			GeneratorPulseDuration = 1,
			ReceiverGain = 2,
			ReceiverCoupling = 3,
			FilterFreq = 4,
			Faults = 5,
			ShownConnections = 6,
			Mode = 7
		}

		public enum Coupling
		{
			[Description( "LKEY2_46" )]DC         = 0,
			[Description( "LKEY2_47" )]AC         = 1
		}

		/// <summary>
		/// The numeric values are what reach the hardware: PWM sends 1 and PPM sends 0.
		/// </summary>
		public enum Mode
		{
			[Description( "LKEY2_89" )]PWM         = 1,
			[Description( "LKEY2_90" )]PPM       = 0
		}

		#endregion Constantes

		#region constructors
		public PpmSettings() : base()
		{
			// Each setting gets a default, an id, three localisation keys, a value type, the "PPM"
			// category and, for the numeric ones, a type validator and a domain validator. For
			// example, GeneratorPulseDuration defaults to 15 within 3 to 1000, and FilterFreq
			// defaults to 3400 within 300 to 8000.
			mSettings.Add( new LVSetting( 0.0f , ( int ) Setting.GeneratorGain, "LKEY2_4", "LKEY2_2", "LKEY2_5", typeof( float ),
				new LVSettingCategory[]{ new LVSettingCategory( "PPM" ) }, null,
				new IValidater[]{ new LVTypeValidater( typeof( float ) ),
				new LVDomainValidater( 0.0f, 1.0f ) }, "RaltaLia.IncFloatTypeConverter, RaltaLia" ) );
			
			mSettings.Add( new LVSetting( 15 , ( int ) Setting.GeneratorPulseDuration, "LKEY2_8", "LKEY2_2", "LKEY2_9", typeof( int ),
				new LVSettingCategory[]{ new LVSettingCategory( "PPM" ) }, null,
				new IValidater[]{ new LVTypeValidater( typeof( int ) ),
				new LVDomainValidater( 3, 1000 ) }, "RaltaLia.IncIntTypeConverter, RaltaLia" ) );

			mSettings.Add( new LVSetting( 0.0f, ( int ) Setting.ReceiverGain, "LKEY2_6", "LKEY2_3", "LKEY2_7", typeof( float ) ,
				new LVSettingCategory[]{ new LVSettingCategory( "PPM" ) }, null,
				new IValidater[]{ new LVTypeValidater( typeof( float ) ),
				new LVDomainValidater( 0.0f, 10.0f ) }, "RaltaLia.IncFloatTypeConverter, RaltaLia" ) );

			mSettings.Add( new LVComboBoxSetting( Coupling.DC, ( int ) Setting.ReceiverCoupling, "LKEY2_10", "LKEY2_3", "LKEY2_11", typeof( Coupling ),
				new LVSettingCategory[]{ new LVSettingCategory( "PPM" ) }, null ) );

			mSettings.Add( new LVSetting( 3400, ( int ) Setting.FilterFreq, "LKEY2_56", "LKEY2_3", "LKEY2_57", typeof( int ) ,
				new LVSettingCategory[]{ new LVSettingCategory( "PPM" ) }, null,
				new IValidater[]{ new LVTypeValidater( typeof( int ) ),
				new LVDomainValidater( 300, 8000 ) }, "RaltaLia.Inc100IntTypeConverter, RaltaLia" ) );

			mSettings.Add( new LVSetting( Mode.PWM, ( int ) Setting.Mode, "LKEY2_87", "LKEY2_86", "LKEY2_88", typeof( Mode ) ,
				new LVSettingCategory[]{ new LVSettingCategory( "PPM" ) }, null ) );
			// ShownConnections has no case in Write(LVSetting), so writing it only reaches the
			// default trace.
			mSettings.Add( new LVSetting( ShownConnections.Default, ( int ) Setting.ShownConnections, typeof( ShownConnections ), null ) );
			mSettings.Add( new LVSetting( new CyriNiaFaults(), ( int ) Setting.Faults, typeof( CyriNiaFaults ), new IValidater[]{} ) );
		}
		#endregion constructors

		#region getter/setter methods
		/// <summary>
		/// Sends each changed setting to the controller on its own.
		/// </summary>
		protected override void OnSettingsChanged( object sender, EventArgs args )
		{
			this.Write( ( LVSetting ) sender );
		}
		#endregion getter/setter methods

		/// <summary>
		/// Lets callers index by the Setting enum instead of casting to int.
		/// </summary>
		public LVSetting this[ Setting s ]
		{
			get
			{
				return base[ ( int ) s ];
			}
		}

		/// <summary>
		/// Writes Mode first, then the other six hardware settings. ShownConnections is never
		/// written.
		/// </summary>
		public override void Write()
		{
			this.Write( this[ Setting.Mode ] );
			this.Write( this[ Setting.Faults ] );
			this.Write( this[ Setting.FilterFreq ] );
			this.Write( this[ Setting.GeneratorGain ] );
			this.Write( this[ Setting.GeneratorPulseDuration ] );
			this.Write( this[ Setting.ReceiverCoupling ] );
			this.Write( this[ Setting.ReceiverGain ] );
		}

		/// <summary>
		/// Fetches the controller on every call. Any exception from the fetch, a cast or the write
		/// is caught and traced, so a failed write does not reach the caller.
		/// </summary>
		public override unsafe void Write(LVSetting setting)
		{

			this.mRtmIo = ( IIo ) RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf( typeof( IRtmController ) );
			try
			{
				switch( ( PpmSettings.Setting ) setting.Id )
				{
					case Setting.Mode:
						mRtmIo.Write( PpmParameter.Mode, ( uint )(PpmSettings.Mode) setting.Value );
						break;
					case Setting.Faults:
						mRtmIo.Write( PpmParameter.CyriNiaFaults, (uint) ( ( CyriNiaFaults ) setting.Value ).Faults );
						break;
					case Setting.GeneratorGain:
						float newGeneratorGain = (float)setting.Value;
						// Reinterprets the float's bits as a uint without converting the number.
						// For example, 10.0f is sent as 0x41200000.
						uint rawGeneratorGain = *(uint*)&newGeneratorGain;
						mRtmIo.Write( PpmParameter.GeneratorGain, rawGeneratorGain );
						break;
					case Setting.FilterFreq:
						// The int frequency is widened to float before its bits are taken. For
						// example, the default 3400 becomes 3400.0f and is sent as 0x45548000.
						float newFilterFreq = (int)setting.Value;
						uint rawFilterFreq = *(uint*)&newFilterFreq;
						mRtmIo.Write( PpmParameter.PpmFilterFrequency, rawFilterFreq );
						break;
					case Setting.ReceiverCoupling:
						// The Coupling value is sent as DC = 0 or AC = 1.
						mRtmIo.Write( PpmParameter.ReceiverCoupling, (uint)(int)setting.Value );
						break;
					case Setting.GeneratorPulseDuration:
						mRtmIo.Write( PpmParameter.PpmDutyCycle, (uint)(int)setting.Value );
						break;
					case Setting.ReceiverGain:
						float newReceiverGain = (float)setting.Value;
						uint rawReceiverGain = *(uint*)&newReceiverGain;
						mRtmIo.Write( PpmParameter.ReceiverGain, rawReceiverGain );
						break;
					default:
						Trace.WriteLine( "Paramtre ne s'crivant pas sur le Rtm." );
						break;
				}
			}
			catch( Exception e )
			{
				Trace.WriteLine( e.Message );
			}
		}
	}
}
