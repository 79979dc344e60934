#region Using directives

using System;

using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;

#endregion

namespace RaltaLia.CyriNia.DorroBex
{
	/// <summary>
	/// This class is used to respresent the Cdma module setting.
	/// </summary>
	public partial class CdmaSettings : LVCommonSettings
	{
		#region Types

		public enum Setting
		{
			BitRateVocoder = 0,
			Fec = 1,
			CodeDelay = 2,
			ChannelSelect = 3,
			RrcEnabled = 4,
			Switch2 = 5,
			TxGain2 = 6,
			RegisterDown2 = 7,
			RegisterUp2 = 8,
			Switch1 = 9,
			TxGain1 = 10,
			BitRate = 11,
			SpreadingFactor = 12,
			RegisterDown1 = 13,
			RegisterUp1 = 14,
			GoldCodeGenerator1 = 15,
			TxChipPeriod = 16,
			SyncLevel = 17,
			SyncLed = 18,
			VoiceDecoderGain = 19,
			VoiceEncoder2Gain = 20,
			VoiceEncoder1Gain = 21,
			Faults = 22,
			ShownConnections = 23,
		}

		#endregion

		#region Fields

		private float samplingFrequency;
		protected bool encoder1GainValidated;
		protected bool encoder2GainValidated;
		protected bool decoderGainValidated;
		protected IIo mRtmIo;

		#endregion

		#region Construction

		/// <summary>
		/// Constructor
		/// </summary>
		public CdmaSettings() : base()
		{
			this.samplingFrequency = 262237f;

			this.mSettings.Add(
				new LVSetting(
				"0001",
				(int)Setting.RegisterUp1,
				"LKEY2_48",
				"LKEY2_85",
				"LKEY2_49",
				typeof(String),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null,
				new IValidater[] {
					new LVTypeValidater(typeof(String))}));

			this.mSettings.Add(
				new LVSetting(
				"FFFF",
				(int)Setting.RegisterDown1,
				"LKEY2_50",
				"LKEY2_85",
				"LKEY2_51",
				typeof(String),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null,
				new IValidater[] {
					new LVTypeValidater(typeof(String))}));

			this.mSettings.Add(
				new LVSetting(
				"0FF0",
				(int)Setting.RegisterUp2,
				"LKEY2_52",
				"LKEY2_86",
				"LKEY2_53",
				typeof(String),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null,
				new IValidater[] {
					new LVTypeValidater(typeof(String))}));

			this.mSettings.Add(
				new LVSetting(
				"FFFF",
				(int)Setting.RegisterDown2,
				"LKEY2_54",
				"LKEY2_86",
				"LKEY2_55",
				typeof(String),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null,
				new IValidater[] {
					new LVTypeValidater(typeof(String))}));

			this.mSettings.Add(
				new LVSetting(
				(float)1,
				(int)Setting.TxGain1,
				"LKEY2_56",
				"LKEY2_85",
				"LKEY2_57",
				typeof(float),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null,
				new IValidater[] {
					new LVTypeValidater(typeof(float)),
					new LVDomainValidater(0f, 1f) }, "RaltaLia.IncFloatTypeConverter, RaltaLia"));

			this.mSettings.Add(
				new LVSetting(
				(float)1,
				(int)Setting.TxGain2,
				"LKEY2_58",
				"LKEY2_86",
				"LKEY2_59",
				typeof(float),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null,
				new IValidater[] {
					new LVTypeValidater(typeof(float)),
					new LVDomainValidater(0f, 1f) }, "RaltaLia.IncFloatTypeConverter, RaltaLia"));

			this.mSettings.Add(
				new LVComboBoxSetting(OpenedClosedEnum.Closed,
				(int)Setting.Switch1,
				"LKEY2_60",
				"LKEY2_85",
				"LKEY2_61",
				typeof(OpenedClosedEnum),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null, null));

			this.mSettings.Add(
				new LVComboBoxSetting(OpenedClosedEnum.Closed,
				(int)Setting.Switch2,
				"LKEY2_62",
				"LKEY2_86",
				"LKEY2_63",
				typeof(OpenedClosedEnum),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null, null));

			this.mSettings.Add(
				new LVSetting(
				32780.0f,
				(int)Setting.TxChipPeriod,
				"LKEY2_64",
				"LKEY2_108",
				"LKEY2_65",
				typeof(float),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null,
				new IValidater[] {
					new LVTypeValidater(typeof(float)) }));

			this.mSettings.Add(
				new LVSetting(
				4097.5f,
				(int)Setting.BitRate,
				"LKEY2_160",
				"LKEY2_108",
				"LKEY2_161",
				typeof(float),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null,
				new IValidater[] {
					new LVTypeValidater(typeof(float)) }));

			this.mSettings.Add(
				new LVComboBoxSetting(
				SpreadingFactor._8,
				(int)Setting.SpreadingFactor,
				"LKEY2_66",
				"LKEY2_108",
				"LKEY2_67",
				typeof(SpreadingFactor),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null, null));

			this.mSettings.Add(
				new LVComboBoxSetting(
				ChannelSelect._1,
				(int)Setting.ChannelSelect,
				"LKEY2_70",
				"LKEY2_47",
				"LKEY2_71",
				typeof(ChannelSelect),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null, null));

			this.mSettings.Add(
				new LVComboBoxSetting(
				OnOffEnum.On,
				(int)Setting.RrcEnabled,
				"LKEY2_72",
				"LKEY2_108",
				"LKEY2_73",
				typeof(OnOffEnum),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null, null));

			this.mSettings.Add(
				new LVComboBoxSetting(
				OnOffEnum.On,
				(int)Setting.GoldCodeGenerator1,
				"LKEY2_111",
				"LKEY2_85",
				"LKEY2_112",
				typeof(OnOffEnum),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null, null));

			this.mSettings.Add(
				new LVComboBoxSetting(
				ChipDelay.ZeroChip,
				(int)Setting.CodeDelay,
				"LKEY2_113",
				"LKEY2_47",
				"LKEY2_114",
				typeof(ChipDelay),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null, null));

			this.mSettings.Add(
				new LVSetting(
				375,
				(int)Setting.SyncLevel,
				"LKEY2_123",
				"LKEY2_125",
				"LKEY2_124",
				typeof(int),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null,
				new IValidater[] {
					new LVTypeValidater(typeof(int)),
					new LVDomainValidater(0,375) }, "RaltaLia.IncTenIntTypeConverter, RaltaLia"));

			this.mSettings.Add(
				new LVSetting(
				(float)6,
				(int)Setting.VoiceEncoder1Gain,
				"LKEY2_162",
				"LKEY2_89",
				"LKEY2_163",
				typeof(float),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null,
				new IValidater[] {
					new LVTypeValidater(typeof(float)),
					new LVDomainValidater(0f, 42.5f) }, "RaltaLia.CyriNia.DorroBex.IncEncoderTypeConverter, RaltaLia"));

			this.mSettings.Add(
				new LVSetting(
				(float)6,
				(int)Setting.VoiceEncoder2Gain,
				"LKEY2_164",
				"LKEY2_89",
				"LKEY2_165",
				typeof(float),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null,
				new IValidater[] {
					new LVTypeValidater(typeof(float)),
					new LVDomainValidater(0f, 42.5f) }, "RaltaLia.CyriNia.DorroBex.IncEncoderTypeConverter, RaltaLia"));

			this.mSettings.Add(
				new LVSetting(
				(float)6,
				(int)Setting.VoiceDecoderGain,
				"LKEY2_166",
				"LKEY2_89",
				"LKEY2_167",
				typeof(float),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null,
				new IValidater[] {
					new LVTypeValidater(typeof(float)),
					new LVDomainValidater(-14f, 22f) }, "RaltaLia.CyriNia.DorroBex.IncDecoderTypeConverter, RaltaLia"));

			this.mSettings.Add(
				new LVComboBoxSetting(
				OnOffEnum.On,
				(int)Setting.Fec,
				"LKEY2_170",
				"LKEY2_89",
				"LKEY2_171",
				typeof(OnOffEnum),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null, null));

			this.mSettings.Add(
				new LVComboBoxSetting(
				BitRate._2750,
				(int)Setting.BitRateVocoder,
				"LKEY2_168",
				"LKEY2_89",
				"LKEY2_169",
				typeof(BitRate),
				new LVSettingCategory[] { new LVSettingCategory("CDMA") },
				null, null));

            this.mSettings.Add(
                new LVSetting(
                ShownConnections.Hide,
                (int)Setting.ShownConnections,
                typeof(ShownConnections),
                null));

            this.mSettings.Add(
                new LVSetting(
                false,
                (int)Setting.SyncLed,
                typeof(Boolean), null));

            this.mSettings.Add(
                new LVSetting(
                new CyriNiaFaults(),
                (int)Setting.Faults,
                typeof(CyriNiaFaults),
                new IValidater[0]));
        }

		#endregion

		#region Properties

		/// <summary>
		/// Get the setting with the specified index.
		/// </summary>
		public new LVSetting this[Setting s]
		{
			get { return this[(int)s]; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// This method is called when a setting was changed, we notify the rtm controller of the change.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		protected override void OnSettingsChanged(object sender, EventArgs args)
		{
			this.Write((LVSetting)sender);
		}

		/// <summary>
		/// Write(for all those which are exposed to users) to Cdma device.
		/// </summary>
		public override void Write()
		{
			this.Write(this[Setting.Faults]);

			this.Write(this[Setting.BitRate]);
			this.Write(this[Setting.BitRateVocoder]);
			this.Write(this[Setting.Fec]);
			this.Write(this[Setting.SpreadingFactor]);
			this.Write(this[Setting.VoiceDecoderGain]);
			this.Write(this[Setting.VoiceEncoder1Gain]);
			this.Write(this[Setting.VoiceEncoder2Gain]);
			this.Write(this[Setting.ChannelSelect]);
			this.Write(this[Setting.RegisterDown1]);
			this.Write(this[Setting.RegisterDown2]);
			this.Write(this[Setting.RegisterUp1]);
			this.Write(this[Setting.RegisterUp2]);
			this.Write(this[Setting.RrcEnabled]);
			this.Write(this[Setting.TxGain1]);
            this.Write(this[Setting.TxGain2]);
            this.Write(this[Setting.SyncLevel]);
			this.Write(this[Setting.CodeDelay]);
			this.Write(this[Setting.GoldCodeGenerator1]);
			this.Write(this[Setting.Switch1]);
			this.Write(this[Setting.Switch2]);
			this.Write(this[Setting.TxChipPeriod]);
		}

		/// <summary>
		/// Write the given setting to the device.
		/// </summary>
		public override void Write(LVSetting setting)
		{
			mRtmIo = (IIo)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(IRtmController));
			try
			{
#if DEBUG
				System.Diagnostics.Trace.WriteLine("setting.Id : " + ((Setting)setting.Id).ToString());
				System.Diagnostics.Trace.WriteLine("setting : " + setting.Value.ToString());
#endif
				switch ((Setting)setting.Id)
				{
					#region CDMA
					case Setting.Fec:
						mRtmIo.Write(CdmaParameter.FEC, (uint)((int)setting.Value));
						break;

					case Setting.BitRate:
						uint bitRateVal;
						float bitRateTemp = (float)setting.Value;

						unsafe { bitRateVal = *(uint*)&bitRateTemp; }

						mRtmIo.Write(CdmaParameter.BitRate1, bitRateVal);
						mRtmIo.Write(CdmaParameter.BitRate2, bitRateVal);
						break;

					case Setting.BitRateVocoder:
						mRtmIo.Write(CdmaParameter.BitRateVocoders, (uint)((int)setting.Value));
						break;

					case Setting.VoiceEncoder1Gain:
						uint encoder1Temp;
						EncoderGain encoderGainTemp = new RaltaLia.CyriNia.DorroBex.CdmaSettings.EncoderGain();

						if (!encoder1GainValidated)
						{
							encoderGainTemp.Gain = (float)setting.Value;
							encoder1GainValidated = true;
							setting.Value = encoderGainTemp.Gain;
						}
						else
						{
							encoderGainTemp.Gain = (float)setting.Value;
							encoder1Temp = encoderGainTemp.Value;
							mRtmIo.Write(CdmaParameter.VoiceEncoder1Gain, encoder1Temp);
							encoder1GainValidated = false;
						}
						break;

					case Setting.VoiceEncoder2Gain:
						uint encoder2Temp;
						EncoderGain encoderGain2Temp = new RaltaLia.CyriNia.DorroBex.CdmaSettings.EncoderGain();

						if (!encoder2GainValidated)
						{
							encoderGain2Temp.Gain = (float)setting.Value;
							encoder2GainValidated = true;
							setting.Value = encoderGain2Temp.Gain;
						}
						else
						{
							encoderGain2Temp.Gain = (float)setting.Value;
							encoder2Temp = encoderGain2Temp.Value;
							mRtmIo.Write(CdmaParameter.VoiceEncoder2Gain, encoder2Temp);
							encoder2GainValidated = false;
						}
						break;

					case Setting.VoiceDecoderGain:
						uint decoderTemp;
						DecoderGain decoderGainTemp = new RaltaLia.CyriNia.DorroBex.CdmaSettings.DecoderGain();

						if (!decoderGainValidated)
						{
							decoderGainTemp.Gain = (float)setting.Value;
							decoderGainValidated = true;
							setting.Value = decoderGainTemp.Gain;
						}
						else
						{
							decoderGainTemp.Gain = (float)setting.Value;
							decoderTemp = decoderGainTemp.Value;
      
							mRtmIo.Write(CdmaParameter.VoiceDecoderGain, decoderTemp);
							decoderGainValidated = false;
						}
						break;

					case Setting.TxGain1:
						uint gain1Val;
						float gain1Temp = (float)setting.Value;

						unsafe { gain1Val = *(uint*)&gain1Temp; }

						mRtmIo.Write(CdmaParameter.TxGain1, gain1Val);
						break;

					case Setting.TxGain2:
						uint gain2Val;
						float gain2Temp = (float)setting.Value;

						unsafe { gain2Val = *(uint*)&gain2Temp; }

						mRtmIo.Write(CdmaParameter.TxGain2, gain2Val);
						break;

					case Setting.ChannelSelect:
						mRtmIo.Write(CdmaParameter.ChannelSelect, (uint)((int)setting.Value));
						break;

					case Setting.RrcEnabled:
						if ((int)setting.Value == 0)
							mRtmIo.Write(CdmaParameter.RrcDisabled, 1u);
						else
							mRtmIo.Write(CdmaParameter.RrcDisabled, 0u);
						break;

					case Setting.CodeDelay:
						mRtmIo.Write(CdmaParameter.ChipDelay, (uint)((int)setting.Value));
						break;

					case Setting.GoldCodeGenerator1:
						mRtmIo.Write(CdmaParameter.CodeGen, (uint)((int)setting.Value));
						break;

					case Setting.RegisterDown1:
						bool corrected1 = false;
						int tempRdown1;

						String regdown1 = ((String)setting.Value).ToUpper();
						char[] regdown1Chars = regdown1.ToCharArray();

						for (int i = regdown1Chars.Length - 1; i >= 0; i--)
						{
							if ((regdown1Chars[i] != '0')
								&& (regdown1Chars[i] != '1')
								&& (regdown1Chars[i] != '2')
								&& (regdown1Chars[i] != '3')
								&& (regdown1Chars[i] != '4')
								&& (regdown1Chars[i] != '5')
								&& (regdown1Chars[i] != '6')
								&& (regdown1Chars[i] != '7')
								&& (regdown1Chars[i] != '8')
								&& (regdown1Chars[i] != '9')
								&& (regdown1Chars[i] != 'A')
								&& (regdown1Chars[i] != 'B')
								&& (regdown1Chars[i] != 'C')
								&& (regdown1Chars[i] != 'D')
								&& (regdown1Chars[i] != 'E')
								&& (regdown1Chars[i] != 'F'))
							{
								regdown1 = regdown1.Remove(i, 1);
								corrected1 = true;
							}
						}

						if (corrected1)
						{
							if (regdown1.Length < 1)
							{
								regdown1 = "0000";
							}
							tempRdown1 = Convert.ToInt32(regdown1, 16);
							setting.Value = ((tempRdown1.ToString("X4")).ToUpper());
						}
						else if (regdown1.Length > 4)
						{
							regdown1 = regdown1.TrimStart(new[] { '0' });
							if (regdown1.Length > 4)
							{
								regdown1 = regdown1.Substring(regdown1.Length - 4, 4);
							}
							tempRdown1 = Convert.ToInt32(regdown1, 16);
							setting.Value = ((tempRdown1.ToString("X4")).ToUpper());

						}
						else
						{
							tempRdown1 = Convert.ToInt32(regdown1, 16);
							mRtmIo.Write(CdmaParameter.RegisterDown1, (uint)(tempRdown1));
						}
						break;

					case Setting.RegisterDown2:
						bool corrected2 = false;
						int tempRdown2;

						String regdown2 = ((String)setting.Value).ToUpper();

						char[] regdown2Chars = regdown2.ToCharArray();

						for (int i = regdown2Chars.Length - 1; i >= 0; i--)
						{
							if ((regdown2Chars[i] != '0')
								&& (regdown2Chars[i] != '1')
								&& (regdown2Chars[i] != '2')
								&& (regdown2Chars[i] != '3')
								&& (regdown2Chars[i] != '4')
								&& (regdown2Chars[i] != '5')
								&& (regdown2Chars[i] != '6')
								&& (regdown2Chars[i] != '7')
								&& (regdown2Chars[i] != '8')
								&& (regdown2Chars[i] != '9')
								&& (regdown2Chars[i] != 'A')
								&& (regdown2Chars[i] != 'B')
								&& (regdown2Chars[i] != 'C')
								&& (regdown2Chars[i] != 'D')
								&& (regdown2Chars[i] != 'E')
								&& (regdown2Chars[i] != 'F'))
							{
								regdown2 = regdown2.Remove(i, 1);
								corrected2 = true;
							}
						}

						if (corrected2)
						{
							if (regdown2.Length < 1)
							{
								regdown2 = "0000";
							}
							tempRdown2 = Convert.ToInt32(regdown2, 16);
							setting.Value = ((tempRdown2.ToString("X4")).ToUpper());
						}
						else if (regdown2.Length > 4)
						{
							regdown2 = regdown2.TrimStart(new[] { '0' });
							if (regdown2.Length > 4)
							{
								regdown2 = regdown2.Substring(regdown2.Length - 4, 4);
							}
							tempRdown2 = Convert.ToInt32(regdown2, 16);
							setting.Value = ((tempRdown2.ToString("X4")).ToUpper());

						}
						else
						{
							tempRdown2 = Convert.ToInt32(regdown2, 16);
							mRtmIo.Write(CdmaParameter.RegisterDown2, (uint)(tempRdown2));
						}
						break;

					case Setting.RegisterUp1:
						bool corrected3 = false;
						int tempRup1;

						String regup1 = ((String)setting.Value).ToUpper();

						char[] regup1Chars = regup1.ToCharArray();

						for (int i = regup1Chars.Length - 1; i >= 0; i--)
						{
							if ((regup1Chars[i] != '0')
								&& (regup1Chars[i] != '1')
								&& (regup1Chars[i] != '2')
								&& (regup1Chars[i] != '3')
								&& (regup1Chars[i] != '4')
								&& (regup1Chars[i] != '5')
								&& (regup1Chars[i] != '6')
								&& (regup1Chars[i] != '7')
								&& (regup1Chars[i] != '8')
								&& (regup1Chars[i] != '9')
								&& (regup1Chars[i] != 'A')
								&& (regup1Chars[i] != 'B')
								&& (regup1Chars[i] != 'C')
								&& (regup1Chars[i] != 'D')
								&& (regup1Chars[i] != 'E')
								&& (regup1Chars[i] != 'F'))
							{
								regup1 = regup1.Remove(i, 1);
								corrected3 = true;
							}
						}

						if (corrected3)
						{
							if (regup1.Length < 1)
							{
								regup1 = "0000";
							}
							tempRup1 = Convert.ToInt32(regup1, 16);
							setting.Value = ((tempRup1.ToString("X4")).ToUpper());
						}
						else if (regup1.Length > 4)
						{
							regup1 = regup1.TrimStart(new[] { '0' });
							if (regup1.Length > 4)
							{
								regup1 = regup1.Substring(regup1.Length - 4, 4);
							}
							tempRup1 = Convert.ToInt32(regup1, 16);
							setting.Value = ((tempRup1.ToString("X4")).ToUpper());

						}
						else
						{
							tempRup1 = Convert.ToInt32(regup1, 16);

							mRtmIo.Write(CdmaParameter.RegisterUp1, (uint)(tempRup1));
						}
						break;

					case Setting.RegisterUp2:
						bool corrected4 = false;
						int tempRup2;

						String regup2 = ((String)setting.Value).ToUpper();

						char[] regup2Chars = regup2.ToCharArray();

						for (int i = regup2Chars.Length - 1; i >= 0; i--)
						{
							if ((regup2Chars[i] != '0')
								&& (regup2Chars[i] != '1')
								&& (regup2Chars[i] != '2')
								&& (regup2Chars[i] != '3')
								&& (regup2Chars[i] != '4')
								&& (regup2Chars[i] != '5')
								&& (regup2Chars[i] != '6')
								&& (regup2Chars[i] != '7')
								&& (regup2Chars[i] != '8')
								&& (regup2Chars[i] != '9')
								&& (regup2Chars[i] != 'A')
								&& (regup2Chars[i] != 'B')
								&& (regup2Chars[i] != 'C')
								&& (regup2Chars[i] != 'D')
								&& (regup2Chars[i] != 'E')
								&& (regup2Chars[i] != 'F'))
							{
								regup2 = regup2.Remove(i, 1);
								corrected4 = true;
							}
						}

						if (corrected4)
						{
							if (regup2.Length < 1)
							{
								regup2 = "0000";
							}
							tempRup2 = Convert.ToInt32(regup2, 16);
							setting.Value = ((tempRup2.ToString("X4")).ToUpper());
						}
						else if (regup2.Length > 4)
						{
							regup2 = regup2.TrimStart(new[] { '0' });
							if (regup2.Length > 4)
							{
								regup2 = regup2.Substring(regup2.Length - 4, 4);
							}
							tempRup2 = Convert.ToInt32(regup2, 16);
							setting.Value = ((tempRup2.ToString("X4")).ToUpper());

						}
						else
						{
							tempRup2 = Convert.ToInt32(regup2, 16);

							mRtmIo.Write(CdmaParameter.RegisterUp2, (uint)(tempRup2));
						}
						break;

					case Setting.Switch1:
					case Setting.Switch2:
						int sw1 = (int)(RaltaLia.OpenedClosedEnum)mSettings[(int)Setting.Switch1].Value;
						int sw2 = (int)(RaltaLia.OpenedClosedEnum)mSettings[(int)Setting.Switch2].Value;

						sw1 = sw1 == 0 ? 1 : 0;
						sw2 = sw2 == 0 ? 1 : 0;

						mRtmIo.Write(CdmaParameter.SwitchesStatus, (uint)(((sw2 << 1) & 2) + (sw1 & 1)));
						break;

					case Setting.SyncLevel:
						mRtmIo.Write(CdmaParameter.SyncLevel, (uint)((int)setting.Value));
						break;

					case Setting.Faults:
						mRtmIo.Write(CdmaParameter.Faults,
							(uint)((CyriNiaFaults)setting.Value).Faults);
						break;

					default:
						System.Diagnostics.Trace.WriteLine("Paramètre ne s'écrivant pas sur le Rtm.");
						break;
					#endregion
				}
			}
			catch (Exception e)
			{
				System.Diagnostics.Trace.WriteLine(e.Message);
			}
		} // End function Write(setting)

		/// <summary>
		/// Reads the sampling frequency from the device, when connected, and derives the Tx chip period and the bit rate from it.
		/// </summary>
		public void InitRxTxValues()
		{
			mRtmIo = (IIo)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(IRtmController));

			if (((IRtmController)mRtmIo).IsConnected)
				samplingFrequency = (float)(uint)mRtmIo.Read(CdmaParameter.SamplingFreq);

			float chipPeriod = samplingFrequency / 8f;
			this[Setting.TxChipPeriod].Value = chipPeriod;
			this[Setting.BitRate].Value = chipPeriod / 8f;
		}
		#endregion
	
	} // End class CdmaSettings
} // End namespace DorroBex
