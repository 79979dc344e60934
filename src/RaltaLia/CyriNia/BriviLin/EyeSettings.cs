/*
 * Declares the eye module's settings with their defaults, validators and value ranges, and
 * converts each one into a register write on the RTM controller. A change to one setting reaches
 * OnSettingsChanged, which writes only that setting; Write() with no arguments sends all hardware
 * values. Each write first fetches the controller from the current module's factory.
 */
using System;
using System.Diagnostics;

using RaltaLia;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Localization;
using RaltaLia.Util;
using RaltaLia.X;

namespace RaltaLia.CyriNia.BriviLin
{
	public class EyeSettings : LVCommonSettings
	{
		/// <summary>
		/// Each member, cast to int, is the Id of one LVSetting and is the key passed to the
		/// indexers.
		/// </summary>
		public enum Setting
		{
			NoiseGain,
			NoiseFc,
			BsgJitterAmp,
			FilterFreq,
			FilterEnabled,
			Faults,
			ShownConnections
		}

		/// <summary>
		/// Reassigned on each Write(setting) call, so it holds the controller fetched by the most
		/// recent write.
		/// </summary>
		protected IIo mRtmIo;

		/// <summary>
		/// Allowed ranges: jitter 0 to 19.9 as a float, filter and noise cutoff frequencies 500 to
		/// 50000, gain 0 to 15. The FilterEnabled combo box has no validators.
		/// </summary>
		public EyeSettings()
		{
			mSettings.Add(new LVSetting(0.0f, (int)Setting.BsgJitterAmp
				, "LKEY2_62", "LKEY2_61", "LKEY2_63"
				, typeof(System.Single)
				, new LVSettingCategory[] { new LVSettingCategory("EYE") }
				, null
				, new IValidater[] { 
					new LVTypeValidater(typeof(System.Single)), 
					new LVDomainValidater(0.0f, (float)(19.9)) }
				, "RaltaLia.IncFloatTypeConverter, RaltaLia"));

			mSettings.Add(new LVSetting(10000, (int)Setting.FilterFreq
				, "LKEY2_65", "LKEY2_64", "LKEY2_66"
				, typeof(System.Int32)
				, new LVSettingCategory[] { new LVSettingCategory("EYE") }
				, null
				, new IValidater[] { 
					new LVTypeValidater(typeof(System.Int32)), 
					new LVDomainValidater(500, 50000) }
				, "RaltaLia.IncIntTypeConverter, RaltaLia"));

			mSettings.Add(new LVComboBoxSetting(OnOffEnum.On, (int)Setting.FilterEnabled
				, "LKEY2_67", "LKEY2_64", "LKEY2_68"
				, typeof(RaltaLia.OnOffEnum)
				, new LVSettingCategory[] { new LVSettingCategory("EYE") }
				, null
				, null));

			mSettings.Add(new LVSetting(10000, (int)Setting.NoiseFc
				, "LKEY2_70", "LKEY2_69", "LKEY2_71"
				, typeof(int)
				, new LVSettingCategory[] { new LVSettingCategory("EYE") }
				, null
				, new IValidater[] { 
					new LVTypeValidater(typeof(System.Int32)), 
					new LVDomainValidater(500, 50000) }
				, "RaltaLia.IncIntTypeConverter, RaltaLia"));

			mSettings.Add(new LVSetting(3, (int)Setting.NoiseGain
				, "LKEY2_72", "LKEY2_69", "LKEY2_73"
				, typeof(int)
				, new LVSettingCategory[] { new LVSettingCategory("EYE") }
				, null
				, new IValidater[] { 
					new LVTypeValidater(typeof(System.Int32)), 
					new LVDomainValidater(0, 15) }
				, "RaltaLia.IncIntTypeConverter, RaltaLia"));

			mSettings.Add(new LVSetting(ShownConnections.Hide, (int) Setting.ShownConnections, typeof(ShownConnections), null));

			mSettings.Add(new LVSetting(new CyriNiaFaults(), (int)Setting.Faults, typeof(CyriNiaFaults), new IValidater[] {}));
		}

		protected override void OnSettingsChanged(object sender, System.EventArgs args)
		{
			Write((LVSetting)sender);
		}


		public LVSetting this[Setting s]
		{
			get { return base[(int)s]; }
		}


		/// <summary>
		/// Writes all hardware-backed values. FilterEnabled is covered through FilterFreq, which
		/// reads both; ShownConnections is GUI-only.
		/// </summary>
		public override void Write()
		{	
			Write(this[Setting.Faults]);
			Write(this[Setting.BsgJitterAmp]);
			Write(this[Setting.FilterFreq]);
			Write(this[Setting.NoiseFc]);
			Write(this[Setting.NoiseGain]);
		}


		/// <summary>
		/// Needs unsafe code to reinterpret float bits as a uint. Exceptions are only traced, so
		/// callers get no sign that a write failed.
		/// </summary>
		public unsafe override void Write(LVSetting setting)
		{	
			mRtmIo = (IIo)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(IRtmController));

			try
			{
			switch ((Setting)setting.Id)
			{
				// Both cases write the same register so that changing either one resends it. Off
				// sends the bits of -1.0f (0xBF800000); On sends the frequency as float bits, for
				// example 10000 becomes 0x461C4000.
				case Setting.FilterFreq:
				case Setting.FilterEnabled:
					if(((OnOffEnum)this[Setting.FilterEnabled].Value) == OnOffEnum.Off)
					{
						float _f = -1.0f;
						// Copies the IEEE 754 bit pattern; a numeric cast to uint would lose the
						// float encoding.
						uint param_reg = *(uint*)&_f;
						mRtmIo.Write(EyeParameter.FilterFreq, param_reg);
					}
					else
					{
						float _f = ((int)this[Setting.FilterFreq].Value);
						uint param_reg = *(uint*)&_f;
						mRtmIo.Write(EyeParameter.FilterFreq, param_reg);
					}
					break;

				case Setting.NoiseFc:
				{
					float _f = ((int)this[Setting.NoiseFc].Value);
					uint param_reg = *(uint*)&_f;
					mRtmIo.Write(EyeParameter.FilterFreqNoise, param_reg);
					break;
				}

				case Setting.NoiseGain:
					// The gain is inverted before writing: 3 writes 12, 0 writes 15 and 15 writes
					// 0.
					mRtmIo.Write(EyeParameter.FilterGain, (uint)(15 - ((int)setting.Value)));
					break;

				// Jitter is written through the generator interface of the same controller, using
				// a GeneralParameter instead of an EyeParameter.
				case Setting.BsgJitterAmp:
				{
					float _f = ((float)this[Setting.BsgJitterAmp].Value);
					uint param_reg = *(uint*)&_f;
					((IGeneratorController)mRtmIo).WriteGenerator(GeneralParameter.BSG_Jitter_Ampl, param_reg);
					break;
				}

				case Setting.Faults:
					mRtmIo.Write(EyeParameter.Faults, (uint)((CyriNiaFaults)setting.Value).Faults);
					break;

				// Reached by ShownConnections, which has no hardware parameter and is only traced.
				default:
					System.Diagnostics.Trace.WriteLine("Paramètre ne s'écrivant pas sur le Rtm.");
					break;
			}
			}
			catch (Exception exc) { System.Diagnostics.Trace.WriteLine(exc.Message); }
		}
	}
}
