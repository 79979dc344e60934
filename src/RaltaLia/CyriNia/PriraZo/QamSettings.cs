/*
 * Holds the QAM parameters as validated settings and pushes them to the acquisition hardware. The
 * constructor registers the settings, and the typed indexer turns a Setting into the base class's
 * integer index. A change to one setting writes only that setting, while the parameterless Write
 * pushes a fixed subset in a fixed order. Each single write looks up the RTM controller again and
 * turns the value into one or two QamParameter writes.
 */
using System.Diagnostics;
using RaltaLia.Acq;


namespace RaltaLia.CyriNia.PriraZo
{
	public class QamSettings : RaltaLia.LVCommonSettings
	{
		/// <summary>
		/// Member values must match the integer ids given in the constructor, because Write casts
		/// setting.Id straight back to this enum (CarrierFreq is 5, Faults is 7).
		/// </summary>
		public enum Setting
		{
			DifferentialCoding,
			DescramblerEnable,
			PhaseCorrection,
			FilterEnable,
			ScramblerEnable,
			CarrierFreq,
            Shift1Bit,
            Faults,
            ShownConnections
		}

		/// <summary>
		/// Reassigned on every single-setting write.
		/// </summary>
		protected RaltaLia.Acq.IIo mRtmIo;

		public QamSettings()
		{
            // Carrier frequency defaults to 10000 and must be an int from 1000 to 100000.
            mSettings.Add(new RaltaLia.LVSetting(10000, 5, "LKEY2_17", "LKEY2_18", "LKEY2_19", typeof(int), new RaltaLia.LVSettingCategory[] { new RaltaLia.LVSettingCategory("QAM") }, (RaltaLia.IPersistor[])null, new RaltaLia.IValidater[] { new RaltaLia.LVTypeValidater(typeof(int)),
                    new RaltaLia.LVDomainValidater(1000, 100000) }, "RaltaLia.Inc100IntTypeConverter, RaltaLia"));
            mSettings.Add(new RaltaLia.LVComboBoxSetting(OnOffEnum.Off, 4, "LKEY2_51", "LKEY2_18", "LKEY2_52", typeof(OnOffEnum), new RaltaLia.LVSettingCategory[] { new RaltaLia.LVSettingCategory("QAM") }, (RaltaLia.IPersistor[])null, (RaltaLia.IValidater[])null));
            mSettings.Add(new RaltaLia.LVComboBoxSetting(OnOffEnum.On, 3, "LKEY2_58", "LKEY2_18", "LKEY2_59", typeof(OnOffEnum), new RaltaLia.LVSettingCategory[] { new RaltaLia.LVSettingCategory("QAM") }, (RaltaLia.IPersistor[])null, (RaltaLia.IValidater[])null));
            mSettings.Add(new RaltaLia.LVComboBoxSetting(OnOffQamEnum.Off, 0, "LKEY2_60", "LKEY2_57", "LKEY2_61", typeof(OnOffQamEnum), new RaltaLia.LVSettingCategory[] { new RaltaLia.LVSettingCategory("QAM") }, (RaltaLia.IPersistor[])null, (RaltaLia.IValidater[])null));
            mSettings.Add(new RaltaLia.LVComboBoxSetting(OnOffEnum.Off, 1, "LKEY2_53", "LKEY2_50", "LKEY2_54", typeof(OnOffEnum), new RaltaLia.LVSettingCategory[] { new RaltaLia.LVSettingCategory("QAM") }, (RaltaLia.IPersistor[])null, (RaltaLia.IValidater[])null));
            mSettings.Add(new RaltaLia.LVSetting(0, 2, typeof(int), new RaltaLia.IValidater[] { new RaltaLia.LVTypeValidater(typeof(int)),
                    new RaltaLia.LVDomainValidater(0, 359) }));
            // Shift1Bit must be 0 or 1, and it reaches the hardware only when it changes, because
            // the full Write skips it.
            mSettings.Add(new RaltaLia.LVSetting(0, 6, typeof(int), new RaltaLia.IValidater[] { new RaltaLia.LVTypeValidater(typeof(int)),
                    new RaltaLia.LVDomainValidater(0, 1) }));
            // ShownConnections has no hardware parameter, so a change to it falls to Write's
            // default branch and only writes a trace line.
            mSettings.Add(new RaltaLia.LVSetting(ShownConnections.Hide, 8, typeof(ShownConnections), (RaltaLia.IValidater[])null));
            // Faults has an empty validator array, so any CyriNiaFaults value passes.
            mSettings.Add(new RaltaLia.LVSetting(new RaltaLia.CyriNia.CyriNiaFaults(), 7, typeof(RaltaLia.CyriNia.CyriNiaFaults), new RaltaLia.IValidater[0]));
		}

		protected override void OnSettingsChanged(object sender, System.EventArgs args)
		{
			// Each single change is written through at once.
			this.Write((RaltaLia.LVSetting) sender);
		}

		public RaltaLia.LVSetting this[QamSettings.Setting s]
		{
			get
			{
				return base[(int) s];
			}
		}

		public override void Write()
		{
			// Pushes seven settings and leaves out Shift1Bit and ShownConnections.
			// DifferentialCoding comes last, so its Initialization write follows all the others.
			this.Write(this[QamSettings.Setting.CarrierFreq]);
			this.Write(this[QamSettings.Setting.PhaseCorrection]);
      this.Write(this[QamSettings.Setting.ScramblerEnable]);
      this.Write(this[QamSettings.Setting.DescramblerEnable]);
            this.Write(this[QamSettings.Setting.Faults]);
            this.Write(this[QamSettings.Setting.FilterEnable]);
            this.Write(this[QamSettings.Setting.DifferentialCoding]);
		}

		public override unsafe void Write(RaltaLia.LVSetting setting)
		{
			// This lookup sits outside the try block, so a failure here reaches the caller.
			this.mRtmIo = (RaltaLia.Acq.IIo)RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(RaltaLia.Acq.Rtm.IRtmController));
			try
			{
				QamSettings.Setting id = (QamSettings.Setting) setting.Id;
				switch (id)
				{
				case QamSettings.Setting.CarrierFreq:
				{
					// The int becomes a float, and its raw IEEE 754 bits are sent as a uint, so
					// the default 10000 is written as 0x461C4000.
					float frequency = (int)setting.Value;
					uint value = *(uint*) &frequency;
					this.mRtmIo.Write(QamParameter.CarrierFrequency, value);
					break;
				}
				case QamSettings.Setting.PhaseCorrection:
					this.mRtmIo.Write(QamParameter.PhaseCorrection, (uint)((int)setting.Value));
					break;
                case QamSettings.Setting.Shift1Bit:
                    this.mRtmIo.Write(QamParameter.PulseDuration, (uint)((int)setting.Value));
                    break;
                case QamSettings.Setting.ScramblerEnable:
                    this.mRtmIo.Write(QamParameter.ScramblerEnable, (uint)((int)setting.Value));
					break;
				case QamSettings.Setting.DescramblerEnable:
					this.mRtmIo.Write(QamParameter.DescramblerEnable, (uint)((int)setting.Value));
					break;
				case QamSettings.Setting.DifferentialCoding:
					this.mRtmIo.Write(QamParameter.Differential, (uint)((int)setting.Value));
					// Initialization is set to 1 every time the differential flag is written.
					this.mRtmIo.Write(QamParameter.Initialization, 1u);
					break;
				case QamSettings.Setting.FilterEnable:
					this.mRtmIo.Write(QamParameter.FilterEnable, (uint)((int)setting.Value));
					break;
                case QamSettings.Setting.Faults:
                    // Sends only the Faults field of the CyriNiaFaults value.
                    this.mRtmIo.Write(QamParameter.Faults, (uint)((RaltaLia.CyriNia.CyriNiaFaults)setting.Value).Faults);
                    break;
                default:
					System.Diagnostics.Trace.WriteLine("Paramtre ne s'crivant pas sur le Rtm.");
					break;
				}
			}
			catch (System.Exception ex)
			{
				// Any exception from the writes, such as a failed value cast, is traced and not
				// rethrown.
				System.Diagnostics.Trace.WriteLine(ex.Message);
			}
		}
	}
}
