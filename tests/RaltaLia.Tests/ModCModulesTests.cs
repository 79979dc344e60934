using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.CyriNia;
using RaltaLia.CyriNia.DorroBex;
using RaltaLia.CyriNia.FendeTor;
using RaltaLia.CyriNia.NorvoRo;
using RaltaLia.CyriNia.PriraZo;
using RaltaLia.CyriNia.ValroVik;
using RaltaLia.SoltaDex;
using RtmDevice;
using Xunit;
using static RaltaLia.Tests.TestRig;

namespace RaltaLia.Tests
{
	/// <summary>
	/// The trainer modules QAM, QPSK, CDMA, DSSS and FHSS, joined as the trainer joins them.
	/// </summary>
	[Collection("WinForms")]
	public class ModCModulesTests
	{
		private static CyriNiaModule NewModule(string name)
		{
			switch (name)
			{
				case "Qam": return new QamModule();
				case "Qpsk": return new QpskModule();
				case "Cdma": return new CdmaModule();
				case "Dsss": return new DsssModule();
				default: return new FhssModule();
			}
		}

		/// <summary>
		/// With no device the module starts in simulation: its functionality runs stand-alone and
		/// its window holds its documents and settings panel.
		/// </summary>
		[Theory]
		[InlineData("Qam", typeof(QamModuleForm))]
		[InlineData("Qpsk", typeof(QpskModuleForm))]
		[InlineData("Cdma", typeof(CdmaModuleForm))]
		[InlineData("Dsss", typeof(DsssModuleForm))]
		[InlineData("Fhss", typeof(FhssModuleForm))]
		public void ModuleStartsInSimulation(string name, Type formType)
		{
			AssertStartsInSimulation(NewModule(name), formType);
		}

		/// <summary>
		/// A module on a connected 9431-10 device stand-in, with the module's parameter provider
		/// and the general provider its functionality chooses.
		/// </summary>
		private class Rig : IDisposable
		{
			public Device Device;
			public CyriNiaController Controller;
			public CyriNiaModule Module;
			public uint[] Table;
			private MelvoTo mApp;

			public Rig(string name)
			{
				mApp = TrainerApp();
				string address;
				Device = StartDevice(XmlAdminSettings.MODEL_9431_10, out address);
				CyriNiaAcqFactory factory = new CyriNiaAcqFactory(new object[] { 0 });
				Controller = (CyriNiaController)factory.CreateInstance(typeof(IRtmController), new object[] { ControllerType.LV9431_10 });
				Controller.Connect(address);
				Table = Controller.ReadMemory(0x400, 8);
				ulong[] words = new ulong[] { Table[0], Table[1], Table[2], Table[3], Table[4], Table[5], Table[6], Table[7] };
				switch (name)
				{
					case "Qam": Controller.SetParameterInfoProvider(new PriraZoPIP(words)); break;
					case "Qpsk": Controller.SetParameterInfoProvider(new ValroVikPIP(words)); break;
					case "Cdma": Controller.SetParameterInfoProvider(new DorroBexPIP(words)); break;
					case "Dsss": Controller.SetParameterInfoProvider(new FendeTorPIP(words)); break;
					default: Controller.SetParameterInfoProvider(new NorvoRoPIP(words)); break;
				}
				Controller.SetGeneratorPIP(new TaldaLor(words));
				Module = NewModule(name);
				SetFactory(Module, factory);
				mApp.CurrentModule = Module;
			}

			/// <summary>
			/// The word of <paramref name="parameter"/> in the module's block.
			/// </summary>
			public uint Word(int parameter)
			{
				return Device.ReadDsp(Table[7] + (uint)(4 * parameter));
			}

			public void Dispose()
			{
				mApp.CurrentModule = null;
				Controller.Disconnect();
				Device.Stop();
			}
		}

		public static IEnumerable<object[]> SettingWrites()
		{
			// module, setting, new value, parameter, word the device holds
			yield return new object[] { "Qam", (int)QamSettings.Setting.CarrierFreq, 20000, (int)QamParameter.CarrierFrequency, Bits(20000f) };
			// Differential coding also starts the coder again.
			yield return new object[] { "Qam", (int)QamSettings.Setting.DifferentialCoding, OnOffQamEnum.On, (int)QamParameter.Initialization, 1u };
			// An odd polynomial of at most 17 bits goes out without its lowest bit: 10011 gives 1001.
			yield return new object[] { "Qpsk", (int)QpskSettings.Setting.Polynome, "10011", (int)QpskParameter.PolynomeScrambler, 9u };
			yield return new object[] { "Qpsk", (int)QpskSettings.Setting.Faults, Faults(true, true), (int)QpskParameter.Faults, 5u };
			// The two switches share one word, each inverted: switch 1 opened and switch 2 closed
			// give bit 0 only.
			yield return new object[] { "Cdma", (int)CdmaSettings.Setting.Switch1, OpenedClosedEnum.Opened, (int)CdmaParameter.SwitchesStatus, 1u };
			yield return new object[] { "Cdma", (int)CdmaSettings.Setting.RegisterUp1, "00ff", (int)CdmaParameter.RegisterUp1, 0xFFu };
			// The RRC word tells the filter is off.
			yield return new object[] { "Cdma", (int)CdmaSettings.Setting.RrcEnabled, OnOffEnum.Off, (int)CdmaParameter.RrcDisabled, 1u };
			yield return new object[] { "Dsss", (int)DsssSettings.Setting.Switch1, OpenedClosedEnum.Closed, (int)DsssParameter.SwitchesStatus, 2u };
			yield return new object[] { "Dsss", (int)DsssSettings.Setting.TxGain2, 0.5f, (int)DsssParameter.TxGain2, Bits(0.5f) };
			// Five bypasses of two bits in one word: bypass 2 forced to zero among four passing data.
			yield return new object[] { "Fhss", (int)FhssSettings.Setting.Bypass2Ch1, BypassState.Zero, (int)FhssParameter.BypassCh1, 0x3F3u };
			yield return new object[] { "Fhss", (int)FhssSettings.Setting.SwitchCh1, OpenedClosedEnum.Closed, (int)FhssParameter.SwitchesStatus, 2u };
		}

		/// <summary>
		/// A change of a module setting is written at once, through the module's parameter
		/// provider, to the parameter's word in the module's block of the device's memory.
		/// </summary>
		[Theory]
		[MemberData(nameof(SettingWrites))]
		public void SettingReachesTheDeviceAtItsParameter(string name, int setting, object value, int parameter, uint word)
		{
			using (Rig rig = new Rig(name))
			{
				rig.Module.Settings[setting].Value = value;
				Assert.Equal(word, rig.Word(parameter));
			}
		}

		/// <summary>
		/// Writing all the settings at once, as a start or a reconnection does after the device
		/// program is loaded again, sends each hardware setting: QPSK's differential coding, DSSS's
		/// chip delay.
		/// </summary>
		[Fact]
		public void AllSettingsWriteSendsEveryHardwareSetting()
		{
			foreach (object[] write in new object[][] {
				new object[] { "Qpsk", (int)QpskSettings.Setting.DifferentialEnable, OnOffQpskEnum.On, (int)QpskParameter.DifferentialEnable },
				new object[] { "Dsss", (int)DsssSettings.Setting.CodeDelay, RaltaLia.CyriNia.FendeTor.ChipDelay.HalfChip, (int)DsssParameter.ChipDelay } })
			{
				using (Rig rig = new Rig((string)write[0]))
				{
					rig.Module.Settings[(int)write[1]].Value = write[2];
					rig.Device.Write(rig.Table[7] + 4 * (uint)(int)write[3], 0);
					rig.Module.Settings.Write();
					Assert.Equal(1u, rig.Word((int)write[3]));
				}
			}
		}

		/// <summary>
		/// The data generators of DSSS and FHSS are the RTM's two PRBS generators, placed by the
		/// general provider the functionality chooses: generator 1 in the first PRBS, generator 2
		/// in the second, 0x24 higher.
		/// </summary>
		[Fact]
		public void DataGeneratorsReachBothPrbsGenerators()
		{
			using (Rig rig = new Rig("Fhss"))
			{
				uint general = rig.Table[0];
				rig.Module.Settings[(int)FhssSettings.Setting.DG1UserData].Value = "0110";
				rig.Module.Settings[(int)FhssSettings.Setting.DG2UserData].Value = "101";
				Assert.Equal(6u, rig.Device.ReadDsp(general + 0x3C));
				Assert.Equal(5u, rig.Device.ReadDsp(general + 0x60));
				// The clock has a word of its own below the second generator's rate.
				rig.Module.Settings[(int)FhssSettings.Setting.DG2Freq].Value = 200f;
				rig.Module.GeneratorSettings[GeneratorSettings.Setting.Clock_Frequency].Value = 4000f;
				Assert.Equal(Bits(200f), rig.Device.ReadDsp(general + 0x68));
				Assert.Equal(Bits(4000f), rig.Device.ReadDsp(general + 0x4C));
			}
			using (Rig rig = new Rig("Dsss"))
			{
				uint general = rig.Table[0];
				// With user data the length register reads 0; the setting keeps (digits - 1) * 2.
				rig.Module.Settings[(int)DsssSettings.Setting.DG2DataSource].Value = RaltaLia.CyriNia.FendeTor.BinarySequenceMode.User_Data;
				rig.Module.Settings[(int)DsssSettings.Setting.DG2UserData].Value = "1001";
				Assert.Equal(9u, rig.Device.ReadDsp(general + 0x60));
				Assert.Equal(0u, rig.Device.ReadDsp(general + 0x5C));
				Assert.Equal(6, rig.Module.Settings[(int)DsssSettings.Setting.DG2UserDataLenght].Value);
				rig.Module.Settings[(int)DsssSettings.Setting.DGn1].Value = 9;
				Assert.Equal(9u, rig.Device.ReadDsp(general + 0x40) & 0xFFFF);
			}
		}

		/// <summary>
		/// The CDMA chip period and bit rate follow the RTM's sampling frequency; the bit rate
		/// then reaches both of its words.
		/// </summary>
		[Fact]
		public void CdmaRatesFollowTheSamplingFrequency()
		{
			using (Rig rig = new Rig("Cdma"))
			{
				rig.Device.Write(rig.Table[7] + 4 * (uint)CdmaParameter.SamplingFreq, 262144);
				((CdmaSettings)rig.Module.Settings).InitRxTxValues();
				Assert.Equal(32768f, rig.Module.Settings[(int)CdmaSettings.Setting.TxChipPeriod].Value);
				Assert.Equal(4096f, rig.Module.Settings[(int)CdmaSettings.Setting.BitRate].Value);
				Assert.Equal(Bits(4096f), rig.Word((int)CdmaParameter.BitRate1));
				Assert.Equal(Bits(4096f), rig.Word((int)CdmaParameter.BitRate2));
			}
		}

		/// <summary>
		/// A fault set in the DSSS faults form lands in the module's fault setting and on the
		/// device when the form is accepted; the receiver's faults take bits 9 to 12.
		/// </summary>
		[Fact]
		public void DsssFaultsFormSetsTheDeviceFaults()
		{
			using (Rig rig = new Rig("Dsss"))
			using (DsssFaultsForm form = new DsssFaultsForm())
			{
				BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
				((CheckBox)typeof(DsssFaultsForm).GetField("flt2CheckBox", flags).GetValue(form)).Checked = true;
				((CheckBox)typeof(DsssFaultsForm).GetField("flt5CheckBox", flags).GetValue(form)).Checked = true;
				typeof(DsssFaultsForm).GetMethod("OnOk", flags).Invoke(form, new object[] { form, EventArgs.Empty });
				Assert.Equal((short)0x102, ((CyriNiaFaults)rig.Module.Settings[(int)DsssSettings.Setting.Faults].Value).Faults);
				Assert.Equal(0x102u, rig.Word((int)DsssParameter.Faults));
			}
		}

		/// <summary>
		/// The connection selectors of the CDMA diagrams show or hide the connections and grey the
		/// selector of the shown choice.
		/// </summary>
		[Fact]
		public void ShownConnectionsDriveTheCdmaDiagrams()
		{
			MelvoTo app = TrainerApp();
			CdmaModule module = new CdmaModule();
			SetFactory(module, new CyriNiaAcqFactory(new object[] { 0 }));
			app.CurrentModule = module;
			CdmaSystemDiagramDocument system = new CdmaSystemDiagramDocument();
			CdmaRtmConnectionsDocument connections = new CdmaRtmConnectionsDocument();
			try
			{
				LVSetting shown = module.Settings[(int)CdmaSettings.Setting.ShownConnections];
				Assert.False(system.GetObject("SEGMENT_3").IsVisible);
				Assert.False(connections.GetObject("SEGMENT_112").IsVisible);
				Assert.Equal(Color.LightGray, system.GetObject("RECTANGLE_9").FillColor);
				Assert.Equal(Color.LightGray, connections.GetObject("RECTANGLE_89").FillColor);

				shown.Value = RaltaLia.CyriNia.DorroBex.ShownConnections.Default;
				Assert.True(system.GetObject("TRIANGLE_24").IsVisible);
				Assert.True(connections.GetObject("SEGMENT_130").IsVisible);
				Assert.Equal(Color.LightGray, system.GetObject("RECTANGLE_10").FillColor);
				Assert.Equal(Color.White, connections.GetObject("RECTANGLE_89").FillColor);
			}
			finally
			{
				system.Dispose();
				connections.Dispose();
				app.CurrentModule = null;
			}
		}
	}
}
