/*
 * Holds the PCM chain settings (pre-filter, encoder law and bit mask, decoder law and gain,
 * post-filter notches and low-pass, decimation, data source, user data, switch state, faults) as
 * LV setting objects with defaults, limits and text keys, and pushes them to the Rtm controller.
 * The constructor registers each setting once in mSettings. OnSettingsChanged, the base class's
 * change hook, writes only the setting that raised it, while Write() sends the whole set in a
 * fixed order. The single-setting Write looks up the controller on each call and converts the
 * value to the uint that controller takes: an enum value, raw float bits, or a reshaped eight-bit
 * mask. It traces failures instead of throwing.
 */
using System;
using System.ComponentModel;

using RaltaLia;
using RaltaLia.CyriNia;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;

namespace RaltaLia.CyriNia.GalveVel
{
	/// <summary>
	/// The Setting ids, enums and limits below are shared with PcmSettingsPanel, which reads the
	/// module's settings by the same integer ids.
	/// </summary>
	public class PcmSettings : LVCommonSettings
	{
		// Settings
#region Public Settings

		public enum Setting : int
		{
			/// <summary>
			/// Members are positional ids 0 to 18. They are handed to each setting's constructor
			/// and matched by the indexer, by Write's switch and by PcmSettingsPanel, so inserting
			/// or reordering a member shifts every later id.
			/// </summary>
			PreFilteringBandPassFreq,
			PreFiltering,
			EncoderBitInterruptor,
			EncoderLaw,
			UserData,
			DataSource,
			DecoderOutputGain,
			DecoderLaw,
			PostFilteringNotch2Freq,
			PostFilteringNotch2,
			PostFilteringLowPassCoupling,
			PostFilteringLowPassOrder,
			PostFilteringLowPassFreq,
			PostFilteringNotch1Freq,
			PostFilteringNotch1,
			DecimationFactor,
			SwitchState,
			Faults,
			ShownConnections
		}

		/// <summary>
		/// Written to the controller as its ordinal, from 0 for _Dir through 7 for _A3.
		/// </summary>
		public enum CompressionLaw : int
		{
			[Description( "LKEY2_56" )]	// DIR
			_Dir,
			[Description( "LKEY2_57" )]	// Mu 1
			_U1,
			[Description( "LKEY2_58" )]	// Mu 2
			_U2,
			[Description( "LKEY2_59" )]	// Mu 3
			_U3,
			[Description( "LKEY2_60" )]	// Mu 4
			_U4,
			[Description( "LKEY2_61" )]	// A 1
			_A1,
			[Description( "LKEY2_62" )]	// A 2
			_A2,
			[Description( "LKEY2_63" )]	// A 3
			_A3
		}

		/// <summary>
		/// Written as its ordinal, from 0 for _Offset through 3 for _A.
		/// </summary>
		public enum ExpansionLaw : int
		{
			[Description( "LKEY2_52" )]	// OFFSET
			_Offset,
			[Description( "LKEY2_53" )]	// SIGN
			_Sign,
			[Description( "LKEY2_54" )]	// Mu EXP
			_Mu,
			[Description( "LKEY2_55" )]	// A EXP
			_A
		}

		/// <summary>
		/// Members equal their factor, so the value written to FilterSection_DecimationFactor is
		/// the factor itself: _16 sends 16, not its ordinal 4.
		/// </summary>
		public enum DecimationFactor : int
		{
			[Description( "LKEY2_106" )]// N_DEC = 1
			_1 = 1,
			[Description( "LKEY2_107" )]// N_DEC = 2
			_2 = 2,
			[Description( "LKEY2_108" )]// N_DEC = 4
			_4 = 4,
			[Description( "LKEY2_109" )]// N_DEC = 8
			_8 = 8,
			[Description( "LKEY2_110" )]// N_DEC = 16
			_16 = 16,
			[Description( "LKEY2_111" )]// N_DEC = 32
			_32 = 32,
			[Description( "LKEY2_112" )]// N_DEC = 64
			_64 = 64,
			[Description( "LKEY2_113" )]// N_DEC = 128
			_128 = 128
		}

		/// <summary>
		/// Members equal the filter order, so the low-pass order goes out as 2 or 4.
		/// </summary>
		public enum Order4 : int
		{
			[Description( "LKEY2_50" )]	// 2th
			_2th = 2,
			[Description( "LKEY2_51" )]	// 4th
			_4th = 4
		}

		// Settings limits
		public const int PREFILTERING_BANDPASS_FREQ_MIN = 200;
		public const int PREFILTERING_BANDPASS_FREQ_MAX = 10000;

		/// <summary>
		/// These gain bounds feed the DecoderOutputGain validator; the gain itself is then sent as
		/// raw float bits.
		/// </summary>
		public const float DECODER_OUTPUT_GAIN_MIN = 0.0F;
		public const float DECODER_OUTPUT_GAIN_MAX = 5.0F;

		public const int POSTFILTERING_NOTCH1_FREQ_MIN = 200;
		public const int POSTFILTERING_NOTCH1_FREQ_MAX = 10000;

		public const int POSTFILTERING_LOWPASS_FREQ_MIN = 200;
		public const int POSTFILTERING_LOWPASS_FREQ_MAX = 10000;

		public const int POSTFILTERING_NOTCH2_FREQ_MIN = 200;
		public const int POSTFILTERING_NOTCH2_FREQ_MAX = 10000;

		#endregion

		#region Default Values of Settings

		// PreFiltering settings
		public const OnOffEnum DEFAULT_PREFILTERING	= OnOffEnum.Off;
		public const int DEFAULT_PREFILTERING_BANDPASS_FREQ = 1000;

		// Encoder settings
		public const CompressionLaw DEFAULT_ENCODER_LAW = CompressionLaw._Dir;
		/// <summary>
		/// Uses the same spaced layout that Write keeps for the bit masks: two groups of four
		/// binary digits, nine characters in all.
		/// </summary>
		public const string DEFAULT_ENCODER_BITS = "1111 1111";

		// Decoder settings
		public const ExpansionLaw DEFAULT_DECODER_LAW = ExpansionLaw._Offset;
		public const float DEFAULT_DECODER_OUTPUT_GAIN = 1.0f;

		// PostFiltering settings
		public const OnOffEnum DEFAULT_POSTFILTERING_NOTCH1 = OnOffEnum.Off;
		public const int DEFAULT_POSTFILTERING_NOTCH1_FREQ = 1000;

		public const AcDcEnum DEFAULT_POSTFILTERING_LOWPASS_COUPLING = AcDcEnum.AC;
		public const Order4 DEFAULT_POSTFILTERING_LOWPASS_ORDER = Order4._4th;
		public const int DEFAULT_POSTFILTERING_LOWPASS_FREQ = 3400;

		public const OnOffEnum DEFAULT_POSTFILTERING_NOTCH2 = OnOffEnum.Off;
		public const int DEFAULT_POSTFILTERING_NOTCH2_FREQ = 1000;

		// Decimation settings
		public const DecimationFactor DEFAULT_DECIMATION_FACTOR = DecimationFactor._1;

		// SwitchState
		public const int DEFAULT_SWITCH_STATE = 13;

		// Shown connections
		public const ShownConnections DEFAULT_SHOW_CONNECTIONS = ShownConnections.Hide;

		// Data Source
		public const DataSource DEFAULT_DATA_SOURCE = DataSource.AtoD;

		// User data
		public const string DEFAULT_USER_DATA = "1111 1111";
		/// <summary>
		/// Written as its ordinal, 0 for AtoD and 1 for UserData. C# allows it to be declared after
		/// the constant that uses it.
		/// </summary>
		public enum DataSource : int
		{
			[Description( "LKEY2_149" )]	// A to D converter
			AtoD,
			[Description( "LKEY2_150" )]	// User data
			UserData
		}

		#endregion

		#region Protected Attributes

		/// <summary>
		/// Holds the Rtm controller handle. Write reassigns it from the current module's
		/// acquisition factory on every call, so nothing has to set it up front.
		/// </summary>
		protected IIo mRtmIo = null;

		#endregion

		#region Public Methods

		/// <summary>
		/// Each setting gets its default, its integer id, three text keys and the PCM category.
		/// Free-form values also get a type validator plus a domain validator built from the limits
		/// above. The two string masks get only a type check and are reshaped in Write.
		/// SwitchState, Faults and ShownConnections are added with no keys and no category.
		/// </summary>
		public PcmSettings()
		{
			// PreFiltering settings
			mSettings.Add( new LVComboBoxSetting( OnOffEnum.Off, /*PreFiltering*/			(int)Setting.PreFiltering,
				"LKEY2_95", "LKEY2_93", "LKEY2_96", typeof(OnOffEnum),
				new LVSettingCategory[1] { new LVSettingCategory( "PCM" ) } ));

			mSettings.Add( new LVSetting( DEFAULT_PREFILTERING_BANDPASS_FREQ, /*PreFilteringBandPassFreq*/(int)Setting.PreFilteringBandPassFreq,
				"LKEY2_92", "LKEY2_93", "LKEY2_94", typeof(int),
				new LVSettingCategory[1] { new LVSettingCategory( "PCM" ) }, null,
				new IValidater[2] { new LVTypeValidater( typeof(int) ),
					new LVDomainValidater(PREFILTERING_BANDPASS_FREQ_MIN, PREFILTERING_BANDPASS_FREQ_MAX) },
				"RaltaLia.Inc100IntTypeConverter, RaltaLia" ));

			// Encoder settings
			mSettings.Add( new LVComboBoxSetting( DEFAULT_ENCODER_LAW, /*EncoderLaw*/	(int)Setting.EncoderLaw,
				"LKEY2_90", "LKEY2_88", "LKEY2_91", typeof(CompressionLaw),
				new LVSettingCategory[1] { new LVSettingCategory( "PCM" ) } ));

			mSettings.Add( new LVSetting( DEFAULT_ENCODER_BITS, /*EncoderBitInterruptor*/(int)Setting.EncoderBitInterruptor,
				"LKEY2_87", "LKEY2_88", "LKEY2_89", typeof(string),
				new LVSettingCategory[1] { new LVSettingCategory( "PCM" ) }, null,
				new IValidater[1] { new LVTypeValidater( typeof(string) ) } ));

			// Decoder settings
			mSettings.Add( new LVComboBoxSetting( DEFAULT_DECODER_LAW, /*DecoderLaw*/	(int)Setting.DecoderLaw,
				"LKEY2_85", "LKEY2_83", "LKEY2_86", typeof(ExpansionLaw),
				new LVSettingCategory[1] { new LVSettingCategory( "PCM" ) } ));

			mSettings.Add( new LVSetting( DEFAULT_DECODER_OUTPUT_GAIN, /*DecoderOutputGain*/(int)Setting.DecoderOutputGain,
				"LKEY2_82", "LKEY2_83", "LKEY2_84", typeof(float),
				new LVSettingCategory[1] { new LVSettingCategory( "PCM" ) }, null,
				new IValidater[2] { new LVTypeValidater( typeof(float) ), new LVDomainValidater(DECODER_OUTPUT_GAIN_MIN, DECODER_OUTPUT_GAIN_MAX) },
				"RaltaLia.IncFloatTypeConverter, RaltaLia" ));

			// PostFiltering settings
			mSettings.Add( new LVComboBoxSetting( DEFAULT_POSTFILTERING_NOTCH1, /*PostFilteringNotch1*/(int)Setting.PostFilteringNotch1,
				"LKEY2_80", "LKEY2_68", "LKEY2_81", typeof(OnOffEnum),
				new LVSettingCategory[1] { new LVSettingCategory( "PCM" ) } ));

			mSettings.Add( new LVSetting( DEFAULT_POSTFILTERING_NOTCH1_FREQ, /*PostFilteringNotch1Freq*/(int)Setting.PostFilteringNotch1Freq,
				"LKEY2_78", "LKEY2_68", "LKEY2_79", typeof(int),
				new LVSettingCategory[1] { new LVSettingCategory( "PCM" ) }, null,
				new IValidater[2] { new LVTypeValidater( typeof(int) ),
					new LVDomainValidater(POSTFILTERING_NOTCH1_FREQ_MIN, POSTFILTERING_NOTCH1_FREQ_MAX) },
				"RaltaLia.Inc100IntTypeConverter, RaltaLia" ));

			mSettings.Add( new LVComboBoxSetting( DEFAULT_POSTFILTERING_LOWPASS_COUPLING, /*PostFilteringLowPassCoupling*/(int)Setting.PostFilteringLowPassCoupling,
				"LKEY2_76", "LKEY2_68", "LKEY2_77", typeof(AcDcEnum),
				new LVSettingCategory[1] { new LVSettingCategory( "PCM" ) } ));

			mSettings.Add( new LVComboBoxSetting( DEFAULT_POSTFILTERING_LOWPASS_ORDER, /*PostFilteringLowPassOrder*/(int)Setting.PostFilteringLowPassOrder,
				"LKEY2_74", "LKEY2_68", "LKEY2_75", typeof(Order4),
				new LVSettingCategory[1] { new LVSettingCategory( "PCM" ) } ));

			mSettings.Add( new LVSetting( DEFAULT_POSTFILTERING_LOWPASS_FREQ, /*PostFilteringLowPassFreq*/(int)Setting.PostFilteringLowPassFreq,
				"LKEY2_72", "LKEY2_68", "LKEY2_73", typeof(int),
				new LVSettingCategory[1] { new LVSettingCategory( "PCM" ) }, null,
				new IValidater[2] { new LVTypeValidater( typeof(int) ),
					new LVDomainValidater(POSTFILTERING_NOTCH2_FREQ_MIN, POSTFILTERING_NOTCH2_FREQ_MAX) },
				"RaltaLia.Inc100IntTypeConverter, RaltaLia" ));

			mSettings.Add( new LVComboBoxSetting( DEFAULT_POSTFILTERING_NOTCH2, /*PostFilteringNotch2*/(int)Setting.PostFilteringNotch2,
				"LKEY2_70", "LKEY2_68", "LKEY2_71", typeof(OnOffEnum),
				new LVSettingCategory[1] { new LVSettingCategory( "PCM" ) } ));

			mSettings.Add( new LVSetting( DEFAULT_POSTFILTERING_NOTCH2_FREQ, /*PostFilteringNotch2Freq*/(int)Setting.PostFilteringNotch2Freq,
				"LKEY2_67", "LKEY2_68", "LKEY2_69", typeof(int),
				new LVSettingCategory[1] { new LVSettingCategory( "PCM" ) }, null,
				new IValidater[2] { new LVTypeValidater( typeof(int) ),
					new LVDomainValidater(POSTFILTERING_NOTCH2_FREQ_MIN, POSTFILTERING_NOTCH2_FREQ_MAX) },
				"RaltaLia.Inc100IntTypeConverter, RaltaLia" ));

			// Decimation settings
			mSettings.Add( new LVComboBoxSetting( DEFAULT_DECIMATION_FACTOR, /*DecimationFactor*/(int)Setting.DecimationFactor,
				"LKEY2_64", "LKEY2_65", "LKEY2_66", typeof(DecimationFactor),
				new LVSettingCategory[1] { new LVSettingCategory( "PCM" ) } ));

			// Data source
			mSettings.Add( new LVComboBoxSetting( DEFAULT_DATA_SOURCE, /*DataSource*/	(int)Setting.DataSource,
				"LKEY2_145", "LKEY2_88", "LKEY2_146", typeof(DataSource),
				new LVSettingCategory[1] { new LVSettingCategory( "PCM" ) } ));

			// User data is kept as text and checked only as a string. Write normalizes its layout
			// and sends it once it is in spaced binary form.
			mSettings.Add( new LVSetting( DEFAULT_USER_DATA, /*UserData*/(int)Setting.UserData,
				"LKEY2_147", "LKEY2_88", "LKEY2_148", typeof(string),
				new LVSettingCategory[1] { new LVSettingCategory( "PCM" ) }, null,
				new IValidater[1] { new LVTypeValidater( typeof(string) ) } ));

			// SwitchState
			mSettings.Add( new LVSetting( DEFAULT_SWITCH_STATE, /*SwitchState*/			(int)Setting.SwitchState,
				typeof(int)));

			//Faults
			mSettings.Add( new LVSetting( new CyriNiaFaults(), /*Faults*/	(int)Setting.Faults,
				typeof(CyriNiaFaults)));

			// The explicit cast picks the overload that takes a validator array, and passes a null
			// array for ShownConnections.
			mSettings.Add(new LVSetting(DEFAULT_SHOW_CONNECTIONS, /*ShownConnections*/	(int)Setting.ShownConnections,
				typeof(ShownConnections), (IValidater[])null));

		}

		/// <summary>
		/// Every single-setting change is pushed straight to the Rtm controller, one edit at a
		/// time.
		/// </summary>
		protected override void OnSettingsChanged( object sender, EventArgs args )
		{
			LVSetting s = (LVSetting)sender;

			Write( s );
		}

		/// <summary>
		/// A typed shortcut that only casts the enum, so it finds exactly what base[(int)s] finds.
		/// </summary>
		public LVSetting this[Setting s]
		{
			get { return base[(int)s]; }
		}

		/// <summary>
		/// Sends one controller write per setting, in this order. PreFiltering and the two notch
		/// switches have no case in Write(LVSetting) and only reach its trace line; their state
		/// goes out through SwitchState instead. ShownConnections is not sent here.
		/// </summary>
		public override void Write()
		{
			Write( this[Setting.PreFiltering] );
			Write( this[Setting.PreFilteringBandPassFreq] );
			Write( this[Setting.EncoderLaw] );
			Write( this[Setting.EncoderBitInterruptor] );
			Write( this[Setting.DecoderLaw] );
			Write( this[Setting.DecoderOutputGain] );
			Write( this[Setting.PostFilteringNotch1] );
			Write( this[Setting.PostFilteringNotch1Freq] );
			Write( this[Setting.PostFilteringLowPassCoupling] );
			Write( this[Setting.PostFilteringLowPassOrder] );
			Write( this[Setting.PostFilteringLowPassFreq] );
			Write( this[Setting.PostFilteringNotch2] );
			Write( this[Setting.PostFilteringNotch2Freq] );
			Write( this[Setting.DecimationFactor] );
			Write( this[Setting.SwitchState] );
			Write( this[Setting.DataSource] );
			Write( this[Setting.UserData] );
			Write( this[Setting.Faults] );
		}

		/// <summary>
		/// Turns the setting's value into the uint each PcmParameter takes: enums as their integer
		/// value, frequencies and gain as the raw IEEE-754 bits of a float (hence unsafe), and the
		/// two eight-bit masks after reshaping their text. Any exception, whether from a cast, a
		/// parse or the controller, is traced and swallowed, so callers never see a failure.
		/// </summary>
		unsafe public override void Write( LVSetting setting )
		{
			RaltaLia.AcqInterfaces.IFactory lMcAcqFactory = MelvoTo.GetApp().CurrentModule.AcqFactory;
			mRtmIo = (IIo)lMcAcqFactory.GetInstanceOf(typeof(IRtmController));

			try
			{
				switch( (PcmSettings.Setting) setting.Id )
				{
					case PcmSettings.Setting.UserData:
							// Spaces are dropped and letters uppercased before the text is
							// classified. bufInitLen keeps this stripped length for the layout
							// checks below.
							string buf = ((string)setting.Value).Replace(" ", "").ToUpper();
							int bufInitLen = buf.Length;

							// Any character other than 0 and 1 means the text is read as hex.
							// Non-hex characters are removed, the rest is masked to eight bits and
							// stored back as binary. For example, "1A3" is 0x1A3, masked to 0xA3
							// and stored as "10100011". This branch writes nothing to the
							// controller.
							if ( ( buf.Replace("0","").Replace("1","")).Length > 0)//Hexa digit
							{
								char tmpC;

								// Walking from the end backwards means a removal never shifts the
								// indexes still to be visited.
								for(int i = buf.Length - 1; i >= 0; i--)
								{
									tmpC = buf[i];

									if( (tmpC != '0') && (tmpC != '1') && (tmpC != '2') && (tmpC != '3') &&
										(tmpC != '4') && (tmpC != '5') && (tmpC != '6') && (tmpC != '7') &&
										(tmpC != '8') && (tmpC != '9') && (tmpC != 'A') && (tmpC != 'B') &&
										(tmpC != 'C') && (tmpC != 'D') && (tmpC != 'E') && (tmpC != 'F'))
									{
										buf = buf.Remove(i, 1);
									}
								}

								// Input such as "G" leaves no hex digit and is reset to "0000
								// 0000".
								if(buf.Length < 1)
								{
									setting.Value = "0000 0000";
								}
								else
								{
									// More than eight hex digits overflow Int32 and throw, which
									// the catch below only traces, leaving the text as it was.
									// Exactly eight digits, such as FFFFFFFF, parse as a negative
									// value whose low byte the mask still keeps.
									int hexa = Convert.ToInt32(buf, 16);

									hexa &= 0xff;

									// Convert.ToString adds no leading zeros, so 5 becomes "101".
									// The last branch pads and spaces that short form the next
									// time this value is written.
									setting.Value = Convert.ToString(hexa, 2);
								}
							}
							else
								if( (bufInitLen == 8) && ((string)setting.Value).Length == 9 &&
									((string)setting.Value)[4] == ' ')//Binary representation
								{
									// Only the exact spaced form is sent: eight bits, nine
									// characters, space at index 4. "10100101" without the space
									// falls to the next branch and gets one.
									buf = ((string)setting.Value).Replace(" ", "");

									uint iValue = Convert.ToUInt32(buf, 2);

									// Flips the top bit and moves the byte to the high half of a
									// 16-bit word. Example: "1010 0101" is 0xA5; xor 0x80 gives
									// 0x25, and the shift gives 0x2500.
									iValue = ((iValue ^ 0x80) << 8) & 0xFF00;

									mRtmIo.Write( PcmParameter.FilterSection_PrefilteringPath_UserData, iValue );
								}		
							else
							{
								// Binary text that is not in the spaced form is rewritten rather
								// than sent. Text that is too long is cut from the end until eight
								// digits remain ("1111 11110" becomes "1111 1111"). Text that is
								// too short is zero-padded on the left and split after four digits
								// ("101" becomes "0000 0101").
								if(bufInitLen > 8)
								{
									// Trimming works on the original text with its spaces, so a
									// space in an unusual place survives. A later write of that
									// eight-digit text re-spaces it through the padding branch.
									buf = (string) setting.Value;
									for(; (buf.Replace(" ", "")).Length > 8;
										buf = buf.Remove(buf.Length - 1, 1));

									setting.Value = buf;
								}
								else
								{
									buf = ((string)setting.Value).Replace(" ", "");

									for(; buf.Length < 8; buf = buf.Insert(0, "0"));

									buf = buf.Insert(4, " ");

									setting.Value = buf;
								}
							}
						break;
					case PcmSettings.Setting.DataSource:
						mRtmIo.Write( PcmParameter.DataSource, (uint)(int)setting.Value );
						break;
					case PcmSettings.Setting.PreFilteringBandPassFreq:
						uint bandPassInt;
						// The integer frequency becomes a float whose bit pattern is sent
						// unchanged: 1000 Hz becomes 1000.0f, sent as 0x447A0000.
						float bandPassInitFloat = (int)setting.Value;
						bandPassInt = *((uint*)&bandPassInitFloat);
						mRtmIo.Write( PcmParameter.FilterSection_PrefilteringPath_Bandpass_Frequency, bandPassInt );
						break;
					case PcmSettings.Setting.EncoderLaw:
						mRtmIo.Write( PcmParameter.FilterSection_PrefilteringPath_Law, (uint)(int)setting.Value );
						break;
					case PcmSettings.Setting.EncoderBitInterruptor:
							// Uses the same text handling as UserData and reuses buf and
							// bufInitLen from that case. The spaced binary form is sent as is,
							// 0x00 to 0xFF, without the bit flip and shift applied to user data.
							buf = ((string)setting.Value).Replace(" ", "").ToUpper();
							bufInitLen = buf.Length;

							if( (buf.Replace("0","").Replace("1","")).Length > 0)//Hexa digit
							{
								char tmpC;

								for(int i = buf.Length - 1; i >= 0; i--)
								{
									tmpC = buf[i];

									if( (tmpC != '0') && (tmpC != '1') && (tmpC != '2') && (tmpC != '3') &&
										(tmpC != '4') && (tmpC != '5') && (tmpC != '6') && (tmpC != '7') &&
										(tmpC != '8') && (tmpC != '9') && (tmpC != 'A') && (tmpC != 'B') &&
										(tmpC != 'C') && (tmpC != 'D') && (tmpC != 'E') && (tmpC != 'F'))
									{
										buf = buf.Remove(i, 1);
									}
								}

								if(buf.Length < 1)
								{
									setting.Value = "0000 0000";
								}
								else
								{
									int hexa = Convert.ToInt32(buf, 16);

									hexa &= 0xff;

									setting.Value = Convert.ToString(hexa, 2);
								}
							}
							else
								if( (bufInitLen == 8) && ((string)setting.Value).Length == 9 &&
									((string)setting.Value)[4] == ' ')//Binary representation
								{
									buf = ((string)setting.Value).Replace(" ", "");

									uint iValue = Convert.ToUInt32(buf, 2);

									mRtmIo.Write( PcmParameter.FilterSection_PrefilteringPath_SignBits, iValue );
								}		
								else
								{
									if(bufInitLen > 8)
									{
										buf = (string) setting.Value;
										for(; (buf.Replace(" ", "")).Length > 8;
											buf = buf.Remove(buf.Length - 1, 1));

										setting.Value = buf;
									}
									else
									{
										buf = ((string)setting.Value).Replace(" ", "");

										for(; buf.Length < 8; buf = buf.Insert(0, "0"));

										buf = buf.Insert(4, " ");

										setting.Value = buf;
									}
								}
						break;
					case PcmSettings.Setting.DecoderLaw:
						mRtmIo.Write( PcmParameter.FilterSection_PostFilteringPath_Law, (uint)(int)setting.Value );
						break;
					case PcmSettings.Setting.DecoderOutputGain:
						uint decoderInt;
						// The gain is already a float, so its bits go out directly; the default
						// 1.0 is sent as 0x3F800000.
						float decoderInitFloat = (float)setting.Value;
						decoderInt = *((uint*)&decoderInitFloat);
						mRtmIo.Write( PcmParameter.FilterSection_PostFilteringPath_Gain, decoderInt );
						break;
					case PcmSettings.Setting.PostFilteringNotch1Freq:
						uint bandPostFilteringInt;
						// Same int-to-float bit conversion as the band-pass frequency; the
						// low-pass and notch 2 cases below repeat it.
						float bandPostFilteringInitFloat = (int)setting.Value;
						bandPostFilteringInt = *((uint*)&bandPostFilteringInitFloat);
						mRtmIo.Write( PcmParameter.FilterSection_PostFilteringPath_Notch1_Frequency, bandPostFilteringInt );
						break;
					case PcmSettings.Setting.PostFilteringLowPassCoupling:
						mRtmIo.Write( PcmParameter.FilterSection_PostFilteringPath_LowPass_Coupling, (uint)(int)setting.Value );
						break;
					case PcmSettings.Setting.PostFilteringLowPassOrder:
						mRtmIo.Write( PcmParameter.FilterSection_PostFilteringPath_LowPass_Order, (uint)(int)setting.Value );
						break;
					case PcmSettings.Setting.PostFilteringLowPassFreq:
						uint bandPostFilteringInt2;
						float bandPostFilteringInitFloat2 = (int)setting.Value;
						bandPostFilteringInt2 = *((uint*)&bandPostFilteringInitFloat2);
						mRtmIo.Write( PcmParameter.FilterSection_PostFilteringPath_LowPass_Frequency, bandPostFilteringInt2 );
						break;
					case PcmSettings.Setting.PostFilteringNotch2Freq:
						uint bandPostFilteringInt3;
						float bandPostFilteringInitFloat3 = (int)setting.Value;
						bandPostFilteringInt3 = *((uint*)&bandPostFilteringInitFloat3);
						mRtmIo.Write( PcmParameter.FilterSection_PostFilteringPath_Notch2_Frequency, bandPostFilteringInt3 );
						break;
					case PcmSettings.Setting.DecimationFactor:
						mRtmIo.Write( PcmParameter.FilterSection_DecimationFactor, (uint)(int)setting.Value );
						break;
					case PcmSettings.Setting.SwitchState:
						// SwitchState holds the bit sum that PcmSettingsPanel computes from the
						// filter switches and the connection view.
						mRtmIo.Write( PcmParameter.SwitchState, (uint)(int)setting.Value );
						break;
					case PcmSettings.Setting.Faults:
						// Sends the Faults member of the CyriNiaFaults object held by this
						// setting, cast to uint.
						mRtmIo.Write(PcmParameter.FAULTS, (uint)((CyriNiaFaults)setting.Value).Faults);
						break;
					default:
						// Settings with no controller parameter end up here and are only traced:
						// the on/off filter switches and ShownConnections.
						System.Diagnostics.Trace.WriteLine("Paramètre ne s'écrivant pas sur le Rtm.");
						break;
				}
			}
			catch (Exception e)
			{
				// The trace message is the only record of a failed write; this handler neither
				// restores nor changes the setting.
				System.Diagnostics.Trace.WriteLine(e.Message);
			}
		}

		#endregion
	}
}
