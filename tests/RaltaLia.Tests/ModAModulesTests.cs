using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.AcqInterfaces;
using RaltaLia.CyriNia;
using RaltaLia.CyriNia.BriteLio;
using RaltaLia.CyriNia.BriviLin;
using RaltaLia.CyriNia.EvriFen;
using RaltaLia.CyriNia.SydaBex;
using RaltaLia.CyriNia.TelreRa;
using RaltaLia.Drawing;
using RaltaLia.SoltaDex;
using RtmDevice;
using Xunit;
using static RaltaLia.Tests.TestRig;

namespace RaltaLia.Tests
{
	/// <summary>
	/// The trainer modules ASK, BPSK, FSK, PPM and eye diagram, joined as the trainer joins them.
	/// </summary>
	[Collection("WinForms")]
	public class ModAModulesTests
	{
		private static CyriNiaModule NewModule(string name)
		{
			switch (name)
			{
				case "Ask": return new AskModule();
				case "Bpsk": return new BpskModule();
				case "Fsk": return new FskModule();
				case "Ppm": return new PpmModule();
				default: return new EyeModule();
			}
		}

		/// <summary>
		/// With no device the module starts in simulation: its functionality runs stand-alone and
		/// its window holds its documents and settings panel.
		/// </summary>
		[Theory]
		[InlineData("Ask", typeof(AskModuleForm))]
		[InlineData("Bpsk", typeof(BpskModuleForm))]
		[InlineData("Fsk", typeof(FskModuleForm))]
		[InlineData("Ppm", typeof(PpmModuleForm))]
		[InlineData("Eye", typeof(EyeModuleForm))]
		public void ModuleStartsInSimulation(string name, Type formType)
		{
			AssertStartsInSimulation(NewModule(name), formType);
		}

		public static IEnumerable<object[]> SettingWrites()
		{
			// module, setting, new value, parameter, word the device holds
			yield return new object[] { "Ask", (int)AskSettings.Setting.DemodulatorThreshold, 0.75f, (int)AskParameter.DemodulatorThreshold, 16000u };
			yield return new object[] { "Ask", (int)AskSettings.Setting.Faults, Faults(true, true), (int)AskParameter.Faults, 5u };
			yield return new object[] { "Bpsk", (int)BpskSettings.Setting.RxInverted, OnOffEnum.Off, (int)BpskParameter.RxInverted, 1u };
			yield return new object[] { "Fsk", (int)FskSettings.Setting.Output4, Output4.BsgDelayed, (int)FskParameter.Output4_Go, 1u };
			yield return new object[] { "Ppm", (int)PpmSettings.Setting.FilterFreq, 3000, (int)PpmParameter.PpmFilterFrequency, Bits(3000f) };
			yield return new object[] { "Eye", (int)EyeSettings.Setting.FilterEnabled, OnOffEnum.Off, (int)EyeParameter.FilterFreq, Bits(-1f) };
			yield return new object[] { "Eye", (int)EyeSettings.Setting.Faults, Faults(true, false), (int)EyeParameter.Faults, 1u };
		}

		/// <summary>
		/// A change of a module setting is written at once, through the module's parameter
		/// provider, to the parameter's word in the module's block of the device's memory.
		/// </summary>
		[Theory]
		[MemberData(nameof(SettingWrites))]
		public void SettingReachesTheDeviceAtItsParameter(string name, int setting, object value, int parameter, uint word)
		{
			MelvoTo app = TrainerApp();
			string address;
			Device device = StartDevice(XmlAdminSettings.MODEL_9431_10, out address);
			CyriNiaAcqFactory factory = new CyriNiaAcqFactory(new object[] { 0 });
			CyriNiaController controller = (CyriNiaController)factory.CreateInstance(typeof(IRtmController), new object[] { ControllerType.LV9431_10 });
			CyriNiaModule module = NewModule(name);
			try
			{
				controller.Connect(address);
				uint[] table = controller.ReadMemory(0x400, 8);
				ulong[] words = new ulong[] { table[0], table[1], table[2], table[3], table[4], table[5], table[6], table[7] };
				switch (name)
				{
					case "Ask": controller.SetParameterInfoProvider(new BriteLioPIP(words)); break;
					case "Bpsk": controller.SetParameterInfoProvider(new TelreRaPIP(words)); break;
					case "Fsk": controller.SetParameterInfoProvider(new FskPIP(words)); break;
					case "Ppm": controller.SetParameterInfoProvider(new EvriFenPIP(words)); break;
					default: controller.SetParameterInfoProvider(new LVEyePIP(words)); break;
				}
				SetFactory(module, factory);
				app.CurrentModule = module;

				module.Settings[setting].Value = value;
				Assert.Equal(word, device.ReadDsp(table[7] + (uint)(4 * parameter)));
			}
			finally
			{
				app.CurrentModule = null;
				controller.Disconnect();
				device.Stop();
			}
		}

		/// <summary>
		/// The connection selectors show or hide the diagram's connections: Hide none, Default
		/// those of the modulator and demodulator, Synchro those and the clock synchronization;
		/// the selector of the shown choice is greyed.
		/// </summary>
		[Fact]
		public void ShownConnectionsDriveTheSystemDiagram()
		{
			MelvoTo app = TrainerApp();
			AskModule module = new AskModule();
			SetFactory(module, new CyriNiaAcqFactory(new object[] { 0 }));
			app.CurrentModule = module;
			AskSystemDiagramDocument doc = new AskSystemDiagramDocument();
			try
			{
				LVSetting shown = module.Settings[(int)AskSettings.Setting.ShownConnections];
				Assert.False(doc.GetObject("SEGMENT_3").IsVisible);
				Assert.Equal(Color.LightGray, doc.GetObject("RECTANGLE_9").FillColor);

				shown.Value = RaltaLia.CyriNia.BriteLio.ShownConnections.Default;
				Assert.True(doc.GetObject("SEGMENT_3").IsVisible);
				Assert.False(doc.GetObject("SEGMENT_64").IsVisible);
				Assert.Equal(Color.White, doc.GetObject("RECTANGLE_9").FillColor);
				Assert.Equal(Color.LightGray, doc.GetObject("RECTANGLE_10").FillColor);

				shown.Value = RaltaLia.CyriNia.BriteLio.ShownConnections.Synchro;
				Assert.True(doc.GetObject("TRIANGLE_24").IsVisible);
				Assert.True(doc.GetObject("SEGMENT_64").IsVisible);
				Assert.Equal(Color.LightGray, doc.GetObject("RECTANGLE_12").FillColor);
			}
			finally
			{
				doc.Dispose();
				app.CurrentModule = null;
			}
		}
	}
}
