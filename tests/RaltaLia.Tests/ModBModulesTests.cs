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
using RaltaLia.CyriNia.BelraDor;
using RaltaLia.CyriNia.BelraVio;
using RaltaLia.CyriNia.DorlaNia;
using RaltaLia.CyriNia.GalveVel;
using RaltaLia.SoltaDex;
using RtmDevice;
using Xunit;
using static RaltaLia.Tests.TestRig;

namespace RaltaLia.Tests
{
	/// <summary>
	/// The trainer modules PAM, PCM, DPCM and Delta/CVSD, joined as the trainer joins them.
	/// </summary>
	[Collection("WinForms")]
	public class ModBModulesTests
	{
		private static CyriNiaModule NewModule(string name)
		{
			switch (name)
			{
				case "Pam": return new PamModule();
				case "Pcm": return new PcmModule();
				case "Dpcm": return new DpcmModule();
				default: return new DeltaCvsdModule();
			}
		}

		/// <summary>
		/// With no device the module starts in simulation: its functionality runs stand-alone and
		/// its window holds its documents and settings panel.
		/// </summary>
		[Theory]
		[InlineData("Pam", typeof(PamModuleForm))]
		[InlineData("Pcm", typeof(PcmModuleForm))]
		[InlineData("Dpcm", typeof(DpcmModuleForm))]
		[InlineData("DeltaCvsd", typeof(DeltaCvsdModuleForm))]
		public void ModuleStartsInSimulation(string name, Type formType)
		{
			AssertStartsInSimulation(NewModule(name), formType);
		}

		public static IEnumerable<object[]> SettingWrites()
		{
			// module, device model, setting, new value, parameter, word the device holds
			yield return new object[] { "Pam", "9431-10", (int)PamSettings.Setting.GeneratorGain, 0.5f, (int)PamParameter.EmitterGain, Bits(0.5f) };
			yield return new object[] { "Pam", "9431-10", (int)PamSettings.Setting.ReceiverFilerOrder, PamSettings.Order6._2th, (int)PamParameter.ReceiverFOrder, 2u };
			yield return new object[] { "Pcm", "9431-10", (int)PcmSettings.Setting.PostFilteringLowPassFreq, 2000, (int)PcmParameter.FilterSection_PostFilteringPath_LowPass_Frequency, Bits(2000f) };
			// A user byte goes out with its top bit flipped, in the high byte: 1111 0000 gives 0x7000.
			yield return new object[] { "Dpcm", "9431-10", (int)DpcmSettings.Setting.UserData, "1111 0000", (int)DpcmParameter.UserData, 0x7000u };
			yield return new object[] { "Dpcm", "9431-10", (int)DpcmSettings.Setting.Faults, Faults(true, true), (int)DpcmParameter.Faults, 5u };
			yield return new object[] { "DeltaCvsd", "9431-20", (int)DeltaCvsdSettings.Setting.EncoderSlope, 50, (int)DeltaCvsdParameter.ENCODER_SLOPE, Bits(50f) };
			yield return new object[] { "DeltaCvsd", "9431-20", (int)DeltaCvsdSettings.Setting.Faults, Faults(true, false), (int)DeltaCvsdParameter.FAULTS, 1u };
		}

		/// <summary>
		/// A change of a module setting is written at once, through the module's parameter
		/// provider, to the parameter's word in the module's block of the device's memory.
		/// </summary>
		[Theory]
		[MemberData(nameof(SettingWrites))]
		public void SettingReachesTheDeviceAtItsParameter(string name, string model, int setting, object value, int parameter, uint word)
		{
			MelvoTo app = TrainerApp();
			string address;
			Device device = StartDevice(model, out address);
			CyriNiaAcqFactory factory = new CyriNiaAcqFactory(new object[] { 0 });
			ControllerType type = model == "9431-10" ? ControllerType.LV9431_10 : ControllerType.LV9431_20;
			CyriNiaController controller = (CyriNiaController)factory.CreateInstance(typeof(IRtmController), new object[] { type });
			CyriNiaModule module = NewModule(name);
			try
			{
				controller.Connect(address);
				uint[] table = controller.ReadMemory(0x400, 8);
				ulong[] words = new ulong[] { table[0], table[1], table[2], table[3], table[4], table[5], table[6], table[7] };
				switch (name)
				{
					case "Pam": controller.SetParameterInfoProvider(new DorlaNiaPIP(words)); break;
					case "Pcm": controller.SetParameterInfoProvider(new GalveVelPIP(words)); break;
					case "Dpcm": controller.SetParameterInfoProvider(new BelraVioPIP(words)); break;
					default: controller.SetParameterInfoProvider(new BelraDorPIP_20(words)); break;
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
		/// The PCM faults form keeps its flags in setting 17, the module's faults: applied, they
		/// reach the device as one mask, and its fault boxes 8 to 13 are faults 9 to 14.
		/// </summary>
		[Fact]
		public void PcmFaultsFormSetsTheModuleFaults()
		{
			MelvoTo app = TrainerApp();
			string address;
			Device device = StartDevice("9431-10", out address);
			CyriNiaAcqFactory factory = new CyriNiaAcqFactory(new object[] { 0 });
			CyriNiaController controller = (CyriNiaController)factory.CreateInstance(typeof(IRtmController), new object[] { ControllerType.LV9431_10 });
			PcmModule module = new PcmModule();
			PcmFaultsForm form = null;
			try
			{
				controller.Connect(address);
				uint[] table = controller.ReadMemory(0x400, 8);
				controller.SetParameterInfoProvider(new GalveVelPIP(new ulong[] { table[0], table[1], table[2], table[3], table[4], table[5], table[6], table[7] }));
				SetFactory(module, factory);
				app.CurrentModule = module;
				form = new PcmFaultsForm();

				((CheckBox)typeof(PcmFaultsForm).GetField("flt2CheckBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Checked = true;
				((CheckBox)typeof(PcmFaultsForm).GetField("flt8CheckBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Checked = true;
				typeof(PcmFaultsForm).GetMethod("OnApply", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, EventArgs.Empty });

				CyriNiaFaults faults = (CyriNiaFaults)module.Settings[(int)PcmSettings.Setting.Faults].Value;
				Assert.True(faults.Fault2);
				Assert.True(faults.Fault9);
				Assert.False(faults.Fault8);
				Assert.Equal(0x102u, device.ReadDsp(table[7] + (uint)(4 * (int)PcmParameter.FAULTS)));
			}
			finally
			{
				if (form != null)
				{
					form.Dispose();
				}
				app.CurrentModule = null;
				controller.Disconnect();
				device.Stop();
			}
		}

		/// <summary>
		/// The PCM switches: the settings panel sums the off filters and the filtering connections
		/// into the switch state (all off and hidden give 13), which goes to the device.
		/// </summary>
		[Fact]
		public void PcmSettingsPanelWorksOutTheSwitchState()
		{
			MelvoTo app = TrainerApp();
			PcmModule module = new PcmModule();
			SetFactory(module, new CyriNiaAcqFactory(new object[] { 0 }));
			app.CurrentModule = module;
			PcmSettingsPanel panel = new PcmSettingsPanel();
			try
			{
				LVSetting state = module.Settings[(int)PcmSettings.Setting.SwitchState];
				module.Settings[(int)PcmSettings.Setting.ShownConnections].Value = RaltaLia.CyriNia.GalveVel.ShownConnections.Filtering;
				Assert.Equal(15, state.Value);
				module.Settings[(int)PcmSettings.Setting.PostFilteringNotch2].Value = OnOffEnum.On;
				module.Settings[(int)PcmSettings.Setting.ShownConnections].Value = RaltaLia.CyriNia.GalveVel.ShownConnections.DualInput;
				Assert.Equal(5, state.Value);
			}
			finally
			{
				panel.Dispose();
				app.CurrentModule = null;
			}
		}

		/// <summary>
		/// A right click on the slope circle of the delta modulator or demodulator shows the slope
		/// item, whose click opens the slope form.
		/// </summary>
		[Fact]
		public void SlopeCircleMenuOpensTheSlopeForm()
		{
			MelvoTo app = TrainerApp();
			app.CurrentModule = new DeltaCvsdModule();
			BindingFlags own = BindingFlags.NonPublic | BindingFlags.Instance;
			foreach (DrawingCmDocument doc in new DrawingCmDocument[] { new DeltaCvsdModulatorDocument(), new DeltaCvsdDemodulatorDocument() })
			{
				Form slopeForm = (Form)doc.GetType().GetField("slopeForm", own).GetValue(doc);
				try
				{
					doc.GetType().GetMethod("DrawingContextMenuPop", own).Invoke(doc, new object[] { null, new RaltaLia.Windows.GuiComponents.LVContextMenuPopEventArgs(new string[] { "CIRCLE_0" }, -1) });
					MenuItem slope = (MenuItem)doc.GetType().GetField("slopeMenuItem", own).GetValue(doc);
					Assert.True(slope.Visible);
					slope.PerformClick();
					Assert.True(slopeForm.Visible);
				}
				finally
				{
					slopeForm.Dispose();
					doc.Dispose();
				}
			}
			app.CurrentModule = null;
		}

		/// <summary>
		/// The connection selectors show or hide the diagram's connections: Hide none, Default
		/// the common ones, Filtering and DualInput their own as well; the selector of the shown
		/// choice is greyed.
		/// </summary>
		[Fact]
		public void ShownConnectionsDriveTheGeneralDiagram()
		{
			MelvoTo app = TrainerApp();
			PcmModule module = new PcmModule();
			SetFactory(module, new CyriNiaAcqFactory(new object[] { 0 }));
			app.CurrentModule = module;
			PcmGeneralDocument doc = new PcmGeneralDocument();
			try
			{
				LVSetting shown = module.Settings[(int)PcmSettings.Setting.ShownConnections];
				Assert.False(doc.GetObject("SEGMENT_1").IsVisible);
				Assert.Equal(Color.LightGray, doc.GetObject("RECTANGLE_9").FillColor);

				shown.Value = RaltaLia.CyriNia.GalveVel.ShownConnections.Default;
				Assert.True(doc.GetObject("SEGMENT_1").IsVisible);
				Assert.False(doc.GetObject("SEGMENT_2").IsVisible);
				Assert.Equal(Color.White, doc.GetObject("RECTANGLE_9").FillColor);
				Assert.Equal(Color.LightGray, doc.GetObject("RECTANGLE_10").FillColor);

				shown.Value = RaltaLia.CyriNia.GalveVel.ShownConnections.DualInput;
				Assert.True(doc.GetObject("TRIANGLE_1").IsVisible);
				Assert.True(doc.GetObject("SEGMENT_3").IsVisible);
				Assert.False(doc.GetObject("SEGMENT_2").IsVisible);
				Assert.Equal(Color.LightGray, doc.GetObject("RECTANGLE_18").FillColor);
			}
			finally
			{
				doc.Dispose();
				app.CurrentModule = null;
			}
		}
	}
}
