using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using RaltaLia.Acq.Rtm;
using RaltaLia.CyriNia;
using RaltaLia.CyriNia.LVLogicAnalyserDcts;
using RaltaLia.CyriNia.LVScopeDcts;
using RaltaLia.CyriNia.LVTrmsDcts;
using RaltaLia.CyriNia.MelvaVanDcts;
using RaltaLia.Instruments.LVLogicAnalyser;
using RaltaLia.Instruments.LVScope;
using RaltaLia.Instruments.LVTrms;
using RaltaLia.Instruments.MelvaVan;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RtmDevice;
using Xunit;
using static RaltaLia.Tests.TestRig;

namespace RaltaLia.Tests
{
	/// <summary>
	/// The jobs of the instrument programs (parts 023 to 037): the frames they parse, the names
	/// their displays read settings by, and what the scope and the true-RMS meter show.
	/// </summary>
	public class InstrumentsTests
	{
		private static void Put(byte[] data, int offset, float value)
		{
			Array.Copy(BitConverter.GetBytes(value), 0, data, offset, 4);
		}

		private static T Frame<T>(byte[] payload) where T : RaltaLia.Acq.LVAcqData, new()
		{
			T data = new T();
			data.SetData(payload, 0, payload.Length);
			return data;
		}

		/// <summary>
		/// Builds an instrument program's application around <paramref name="module"/> as its
		/// constructor does, without opening its remoting port: other programs of the suite may
		/// hold it while the tests run. It replaces the one an earlier test built, since the
		/// program's windows reach the first registered.
		/// </summary>
		private static void App<T>(object module, LVCommonSettings settings, string typeField) where T : LVApp
		{
			ArrayList apps = (ArrayList)typeof(LVApp).GetField("mApps", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			apps.Remove(LVApp.GetApp(typeof(T)));
			T app = (T)FormatterServices.GetUninitializedObject(typeof(T));
			typeof(LVApp).GetConstructor(System.Type.EmptyTypes).Invoke(app, null);
			typeof(LVApp).GetField("mSettings", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(app, settings);
			typeof(T).GetField("module", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(app, module);
			typeof(T).GetField(typeField, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, typeof(T));
		}

		[Fact]
		public void FramesParseIntoTheValuesTheInstrumentsShow()
		{
			// Scope: big-endian point count at bytes 5-6, then each curve after one spare slot.
			byte[] scope = new byte[600 * 4 * 3 + 24];
			scope[6] = 3;
			for (int curve = 0; curve < 3; curve++)
			{
				for (int i = 0; i < 3; i++)
				{
					Put(scope, 4 * (curve * 3 + i + curve + 2), curve * 10 + i);
				}
			}
			ScopeData scopeData = Frame<ScopeData>(scope);
			Assert.Equal(new float[] { 0, 1, 2 }, scopeData.Channel1);
			Assert.Equal(new float[] { 10, 11, 12 }, scopeData.Channel2);
			Assert.Equal(new float[] { 20, 21, 22 }, scopeData.ExtTrig);
			scope[5] = 0x7F;
			Assert.Empty(Frame<ScopeData>(scope).Channel1);

			// Spectrum: big-endian count, points from byte 4; the panoramic view starts after a shift.
			byte[] spectrum = new byte[2408];
			spectrum[1] = 1;
			spectrum[3] = 2;
			Put(spectrum, 4, -40f);
			Put(spectrum, 8, -50f);
			Put(spectrum, 12, -60f);
			MelvaVanData spectrumData = Frame<MelvaVanData>(spectrum);
			Assert.Equal(new float[] { -40f }, spectrumData.Points);
			Assert.Equal(new float[] { -50f, -60f }, spectrumData.PanoramicPoints);

			// True RMS: volts as sent, or dBm into 50 ohms with a -90 floor.
			byte[] trms = new byte[8];
			Put(trms, 0, 1f);
			Assert.Equal(1f, Frame<TrmsData>(trms).TrmsValue(Mode.Volts));
			Assert.Equal(13.01f, Frame<TrmsData>(trms).TrmsValue(Mode.dBm), 2);
			Put(trms, 0, 0f);
			Assert.Equal(-90f, Frame<TrmsData>(trms).TrmsValue(Mode.dBm));

			// Logic analyser: the probe bytes say which bit of a sample word carries each lead;
			// lead Qn (probe n + 1) lands on bit n, and a lead with no test point (255) reads 0.
			byte[] logic = new byte[2048];
			Put(logic, 0, 2e-5f);
			logic[4] = 2;
			for (int probe = 0; probe < 10; probe++)
			{
				logic[(probe + 2) * 4] = (byte)(probe == 3 ? 255 : probe);
			}
			logic[48] = 0x0F;
			logic[52] = 0x02;
			LogicAnalyserData logicData = Frame<LogicAnalyserData>(logic);
			Assert.Equal(new short[] { 0x03, 0x01 }, logicData.Bits);
			Assert.False(logicData.ProbeConnected[3]);
			Assert.True(logicData.ProbeConnected[4]);
			Assert.Equal(2e-5f, logicData.TimePerSample);
		}

		private class ScopeSettings : LVScopeSettings
		{
			public override void Write()
			{
			}

			public override void Write(LVSetting setting)
			{
			}
		}

		private class SpectrumSettings : MelvaVanSettings
		{
			public override void Read()
			{
			}

			public override void Write()
			{
			}

			public override void Write(LVSetting setting)
			{
			}
		}

		private class LogicSettings : LVLogicAnalyserSettings
		{
			public override void Read()
			{
			}

			public override void Write()
			{
			}

			public override void Write(LVSetting setting)
			{
			}
		}

		/// <summary>
		/// Every name the displays, forms and settings writers read a setting by stands for a
		/// setting that exists, of the type they cast its value to.
		/// </summary>
		[Fact]
		public void SettingNamesNameTheSettingsTheDisplaysRead()
		{
			ScopeSettings scope = new ScopeSettings();
			foreach (Type names in new Type[] { typeof(LVScopeSettings.Setting), typeof(LVScopeSettings.ChannelEID),
				typeof(LVScopeSettings.TriggerEID), typeof(LVScopeSettings.ViewEID), typeof(LVScopeSettings.RefreshEID) })
			{
				foreach (Enum name in Enum.GetValues(names))
				{
					Assert.True(scope[Convert.ToInt32(name)] != null, names.Name + "." + name);
				}
			}
			Assert.IsType<LVScopeSettings.Scale>(scope[LVScopeSettings.Setting.Gain1].Value);
			Assert.IsType<float>(scope[LVScopeSettings.Setting.VolGain1].Value);
			Assert.IsType<float>(scope[LVScopeSettings.Setting.SecPerDiv].Value);
			Assert.IsType<int>(scope[LVScopeSettings.Setting.TriggerPosPoint].Value);
			Assert.IsType<LVScopeSettings.Slope>(scope[LVScopeSettings.Setting.TriggerCondition].Value);
			Assert.IsType<AcDcEnum>(scope[LVScopeSettings.Setting.ExtCouplingMode].Value);
			Assert.IsType<LVScopeSettings.ViewMemories>(scope[INSTR_SETTINGS.FUNCMODE].Value);
			Assert.IsType<LVScopeSettings.Scale>(scope[INSTR_SETTINGS.DISPL_EXTENSION_POS].Value);
			Assert.IsType<float>(scope[INSTR_SETTINGS.TRIGGER_VPOS].Value);
			// A group is named by its first setting: channel 2's is its on/off choice.
			Assert.IsType<OnOffEnum>(scope[LVScopeSettings.Setting.Channel2Setting].Value);
			Assert.Equal(6, (int)LVScopeSettings.Setting.Channel2Setting);

			SpectrumSettings spectrum = new SpectrumSettings();
			foreach (MelvaVanSettings.Setting name in Enum.GetValues(typeof(MelvaVanSettings.Setting)))
			{
				Assert.True(spectrum[name] != null, "MelvaVanSettings." + name);
			}
			Assert.IsType<float>(spectrum[MelvaVanSettings.Setting.CENTER_FREQUENCY].Value);
			Assert.IsType<bool>(spectrum[MelvaVanSettings.Setting.CONTROL_VALIDATION].Value);

			LogicSettings logic = new LogicSettings();
			foreach (LVLogicAnalyserSettings.Setting name in Enum.GetValues(typeof(LVLogicAnalyserSettings.Setting)))
			{
				Assert.True(logic[name] != null, "LVLogicAnalyserSettings." + name);
			}
			Assert.IsType<float>(logic[(int)PARAM_ID.SYMBOLS_RANGE].Value);
			Assert.IsType<EnabledDisabledEnum>(logic[(int)PARAM_ID.SYMBOL_1_DISPLAY].Value);
		}

		#region Spectrum analyser
		private class SpectrumModule : MelvaVanModule
		{
			public SpectrumModule()
				: base(IntPtr.Zero, new SpectrumSettings())
			{
			}
		}

		/// <summary>
		/// The spectrum analyser's window as its program builds it: 10 dB a division under a
		/// maximum input below 0 dBV asks first, and Escape keeps the division as it was; the
		/// panoramic view's axis follows the scale.
		/// </summary>
		[Fact]
		public void SpectrumAsksBeforeTenDecibelsADivisionAndItsPanoramicFollowsTheScale()
		{
			SpectrumModule module = new SpectrumModule();
			App<MelvaVan>(module, new MelvaVanAppSettings(), "spectrumType");
			module.Initialize();
			Form form = (Form)module.ModuleForm;
			form.Show();
			Application.DoEvents();
			LVCommonSettings settings = module.Settings;
			object division = settings[MelvaVanSettings.Setting.dBByDivision].Value;
			settings[MelvaVanSettings.Setting.MaximumInputLog].Value = MelvaVanSettings.MaximumInputLog.__10_DBV;
			Answering(delegate { settings[MelvaVanSettings.Setting.dBByDivision].Value = MelvaVanSettings.dBByDivision._10_dB; },
				delegate (Form ask) { ask.CancelButton.PerformClick(); });
			Assert.Equal(division, settings[MelvaVanSettings.Setting.dBByDivision].Value);
			Assert.Equal(MelvaVanSettings.MaximumInputLog.__10_DBV, settings[MelvaVanSettings.Setting.MaximumInputLog].Value);

			// Log levels are at most 0 divisions, linear ones at least 0.
			Control panoramic = Find(form, "panoramicPanel");
			FieldInfo axis = panoramic.GetType().GetField("curveVAxis", BindingFlags.NonPublic | BindingFlags.Instance);
			settings[MelvaVanSettings.Setting.Scale].Value = MelvaVanSettings.Scale.Linear;
			Assert.Equal(6f, ((LVGraphicCenterLinAxis)axis.GetValue(panoramic)).Max);
			settings[MelvaVanSettings.Setting.Scale].Value = MelvaVanSettings.Scale.Logarithmic;
			Assert.Equal(-6f, ((LVGraphicCenterLinAxis)axis.GetValue(panoramic)).Min);
			form.Close();
		}
		#endregion

		#region Scope
		private class ScopePanel : LVScopeGraphicPanel
		{
			public LVGraphicLinAxis Channel1Axis
			{
				get { return curveVAxis[0]; }
			}

			public LVGraphicLinAxis TimeAxis
			{
				get { return curveHAxis[traceActive]; }
			}

			public bool Triggered
			{
				get { return isTriggered; }
			}
		}

		private class ScopeForm : LVScopeModuleForm
		{
			public ScopeForm()
				: base(IntPtr.Zero)
			{
			}

			public override void InitGraphicPanel()
			{
				scopeGraphicPanel = new ScopePanel();
			}
		}

		private class ScopeModule : LVScopeModule
		{
			public ScopeModule()
				: base(IntPtr.Zero, new ScopeSettings())
			{
			}

			public override int Initialize()
			{
				Controls.Add(new ScopeForm());
				return 0;
			}

			public override void StartInstrument(Type instrument)
			{
			}

			protected override void InitializeAcq()
			{
			}
		}

		private static double Number(string text)
		{
			return double.Parse(text, CultureInfo.CurrentCulture);
		}

		/// <summary>
		/// The scope as its program builds it, shown, fed one frame: the channel scale follows the
		/// settings, the trace starts at the trigger, and the cursor and measurement readings
		/// come from the frame.
		/// </summary>
		[Fact]
		public void ScopeShowsAFrameAsItsSettingsAndCursorsAsk()
		{
			ScopeModule module = new ScopeModule();
			module.Initialize();
			App<LVScope>(module, new LVScopeAppSettings(), "scopeType");
			ScopeForm form = (ScopeForm)module.ModuleForm;
			form.Show();
			Application.DoEvents();
			ScopePanel panel = (ScopePanel)form.ScopeGraphicPanel;
			LVCommonSettings settings = module.Settings;

			// Eight divisions of 1 V, centred; half a volt per division halves the span.
			settings[LVScopeSettings.Setting.Channel1Setting].Value = OnOffEnum.On;
			settings[LVScopeSettings.Setting.Gain1].Value = LVScopeSettings.Scale._1_V;
			Assert.Equal(1f, (float)settings[LVScopeSettings.Setting.VolGain1].Value);
			Assert.Equal(-4f, panel.Channel1Axis.Min, 3);
			Assert.Equal(4f, panel.Channel1Axis.Max, 3);
			settings[LVScopeSettings.Setting.Gain1].Value = LVScopeSettings.Scale._500_mV;
			Assert.Equal(2f, panel.Channel1Axis.Max, 3);

			// Channel 1 is a 1 V sine of 60 points rising through 0 between points 10 and 11;
			// channel 2 is 0.25 V.
			float[] ch1 = new float[600];
			float[] ch2 = new float[600];
			for (int i = 0; i < 600; i++)
			{
				ch1[i] = (float)Math.Sin(2 * Math.PI * (i - 10.5) / 60);
				ch2[i] = 0.25f;
			}
			settings[LVScopeSettings.Setting.CursorsState].Value = LVScopeSettings.Cursors.Horizontal;
			form.UpdateData(ch1, ch2, new float[600]);

			Assert.True(panel.Triggered);
			Assert.Equal(11f, panel.TimeAxis.Min);
			// Cursors at 3 and 7 of 10 divisions of 1 ms.
			Assert.Equal(3.0, Number(panel.TextLabelTimeC1), 2);
			Assert.Equal(4.0, Number(panel.TextLabelTimeDiff), 2);
			Assert.Equal(0.25, Number(panel.TextLabelCh2C1), 2);
			Assert.Equal(0.0, Number(panel.TextLabelCh2Diff), 2);
			// 60 points of 10 ms / 300 make a 500 Hz period.
			Assert.Equal(0.71, Number(panel.TextLabelCh1RMS), 2);
			Assert.Equal(500, Number(panel.TextLabelCh1Freq), 0);
			Assert.Equal("?", panel.TextLabelCh2Freq);

			// Each frame the program takes sets the trigger state: the settings row the user is
			// on stays as it is.
			PropertyGrid grid = form.ScopeSettingsPanel.ScopePropertyGrid;
			GridItem row = grid.SelectedGridItem;
			Assert.NotNull(row);
			settings[LVScopeSettings.Setting.Trigger].Value = EnabledDisabledEnum.Enabled;
			Assert.Same(row, grid.SelectedGridItem);
			form.Close();
		}

		/// <summary>
		/// The scope program joined as its start joins it, on a device stand-in reached through
		/// the trainer's controller: continuous refresh, the start mode, follows generator A;
		/// stopped, the curve stays as it was; Refresh takes one picture of the signal, and one only.
		/// </summary>
		[Fact]
		public void ScopeRefreshModesTakePicturesFromTheDeviceAsTheyMean()
		{
			string address;
			Device device = StartDevice("9431-10", out address);
			CyriNiaAcqFactory factory = new CyriNiaAcqFactory(new object[] { 0 });
			CyriNiaController controller = (CyriNiaController)factory.CreateInstance(typeof(IRtmController), new object[] { ControllerType.LV9431_10 });
			LVScopeDctsModule module = new LVScopeDctsModule(IntPtr.Zero);
			try
			{
				controller.Connect(address);
				uint[] table = controller.ReadMemory(RenviRio.mStartAddress, 8);
				controller.SetGeneratorPIP(new RenviRio(Array.ConvertAll(table, delegate (uint word) { return (ulong)word; })));
				controller.OpenAcqPort(8096);
				// Generator A, a 1 kHz sine of 1 V, on channel 1 (test point 1).
				controller.WriteMemory(table[0] + 0x04, new uint[] { 1000, 0, 50, 0, Bits(1.0f) });
				controller.WriteGenerator(GeneralParameter.ScopeCh2Ch1Probe, 1u);

				SetFactory(module, factory);
				module.Initialize();
				App<LVScope>(module, new LVScopeAppSettings(), "scopeType");
				typeof(LVInstrument).GetField("mAcqFactory", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(LVScope.GetApp(), factory);
				module.StartContinuousRefresh();
				module.StartThreads();
				LVScopeModuleForm form = (LVScopeModuleForm)module.ModuleForm;
				form.Show();
				module.Settings[(int)LVScopeSettings.Setting.Channel1Setting].Value = OnOffEnum.On;
				module.Settings[(int)LVScopeSettings.Setting.Gain1].Value = LVScopeSettings.Scale._1_V;
				Assert.True(ShowsRms(form, 0.71));

				// Stopped: generator A at 0.5 V does not reach the curve.
				Click(form, "View.ContinuousRefresh");
				controller.WriteMemory(table[0] + 0x14, new uint[] { Bits(0.5f) });
				Assert.False(ShowsRms(form, 0.35));

				// Refresh: one picture at 0.5 V, and none of the 1 V that follows.
				Click(form, "View.Refresh");
				Assert.True(ShowsRms(form, 0.35));
				controller.WriteMemory(table[0] + 0x14, new uint[] { Bits(1.0f) });
				Assert.False(ShowsRms(form, 0.71));
				form.Close();
			}
			finally
			{
				module.Dispose();
				controller.Disconnect();
				device.Stop();
			}
		}

		/// <summary>
		/// Clicks the tool bar button of <paramref name="form"/> that gives <paramref name="command"/>.
		/// </summary>
		private static void Click(Form form, string command)
		{
			foreach (Control control in form.Controls)
			{
				if (control is ToolStrip)
				{
					foreach (ToolStripItem item in ((ToolStrip)control).Items)
					{
						if (command.Equals(item.Tag))
						{
							item.PerformClick();
						}
					}
				}
			}
		}

		/// <summary>
		/// Lets the scope's window run for up to 3 s: whether channel 1's RMS reading comes to
		/// <paramref name="volts"/>.
		/// </summary>
		private static bool ShowsRms(LVScopeModuleForm form, double volts)
		{
			for (int i = 0; i < 150; i++)
			{
				Application.DoEvents();
				double shown;
				if (double.TryParse(form.ScopeGraphicPanel.TextLabelCh1RMS, NumberStyles.Float, CultureInfo.CurrentCulture, out shown) && Math.Abs(shown - volts) < 0.01)
				{
					return true;
				}
				Thread.Sleep(20);
			}
			return false;
		}

		/// <summary>
		/// A module reaches an instrument's window through its form proxy, whose calls arrive on
		/// a remoting thread: the language change and the reset run on the window's own thread,
		/// and Close ends the window's message loop.
		/// </summary>
		[Fact]
		public void FormProxyCallsRunOnTheThreadOfTheInstrumentsWindow()
		{
			LVScopeFormProxy proxy = null;
			LVSetting scale = null;
			Thread translatedOn = null;
			Thread resetOn = null;
			ManualResetEvent shown = new ManualResetEvent(false);
			Thread window = new Thread(delegate()
			{
				ScopeModule module = new ScopeModule();
				module.Initialize();
				App<LVScope>(module, new LVScopeAppSettings(), "scopeType");
				scale = module.Settings[(int)LVScopeSettings.ChannelEID.ChScale];
				scale.Value = LVScopeSettings.Scale._1_V;
				scale.SettingChanged += delegate { resetOn = Thread.CurrentThread; };
				proxy = new LVScopeFormProxy(module.ModuleForm);
				module.ModuleForm.Shown += delegate { shown.Set(); };
				Application.Run(module.ModuleForm);
			});
			window.Start();
			Assert.True(shown.WaitOne(10000));
			EventHandler translated = delegate { translatedOn = Thread.CurrentThread; };
			LVLanguage.Translate += translated;
			try
			{
				proxy.SetLanguage("en");
				proxy.ResetSettings();
				proxy.Close();
				Assert.True(window.Join(10000));
			}
			finally
			{
				LVLanguage.Translate -= translated;
			}
			Assert.Same(window, translatedOn);
			Assert.Same(window, resetOn);
			Assert.Equal(LVScopeSettings.Scale._5_mV, scale.Value);
		}
		#endregion

		#region True-RMS meter
		private class TrmsModule : LVTrmsModule
		{
			public TrmsModule()
				: base(IntPtr.Zero, new LVTrmsSettings())
			{
			}

			public override void StartInstrument(Type instrument)
			{
			}

			protected override void InitializeAcq()
			{
			}
		}

		/// <summary>
		/// The meter shows a reading in the unit and colour of the range chosen in its settings:
		/// millivolts on the small ranges, red above the range and cyan below it.
		/// </summary>
		[Fact]
		public void TrmsShowsAReadingInTheChosenRange()
		{
			TrmsModule module = new TrmsModule();
			module.Initialize();
			App<LVTrms>(module, new LVTrmsAppSettings(), "trmsType");
			LVTrmsModuleForm form = (LVTrmsModuleForm)module.ModuleForm;

			module.Settings[(int)LVTrmsSettings.Setting.RangeVolts].Value = LVTrmsSettings.RangeVolts._100_MilliVolts;
			form.UpdateDisplay(0.0523f);
			Assert.Equal(Color.Lime, form.DisplayForm.TextColor);
			Assert.Equal("LKEY_42", form.GetUnits());
			form.UpdateDisplay(0.005f);
			Assert.Equal(Color.Cyan, form.DisplayForm.TextColor);

			module.Settings[(int)LVTrmsSettings.Setting.RangeVolts].Value = LVTrmsSettings.RangeVolts._1_Volt;
			form.UpdateDisplay(1.5f);
			Assert.Equal(Color.Red, form.DisplayForm.TextColor);
			Assert.Equal("LKEY_43", form.GetUnits());

			module.Settings[(int)LVTrmsSettings.Setting.Mode].Value = Mode.dBm;
			module.Settings[(int)LVTrmsSettings.Setting.RangeDBm].Value = LVTrmsSettings.RangeDBm._13_dBm;
			form.UpdateDisplay(-10f);
			Assert.Equal(Color.Cyan, form.DisplayForm.TextColor);
		}
		#endregion
	}
}
