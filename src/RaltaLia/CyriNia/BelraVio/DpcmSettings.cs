/*
 * Holds the DPCM settings of the current module and pushes them to the controller obtained from
 * the module's acquisition factory. The constructor registers each setting with its default, id,
 * text keys and validators. The number of each Setting member is that setting's id, and
 * Write(LVSetting) switches on it to pick the DpcmParameter and how the value is encoded. A change
 * to one setting writes only that setting, while Write() sends sixteen of them in a fixed order.
 * Enums go out as their number, gain and cutoff as float bit patterns, and the two bit strings
 * only once they are in the "xxxx xxxx" form; any other text is first rewritten into that form.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

using RaltaLia;
using RaltaLia.Util;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.CyriNia;

namespace RaltaLia.CyriNia.BelraVio
{
	public class DpcmSettings : LVCommonSettings
	{
		/// <summary>
		/// Each member's number is passed as the id of the matching setting in the constructor, and
		/// Write(LVSetting) casts the id back to this enum to choose a branch, so changing a number
		/// changes which branch a setting takes.
		/// </summary>
		public enum Setting
		{
			UserData = 0,
			DataSource = 1,
			EncoderLaw = 2,
			EncoderBitInterruptor = 3,
			BufferMemOutput = 4,
			DecoderOperation = 5,
			DecoderOutputGain = 6,
			DecoderLaw = 7,
			LowpassOrder = 8,
			LowpassCoupling = 9,
			LowpassFreq = 10,
			DecimationFactor = 11,
			StepMode = 12,
			FrameStep = 13,
			Reset = 14,
			Faults = 15,
			ShownConnections = 16
		}

        /// <summary>
        /// Written to the controller as its numeric value, so Normal sends 1 and _00 sends 0,
        /// whatever order the members are listed in.
        /// </summary>
        public enum BufferMemOutput
        {
            [Description("LKEY2_131")]
            Normal = 1,
            [Description("LKEY2_132")]
            _00 = 0

        }

        public enum CompressionLaw
		{
			[Description("LKEY2_60")]
			_Dir = 0,
			[Description("LKEY2_61")]
			_U1 = 1,
			[Description("LKEY2_62")]
			_U2 = 2,
			[Description("LKEY2_63")]
			_U3 = 3,
			[Description("LKEY2_64")]
			_U4 = 4,
			[Description("LKEY2_65")]
			_A1 = 5,
			[Description("LKEY2_66")]
			_A2 = 6,
			[Description("LKEY2_67")]
			_A3 = 7
		}

		public enum ExpansionLaw
		{
			[Description("LKEY2_71")]
			_Offset = 0,
			[Description("LKEY2_72")]
			_Sign = 1,
			[Description("LKEY2_73")]
			_Mu = 2,
			[Description("LKEY2_74")]
			_A = 3
		}

		public enum Operation
		{
			[Description("LKEY2_85")]
			_Normal = 0,
			[Description("LKEY2_86")]
			_Skip = 1
		}

		/// <summary>
		/// The member values equal the filter order, so _4th is written as 4 and _2th as 2.
		/// </summary>
		public enum Order4
		{
			[Description("LKEY2_48")]
			_2th = 2,
			[Description("LKEY2_49")]
			_4th = 4
		}

		/// <summary>
		/// Each member's value is the factor itself; choosing _16 writes 16 to the controller.
		/// </summary>
		public enum DecimationFactor
		{
			[Description("LKEY2_95")]
			_1 = 1,
			[Description("LKEY2_96")]
			_2 = 2,
			[Description("LKEY2_97")]
			_4 = 4,
			[Description("LKEY2_98")]
			_8 = 8,
			[Description("LKEY2_99")]
			_16 = 16,
			[Description("LKEY2_100")]
			_32 = 32,
			[Description("LKEY2_101")]
			_64 = 64,
			[Description("LKEY2_102")]
			_128 = 128
		}

		public enum DataSource
		{
			[Description("LKEY2_144")]
			AtoD = 0,
			[Description("LKEY2_145")]
			UserData = 1
		}

        #region Default Values

        public const CompressionLaw DEFAULT_ENCODER_LAW = CompressionLaw._Dir;
		/// <summary>
		/// Eight binary digits with a space after the fourth, the only layout that Write(LVSetting)
		/// sends without rewriting it first.
		/// </summary>
		public const string DEFAULT_ENCODER_BITS = "1111 1111";										// Stored as binary string
		public const BufferMemOutput DEFAULT_BUFFER_MEM_OUTPUT = BufferMemOutput.Normal;
		public const Operation DEFAULT_DECODER_OPERATION = Operation._Normal;
		public const ExpansionLaw DEFAULT_DECODER_LAW = ExpansionLaw._Offset;
		public const float DEFAULT_DECODER_OUTPUT_GAIN = 1.0f;
		public const AcDcEnum DEFAULT_POSTFILTERING_LOWPASS_COUPLING = AcDcEnum.AC;
		public const Order4 DEFAULT_POSTFILTERING_LOWPASS_ORDER = Order4._4th;
		/// <summary>
		/// Sent as the bit pattern of 3400.0f, which is 0x45548000, not as the integer 3400.
		/// </summary>
		public const int DEFAULT_POSTFILTERING_LOWPASS_FREQ = 3400;									// In Hz
		public const DecimationFactor DEFAULT_DECIMATION_FACTOR = DecimationFactor._1;
		public const ShownConnections DEFAULT_SHOW_CONNECTIONS = ShownConnections.Hide;
		public const DataSource DEFAULT_DATA_SOURCE = DataSource.AtoD;
		public const string DEFAULT_USER_DATA = "1111 1111";										// Stored as binary string

		#endregion

		#region Min and Max values

		public const int ENCODER_BITS_MIN = 0x0000;
		/// <summary>
		/// Used as an 8-bit mask when a bit string holding hex digits is parsed, so 0x1FF keeps
		/// only 0xFF.
		/// </summary>
		public const int ENCODER_BITS_MAX = 0x00FF;
		public const float DECODER_OUTPUT_GAIN_MIN = 0;
		public const float DECODER_OUTPUT_GAIN_MAX = 5;
		public const int LOWPASS_FREQ_MIN = 200;													// Hz
		public const int LOWPASS_FREQ_MAX = 10000;													// Hz
		#endregion

		/// <summary>
		/// Reassigned at the start of every Write(LVSetting) call from the current module's
		/// factory.
		/// </summary>
		protected IIo mRtmIo;

		/// <summary>
		/// Each entry gets its default value, its Setting id, three text keys, its type and the
		/// DPCM category; gain and frequency also get range validators and a type converter named
		/// by its assembly-qualified name.
		/// </summary>
		public DpcmSettings() : base()
		{
			// Buffer memory output (Normal or 00)
			mSettings.Add(new LVComboBoxSetting(DEFAULT_BUFFER_MEM_OUTPUT, 
				(int) DpcmSettings.Setting.BufferMemOutput, "LKEY2_133", "LKEY2_83", "LKEY2_134",
				typeof(DpcmSettings.BufferMemOutput), new LVSettingCategory("DPCM")));

			// Encoder law ( Direct, U1, U2, U3, U4, A1, A2 or A3)
			mSettings.Add(new LVComboBoxSetting(DEFAULT_ENCODER_LAW, 
				(int) Setting.EncoderLaw, "LKEY2_69", "LKEY2_68", "LKEY2_70",
				typeof(CompressionLaw), new LVSettingCategory("DPCM")));

			// Bits corresponding toencoder law(s) to inhibit
			mSettings.Add(new LVSetting(DEFAULT_ENCODER_BITS, (int) Setting.EncoderBitInterruptor,
					"LKEY2_82", "LKEY2_83", "LKEY2_84", typeof(string), new LVSettingCategory("DPCM"),
					null, new LVTypeValidater(typeof(string))));
		
			// Decoder operation (Normal or Skip BO)
			mSettings.Add(new LVComboBoxSetting(DEFAULT_DECODER_OPERATION, 
				(int) Setting.DecoderOperation, "LKEY2_87", "LKEY2_88", "LKEY2_89",
				typeof(DpcmSettings.Operation), new LVSettingCategory("DPCM")));

			// Decoder law (A, Mu, Sign or Offset)
			mSettings.Add(new LVComboBoxSetting(DEFAULT_DECODER_LAW, 
				(int) Setting.DecoderLaw, "LKEY2_78", "LKEY2_76", "LKEY2_79",
				typeof(DpcmSettings.ExpansionLaw), new LVSettingCategory("DPCM")));

			// Decoder output gain
			mSettings.Add(new LVSetting(DEFAULT_DECODER_OUTPUT_GAIN, 
				(int) DpcmSettings.Setting.DecoderOutputGain, "LKEY2_75", "LKEY2_76", "LKEY2_77",
				typeof(float), new LVSettingCategory("DPCM"), null,  
				new IValidater[] { new LVTypeValidater(typeof(float)), 
					new LVDomainValidater(DECODER_OUTPUT_GAIN_MIN, DECODER_OUTPUT_GAIN_MAX) },
				"RaltaLia.Inc1FloatTypeConverter, RaltaLia"));

			// Post-Filtering Low-Pass couplimng
			mSettings.Add(new LVComboBoxSetting(DEFAULT_POSTFILTERING_LOWPASS_COUPLING, 
				(int) Setting.LowpassCoupling, "LKEY2_90", "LKEY2_50", "LKEY2_91", typeof(AcDcEnum), 
				new LVSettingCategory("DPCM")));

			// Post-Filtering Low-Pass order (2nd or 4th order)
			mSettings.Add(new LVComboBoxSetting(DEFAULT_POSTFILTERING_LOWPASS_ORDER, 
				(int) Setting.LowpassOrder, "LKEY2_53", "LKEY2_50", "LKEY2_54", typeof(Order4), 
				new LVSettingCategory("DPCM")));

			// Post-Filtering Low-Pass frequency
			mSettings.Add(new LVSetting(DEFAULT_POSTFILTERING_LOWPASS_FREQ, 
				(int) DpcmSettings.Setting.LowpassFreq, "LKEY2_51", "LKEY2_50", "LKEY2_52",
				typeof(int), new LVSettingCategory("DPCM"), null, 
				new IValidater[] { new LVTypeValidater(typeof(int)), 
					new LVDomainValidater(LOWPASS_FREQ_MIN, LOWPASS_FREQ_MAX) },
				"RaltaLia.Inc100IntTypeConverter, RaltaLia"));

			// Decimation factor
			mSettings.Add(new LVComboBoxSetting(DEFAULT_DECIMATION_FACTOR, 
				(int) Setting.DecimationFactor, "LKEY2_92", "LKEY2_93", "LKEY2_94",
				typeof(DecimationFactor), new LVSettingCategory("DPCM")));

			// DPCM data source
			mSettings.Add(new LVComboBoxSetting(DEFAULT_DATA_SOURCE, 
				(int) Setting.DataSource, "LKEY2_140", "LKEY2_68", "LKEY2_141",
				typeof(DataSource), new LVSettingCategory("DPCM")));

			// User data uses the same binary-string layout as the encoder bits; its format is
			// enforced in Write(LVSetting), since the validator here only checks the type.
			mSettings.Add(new LVSetting(DEFAULT_USER_DATA, (int) Setting.UserData, 
				"LKEY2_142", "LKEY2_68", "LKEY2_143", typeof(String), new LVSettingCategory("DPCM"), 
				null, new LVTypeValidater(typeof(String))));

			// Step mode, frame step and reset are plain integers with no category or text keys,
			// unlike the DPCM entries above, and their value goes straight to the controller.
			mSettings.Add(new LVSetting((int)0, (int) Setting.StepMode, typeof(int)));
			mSettings.Add(new LVSetting((int)0, (int) Setting.FrameStep, typeof(int)));
			mSettings.Add(new LVSetting((int)0, (int) Setting.Reset, typeof(int)));
			// Faults is held as a CyriNiaFaults object; Write sends its Faults member cast to
			// uint.
			mSettings.Add(new LVSetting(new CyriNiaFaults(), (int) Setting.Faults, typeof(CyriNiaFaults)));
			// ShownConnections has no case in Write(LVSetting) and is left out of Write(), so a
			// change to it only reaches the default trace branch.
			mSettings.Add(new LVSetting(DEFAULT_SHOW_CONNECTIONS, (int) Setting.ShownConnections, typeof(ShownConnections), null));
		}

		/// <summary>
		/// Writes only the setting that raised the change; the sender must be an LVSetting or the
		/// cast throws before Write runs.
		/// </summary>
		protected override void OnSettingsChanged(Object sender, EventArgs args)
		{
			Write((LVSetting) sender);
		}

		/// <summary>
		/// Typed shortcut over the base integer indexer, casting the Setting member to its int id.
		/// </summary>
		public LVSetting this[DpcmSettings.Setting s]
		{
			get
			{
				return(LVSetting) this[ (int) s];
			}
		}
		
		/// <summary>
		/// UserData and EncoderBitInterruptor reach the controller here only if their text is
		/// already in the "xxxx xxxx" form.
		/// </summary>
		public override void Write()
		{
			Write(this[Setting.EncoderLaw]);
			Write(this[Setting.EncoderBitInterruptor]);
			Write(this[Setting.BufferMemOutput]);
			Write(this[Setting.DecoderOperation]);
			Write(this[Setting.DecoderLaw]);
			Write(this[Setting.DecoderOutputGain]);
			Write(this[Setting.LowpassFreq]);
			Write(this[Setting.LowpassOrder]);
			Write(this[Setting.LowpassCoupling]);
			Write(this[Setting.DecimationFactor]);
			Write(this[Setting.StepMode]);
			Write(this[Setting.FrameStep]);
			Write(this[Setting.Reset]);
			Write(this[Setting.DataSource]);
			Write(this[Setting.UserData]);
			Write(this[Setting.Faults]);
		}

		/// <summary>
		/// Enum and integer values are sent as their number and float values as raw IEEE 754 bits;
		/// the two bit strings are either sent or rewritten into setting.Value, in which case
		/// nothing is sent on this call.
		/// </summary>
		public override unsafe void Write(LVSetting setting)
		{
			// Fetched before the try block, so a null app or module throws to the caller instead
			// of being traced.
			mRtmIo = (IIo) MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(IRtmController));

			// Exceptions from the casts, parses and controller writes below are caught and only
			// traced, so a bad value does not propagate out of Write.
			try
			{
				switch((DpcmSettings.Setting) setting.Id)
				{
					case DpcmSettings.Setting.UserData:
                        // Spaces are dropped and letters upper-cased so the checks below see only
                        // digits; "1010 0101" becomes "10100101".
                        string UserDataString = ((string) setting.Value).Replace(" ", "").ToUpper();
                        int IntBackup = UserDataString.Length;

                        // Any character other than 0 or 1 sends the text down the hex path, so
                        // "12" is read as hex 0x12, not as binary.
                        if (UserDataString.Replace("0", "").Replace("1", "").Length > 0)
                        {
                            // If string does not have the right format, the program remove chars until
                            // the string is valid
                            for (int i = UserDataString.Length - 1; i >= 0; i--)
                            {
                                char c = UserDataString[i];
                                // Walking from the end lets Remove(i, 1) delete a character
                                // without shifting the indexes still to be checked; only hex
                                // digits survive, so "1G2" becomes "12".
                                if (c != '0' && c != '1' && c != '2' && c != '3' && c != '4' && c != '5' && c != '6' && c != '7' && c != '8' && c != '9' && c != 'A' && c != 'B' && c != 'C' && c != 'D' && c != 'E' && c != 'F')
                                {
                                    UserDataString = UserDataString.Remove(i, 1);  //retire le caractre pour ne pas faire planter le programme
                                }
                            }                          
                            // No hex digit was left, so the value is reset to all zeros in the
                            // expected layout.
                            if (UserDataString.Length < 1) // if the string is empty
                            {
                                this[Setting.UserData].Value = "0000 0000";
                            }
                            else
                            {
                                // Parses as hex: "12" gives 18, and more than eight hex digits
                                // overflow Int32 and end in the catch below.
                                int number1 = Convert.ToInt32(UserDataString, 16);
                                // Masking keeps the low eight bits, so "FFF" (4095) becomes 255.
                                number1 = number1 & ENCODER_BITS_MAX;
                                // Stored as a binary string with no padding or space, 18 becoming
                                // "10010", so it does not match the eight-digit layout and nothing
                                // is sent on this call.
                                this[Setting.UserData].Value = Convert.ToString(number1, 2);
                            }
                        }
                        else
                            // If string have the right format, writes User data in DataLog
                            if (IntBackup == 8 && ((string)setting.Value).Length == 9 && ((string)setting.Value)[4] == ' ')
                            {
                                // Only text of exactly eight binary digits with a space at index
                                // 4, such as "1010 0101", gets here.
                                UserDataString = ((string)setting.Value).Replace(" ", "");
                                uint DpcmValue = (uint)Convert.ToInt32(UserDataString, 2);
                                // XOR with 128 flips bit 7 and the shift moves the byte into bits
                                // 8 to 15: "1010 0101" is 165, becomes 37 after the XOR, then
                                // 0x2500.
                                DpcmValue = ((DpcmValue ^ 128) << 8) & 0xFF00;
                                mRtmIo.Write(DpcmParameter.UserData, DpcmValue);
                            }
                            else
                                // Transforms the string to the right format
                                // In the wrong format, there are more than 8 numbers
                                if (IntBackup > 8)
                                {
                                    // Too many digits: trailing characters are cut from the
                                    // original text, spaces kept, until eight digits remain, so
                                    // "1010 10101" becomes "1010 1010".
                                    UserDataString = (String)setting.Value;
                                    // Remove last element
                                    while (UserDataString.Replace(" ", "").Length > 8)
                                    {
                                        UserDataString = UserDataString.Remove(UserDataString.Length - 1, 1);
                                    }
                                    setting.Value = UserDataString;
                                }
                                else
                                {
                                    // Completes the string with 0
                                    UserDataString = ((string)setting.Value).Replace(" ", "");
                                    // Fewer than eight digits are padded with leading zeros and a
                                    // space goes in after the fourth, so "101" becomes "0000
                                    // 0101", "10100101" becomes "1010 0101" and empty text becomes
                                    // "0000 0000".
                                    while (UserDataString.Length < 8)
                                        UserDataString = UserDataString.Insert(0,"0");
                                    UserDataString = UserDataString.Insert(4, " ");
                                    setting.Value = UserDataString;
                                }
                        break;

					case DpcmSettings.Setting.DataSource:
						mRtmIo.Write(DpcmParameter.DataSource, (uint) (int) setting.Value);
						break;

					case DpcmSettings.Setting.EncoderLaw:
						mRtmIo.Write(DpcmParameter.EncoderLaw, (uint) (int) setting.Value);
						break;

					case Setting.EncoderBitInterruptor:
                        // Convert encoderbit string to integer
                        string EncoderBitString = ((string) setting.Value).Replace(" ", "").ToUpper();
                        // The encoder bit mask goes through the same checks and rewrites as the
                        // user data above; only the exact "xxxx xxxx" form is sent.
                        int EncoderBitBackup = EncoderBitString.Length;
                        int number2;

                        // Verifies if encoderbit is correct
                        if (EncoderBitString.Replace("0", "").Replace("1", "").Length > 0)
                        {
                            for (int i = EncoderBitString.Length - 1; i >= 0; i--)
                            {
                                char c = EncoderBitString[i];
                                if (c != '0' && c != '1' && c != '2' && c != '3' && c != '4' && c != '5' && c != '6' && c != '7' && c != '8' && c != '9' && c != 'A' && c != 'B' && c != 'C' && c != 'D' && c != 'E' && c != 'F')
                                {
                                    // removes the character to avoid error
                                    EncoderBitString = EncoderBitString.Remove(i, 1);
                                }
                            }                          
                            if (EncoderBitString.Length < 1) // if the string is empty
                            {
                                setting.Value = "0000 0000";
                            }
                            else
                            {
                                // "FF0" parses to 4080 and masks to 240, stored as "11110000";
                                // being eight digits without a space, if written again it goes
                                // through the padding branch to "1111 0000".
                                number2 = Convert.ToInt32(EncoderBitString, 16);
                                number2 = number2 & ENCODER_BITS_MAX;
                                setting.Value = Convert.ToString(number2, 2);
                            }
                        }
                        else
                            if (EncoderBitBackup == 8 && ((string)setting.Value).Length == 9 && ((string)setting.Value)[4] == ' ')
                            {
                                EncoderBitString = ((string)setting.Value).Replace(" ", "");
                                // Sent as the plain binary value: "1111 1111" writes 255, with
                                // none of the XOR or shift applied to user data.
                                uint DpcmValue = (uint)Convert.ToInt32(EncoderBitString, 2);
                                mRtmIo.Write(DpcmParameter.EncoderBitInterruptor, DpcmValue);
                            }
                            else
                                //Transforms to binary data
                                if (EncoderBitBackup > 8)
                                {
                                    EncoderBitString = (String)setting.Value;
                                    // Remove last element
                                    while (EncoderBitString.Replace(" ", "").Length > 8)
                                    {
                                        EncoderBitString = EncoderBitString.Remove(EncoderBitString.Length - 1, 1);
                                    }
                                    setting.Value = EncoderBitString;
                                }
                                else
                                {
                                    // Completes the string with 0
                                    EncoderBitString = ((string)setting.Value).Replace(" ", "");
                                    while (EncoderBitString.Length < 8)
                                        EncoderBitString = EncoderBitString.Insert(0,"0");
                                    EncoderBitString = EncoderBitString.Insert(4, " ");
                                    setting.Value = EncoderBitString;
                                }
                        break;

					case DpcmSettings.Setting.DecoderOperation:
						mRtmIo.Write(DpcmParameter.DecoderOperation, (uint) (int) setting.Value);
						break;

					case DpcmSettings.Setting.DecoderLaw:
						mRtmIo.Write(DpcmParameter.DecoderLaw, (uint) (int) setting.Value);
						break;

					case DpcmSettings.Setting.DecoderOutputGain:
                        float f = (float) setting.Value;
                        unsafe
                        {
                            // Reinterpreting the float's storage sends its IEEE 754 bits, so a
                            // gain of 1.0 is written as 0x3F800000, not 1.
                            uint* p = (uint*)&f;
                            mRtmIo.Write(DpcmParameter.DecoderOutputGain, *p);
                        }
						break;

					case DpcmSettings.Setting.LowpassCoupling:
						mRtmIo.Write(DpcmParameter.LowpassCoupling, (uint) (int) setting.Value);
						break;

					case DpcmSettings.Setting.LowpassOrder:
						mRtmIo.Write(DpcmParameter.LowpassOrder, (uint) (int) setting.Value);
						break;

					case DpcmSettings.Setting.LowpassFreq:
                        // The integer frequency is converted to float first, so the controller
                        // receives float bits: 3400 is sent as 0x45548000.
                        float i1 = (int)setting.Value;
                        unsafe
                        {
                            uint* p = (uint*)&i1;
                            mRtmIo.Write(DpcmParameter.LowpassFreq, *p);
                        }
                        break;

					case DpcmSettings.Setting.DecimationFactor:
						mRtmIo.Write(DpcmParameter.DecimationFactor, (uint) (int) setting.Value);
						break;

					case DpcmSettings.Setting.StepMode:
						mRtmIo.Write(DpcmParameter.StepMode, (uint) (int) setting.Value);
						break;

					case DpcmSettings.Setting.FrameStep:
						mRtmIo.Write(DpcmParameter.FrameStep, (uint) (int) setting.Value);
						break;

					case DpcmSettings.Setting.BufferMemOutput:
						mRtmIo.Write(DpcmParameter.BufferMemory, (uint) (int) setting.Value);
						break;

					case DpcmSettings.Setting.Reset:
                        mRtmIo.Write(DpcmParameter.Reset, (uint) (int) setting.Value);
						break;

                    case DpcmSettings.Setting.Faults:
						mRtmIo.Write(DpcmParameter.Faults, (uint) ((CyriNiaFaults) setting.Value).Faults);
						break;

					default:
						Trace.WriteLine("Paramtre ne s'crivant pas sur le Rtm.");
						break;
				}
			}
			catch (Exception ex)
			{
				// Only the message is traced; the setting keeps the value it had when the
				// exception was thrown.
				Trace.WriteLine(ex.Message);
			}
		}
	}
}
