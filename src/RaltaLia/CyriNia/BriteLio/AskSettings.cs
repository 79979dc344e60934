using System;
using System.Diagnostics;

using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.CyriNia.BriteLio;



namespace RaltaLia.CyriNia.BriteLio
{

	/// <summary>
	/// Reï¿½oit et enregistre les paramï¿½tres du module.
	/// </summary>
	public class AskSettings:LVCommonSettings
	{
		
		/// <summary>
		/// Enumï¿½re de paramï¿½tres prï¿½sents.
		/// </summary>
		public enum Setting
		{
			/// <summary>Les défauts du module.</summary>
			Faults = 0,
			/// <summary>Les connections affichï¿½es.</summary>
			ShownConnections = 1,
			/// <summary>Le gain du modulateur.</summary>
			ModulatorGain = 2,
			/// <summary>Le seuil du démodulateur.</summary>
			DemodulatorThreshold = 3
		}
		
		/// <summary>
		/// Un objet permettant d'écrire sur le RTM.
		/// </summary>
		protected IIo mRtmIo;
		
		/// <summary>
		/// Initialise une instance de <see cref="AskSettings"/>.
		/// </summary>
		public AskSettings()
		{
			// Modulator gain defaults to 1.0 and is checked as a Single within 0.0 to 1.0.
			mSettings.Add(new LVSetting(1.0f,(int)Setting.ModulatorGain,"LKEY2_48","LKEY2_46","LKEY2_49", 
										typeof(Single),
										new LVSettingCategory[]{new LVSettingCategory(CyriNiaStringTable.GetValue("LKEY2_1"))},
										new IPersistor[0],new IValidater[]{new LVTypeValidater(typeof(Single)), new LVDomainValidater(0.0f, 1.0f)}));
			// Demodulator threshold defaults to 0.33 and is checked as a Single within 0.0 to 1.5;
			// the upper bound matches the 1.5 scaling in Write.
			mSettings.Add(new LVSetting(0.33f,(int)Setting.DemodulatorThreshold,"LKEY2_50","LKEY2_47","LKEY2_51", 
										typeof(Single),
										new LVSettingCategory[]{new LVSettingCategory(CyriNiaStringTable.GetValue("LKEY2_1"))},
										new IPersistor[0],new IValidater[]{new LVTypeValidater(typeof(Single)), new LVDomainValidater(0.0f, 1.5f)}));
			// ShownConnections only drives the diagrams; Write sends it to the default branch, so
			// it never reaches the hardware.
			mSettings.Add(new LVSetting(ShownConnections.Hide, (int)Setting.ShownConnections,typeof(ShownConnections),new IValidater[]{}));
			mSettings.Add(new LVSetting(new CyriNiaFaults(), (int)Setting.Faults,typeof(CyriNiaFaults),new IValidater[]{}));
		}

		/// <summary>
		/// Ecrit la nouvelle valeur du paramï¿½tre en cas de changement. 
		/// </summary>
		/// <param name="sender">Le paramï¿½tre modifiï¿½. </param>
		/// <param name="args">The <see cref="EventArgs"/> instance containing the event data.</param>
		protected override void OnSettingsChanged(object sender,EventArgs args)
		{
			// Every change to a setting is written to the hardware at once.
			this.Write((LVSetting)sender);
		}

		/// <summary>
		/// Obtient le paramètre spécifié par <paramref name="s"/>.
		/// </summary>
		/// <param name="s">Le paramï¿½tre voulu.</param>
		/// <returns>les paramï¿½tres voulu.</returns>
		public LVSetting this[Setting s] 
		{
			get 
			{
				return base[(int)s];
			}
		}

		/// <inheritdoc />
		public override void Write()
		{
			// Full write of the hardware parameters; ShownConnections is left out on purpose
			// because it is display only.
			this.Write(this[Setting.Faults]);
			this.Write(this[Setting.ModulatorGain]);
			this.Write(this[Setting.DemodulatorThreshold]);			
		}
		
		/// <inheritdoc />
		public override void Write(LVSetting setting)
		{
			unsafe
			{
				// The controller is fetched again on each write, so it follows whichever
				// acquisition factory the current module has at that moment.
				mRtmIo= (RaltaLia.Acq.IIo) MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(IRtmController));
				try
				{
					Setting s =(Setting)setting.Id;
					switch (s)
					{
						case Setting.ModulatorGain :
							UInt32 valueModulatorGain;
							float FloatValueModulatorGain=(float)setting.Value;
							// Sends the raw IEEE 754 bits of the float and not a converted
							// integer; for example, 1.0f is written as 0x3F800000.
							valueModulatorGain = *((UInt32*) &FloatValueModulatorGain);
							mRtmIo.Write(AskParameter.ModulatorGain,valueModulatorGain);
							break;
						case Setting.DemodulatorThreshold :
							// Scales 0 to 1.5 onto 0 to 32000 and truncates; for example, the
							// default 0.33 gives 7040. A negative value would have no defined
							// unsigned result.
							UInt32 valueDemodulatorThreshold = (UInt32) (((float)setting.Value)/1.5f*32000);	
							mRtmIo.Write(AskParameter.DemodulatorThreshold,valueDemodulatorThreshold);
							break;
						case Setting.Faults :
							mRtmIo.Write(AskParameter.Faults,(UInt32)((CyriNiaFaults)setting.Value).Faults);
							break;
						default:
							Trace.WriteLine("Paramtre ne s'crivant pas sur le Rtm.");
							break;
					}
				}
				catch(System.Exception ex)
				{
					// Hardware errors are only traced and never rethrown, so a failed write leaves
					// the user interface unchanged without any notice.
					Trace.WriteLine(ex.Message);
				}
			}
		}
	}
}
