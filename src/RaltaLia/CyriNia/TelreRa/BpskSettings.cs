/*
 * Defines the BPSK module's settings and pushes them to the RTM hardware. The constructor
 * registers nine settings with defaults, translation keys, validators and converters.
 * OnSettingsChanged writes each changed setting at once, and Write() sends eight of them, leaving
 * out ShownConnections. Write(setting) encodes each value for its RTM parameter, sending floats as
 * their raw 32-bit pattern.
 */
using System;
using System.Diagnostics;

using RaltaLia.Acq.Rtm;
using RaltaLia.CyriNia.TelreRa;




namespace RaltaLia.CyriNia.TelreRa
{
	public class BpskSettings : LVCommonSettings
	{
		/// <summary>
		/// Fetched again from the acquisition factory on every Write call, not kept from
		/// construction.
		/// </summary>
		protected Acq.IIo mRtmIo = null;

		/// <summary>
		/// Values run from 0 to 8; the number comment above each setting in the constructor gives
		/// its enum value, and settings are added in a different order than the enum.
		/// </summary>
		public enum Setting { TxGain, TxFilterFreq, TxFilterEnable, TxCarrierFreq, 
			RxInverted, RxVcoLed, RxCenterFreq, Faults, ShownConnections };

		#region /****** Constructor */

		/// <summary>
		/// Each setting has a default, an id, three translation keys, a type, a category and, for
		/// the numeric ones, a range. TxGain defaults to 1 within 0 to 1, TxCarrierFreq to 2500
		/// within 100 to 10000, TxFilterFreq to 898.239 within 300 to 8000, and RxCenterFreq to
		/// 2500 within 300 to 8000.
		/// </summary>
		public BpskSettings() : base()
		{
			//0
			mSettings.Add(new LVSetting((object)1f, (int)Setting.TxGain, 
				"LKEY2_56", "LKEY2_54", "LKEY2_57",
				typeof(float), 
				new LVSettingCategory[] { new LVSettingCategory("BPSK")},
				null, 
				new IValidater[]{new LVTypeValidater(typeof(float)),new LVDomainValidater(0f,1f)},
				"RaltaLia.IncFloatTypeConverter, RaltaLia"));

			//3
			mSettings.Add(new LVSetting(2500f, (int)Setting.TxCarrierFreq, 
				"LKEY2_68", "LKEY2_54", "LKEY2_69",
				typeof(float), 
				new LVSettingCategory[] { new LVSettingCategory("BPSK")},
				null, 
				new IValidater[]{new LVTypeValidater(typeof(float)),new LVDomainValidater(100f,10000f)},
				"RaltaLia.Inc1FloatTypeConverter, RaltaLia"));

			//1
			mSettings.Add(new LVSetting(898.239f, (int)Setting.TxFilterFreq, 
				"LKEY2_58", "LKEY2_54", "LKEY2_59",
				typeof(float), 
				new LVSettingCategory[] { new LVSettingCategory("BPSK")},
				null, 
				new IValidater[]{new LVTypeValidater(typeof(float)),new LVDomainValidater(300f,8000f)},
				"RaltaLia.Inc1FloatTypeConverter, RaltaLia"));

			//2
			mSettings.Add(new LVComboBoxSetting(OnOffEnum.On,(int)Setting.TxFilterEnable, 
				"LKEY2_60","LKEY2_54","LKEY2_61",
				typeof(OnOffEnum), 
				new LVSettingCategory[] { new LVSettingCategory("BPSK")},
				null,
				null));

			//6
			mSettings.Add(new LVSetting(2500f, (int)Setting.RxCenterFreq, 
				"LKEY2_62","LKEY2_55","LKEY2_63",
				typeof(float), 
				new LVSettingCategory[] { new LVSettingCategory("BPSK")},
				null,
				new IValidater[]{new LVTypeValidater(typeof(float)),new LVDomainValidater(300f,8000f)},
				"RaltaLia.Inc1FloatTypeConverter, RaltaLia"));

			//4
			mSettings.Add(new LVComboBoxSetting(OnOffEnum.Off,(int)Setting.RxInverted, 
				"LKEY2_64","LKEY2_55","LKEY2_65",
				typeof(OnOffEnum), 
				new LVSettingCategory[] { new LVSettingCategory("BPSK")},
				null,
				null));

			//5
			mSettings.Add(new LVSetting(0, (int)Setting.RxVcoLed, typeof(int), null));

			//8
			mSettings.Add(new LVSetting(ShownConnections.Hide, (int)Setting.ShownConnections, typeof(ShownConnections), null));

			//7
			mSettings.Add(new LVSetting(new CyriNiaFaults(), (int)Setting.Faults, typeof(CyriNiaFaults)));

		}

		#endregion
		#region Event Handlers

		/// <summary>
		/// Handler
		/// </summary>
		/// <param name="sender">sender Object</param>
		/// <param name="args">EventArgs</param>
		protected override void OnSettingsChanged(object sender, EventArgs args)
		{
			// Every change is forwarded to the hardware immediately, one setting at a time.
			Write((LVSetting)sender);
		}

		#endregion

		/// <summary>
		/// Typed indexer that hides the base int indexer, so callers can pass the enum without
		/// casting.
		/// </summary>
		public new LVSetting this[BpskSettings.Setting s]
		{
			get
			{
				return base[(int)s];
			}
		}
		
		/// <summary>
		/// Faults is sent first; ShownConnections is left out because it has no hardware parameter.
		/// </summary>
		public override void Write()
		{
			Write(this[BpskSettings.Setting.Faults]);
			Write(this[BpskSettings.Setting.TxGain]);
			Write(this[BpskSettings.Setting.TxFilterFreq]);
			Write(this[BpskSettings.Setting.TxFilterEnable]);
			Write(this[BpskSettings.Setting.TxCarrierFreq]);
			Write(this[BpskSettings.Setting.RxVcoLed]);
			Write(this[BpskSettings.Setting.RxInverted]);
			Write(this[BpskSettings.Setting.RxCenterFreq]);
		}

		public override void Write(LVSetting setting)
		{ 
			// If no controller instance is returned, the Write call below throws and the catch
			// block only traces the message.
			mRtmIo = (Acq.IIo)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(Acq.Rtm.IRtmController));
			try
			{
				switch ((BpskSettings.Setting)setting.Id)
				{
					case Setting.TxCarrierFreq:  // Carrier frequency

						// Sends the float's raw 32-bit pattern rather than a rounded integer:
						// 2500f goes out as 0x451C4000. GetBytes and ToUInt32 use the same byte
						// order, so the pattern survives either way.
						mRtmIo.Write(BpskParameter.TxCarrierFreq,BitConverter.ToUInt32(BitConverter.GetBytes((float)setting.Value),0));
						break;

					case Setting.TxGain:  // Gain

						mRtmIo.Write(BpskParameter.TxGain,BitConverter.ToUInt32(BitConverter.GetBytes((float)setting.Value),0));
						break;

					case Setting.TxFilterFreq:  // Filter frequency

						mRtmIo.Write(BpskParameter.TxFilterFreq,BitConverter.ToUInt32(BitConverter.GetBytes((float)setting.Value),0));
						break;

					case Setting.RxCenterFreq:  // Mixer frequency

						mRtmIo.Write(BpskParameter.RxCenterFreq,BitConverter.ToUInt32(BitConverter.GetBytes((float)setting.Value),0));
						break;

					case Setting.TxFilterEnable:  // Filter enable

						mRtmIo.Write(BpskParameter.TxFilterEnable,(uint)(int)setting.Value);
						break;

					case Setting.RxInverted:  // Inverter

						// The mapping is reversed: Off sends 1 and On sends 0.
						mRtmIo.Write(BpskParameter.RxInverted,(int)setting.Value==(int)OnOffEnum.Off?1u:0);
						break;

					case Setting.RxVcoLed:  // Sync Led

						mRtmIo.Write(BpskParameter.RxVcoLed,(uint)(int)setting.Value);
						break;

			
					case Setting.Faults:  // Fault State

						mRtmIo.Write(BpskParameter.BpskFaults,(uint)((CyriNiaFaults)setting.Value).Faults);
						break;
			

					// ShownConnections lands here, so it stays a display-only setting and only a
					// trace line is written.
					default:
					{
						Trace.WriteLine("Paramètre ne s'écrivant pas sur le Rtm.");
						break;
					}
				}
			}
			catch (Exception ex)
			{
				// Failures are traced, not rethrown, so the setting keeps its new value even when
				// the hardware write did not happen.
				Trace.WriteLine(ex.Message);
			}
		}
    }
}
