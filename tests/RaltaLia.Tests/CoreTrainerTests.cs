using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.AcqInterfaces;
using RaltaLia.CyriNia;
using RaltaLia.CyriNia.BriteLio;
using RaltaLia.SoltaDex;
using RaltaLia.Windows.Forms;
using RtmDevice;
using Xunit;
using static RaltaLia.Tests.TestRig;

namespace RaltaLia.Tests
{
	/// <summary>
	/// The rules of the trainer's core (part 014).
	/// </summary>
	public class CoreTrainerTests
	{
		[Fact]
		public void FaultsPackIntoOneMask()
		{
			CyriNiaFaults faults = new CyriNiaFaults();
			faults.Fault1 = true;
			faults.Fault3 = true;
			Assert.Equal(5, faults.Faults);
			faults.Fault16 = true;
			Assert.Equal(unchecked((short)0x8005), faults.Faults);
			faults.Fault1 = false;
			faults.Fault16 = false;
			Assert.Equal(4, faults.Faults);
			Assert.False(faults.Fault2);
		}

		[Fact]
		public void AcqFactoryServesTheTrainerControllerAndTheBasicDataProvider()
		{
			CyriNiaAcqFactory factory = new CyriNiaAcqFactory(new object[] { 0 });
			object controller = factory.CreateInstance(typeof(IRtmController), new object[] { ControllerType.LV9431_20 });
			Assert.IsType<CyriNiaController>(controller);
			Assert.Equal(ControllerType.LV9431_20, ((IRtmController)controller).GetControllerType());
			Assert.Same(controller, factory.GetInstanceOf(typeof(IGeneratorController)));
			Assert.Same(controller, factory.GetInstanceOf(typeof(IBufferController)));
			Assert.IsType<LVBasicAcqDataProvider>(factory.CreateInstance(typeof(IBasicAcqDataProvider), null));
		}

		private class TrainerModule : CyriNiaModule
		{
			public TrainerModule(IFactory factory)
			{
				mAcqFactory = factory;
			}

			public override int Initialize()
			{
				return 0;
			}
		}

		/// <summary>
		/// The acquisition server that the instrument programs reach answers on this computer's
		/// own address only.
		/// </summary>
		[Fact]
		public void AcquisitionServerTakesLocalRequestsOnly()
		{
			new CyriNiaAcqFactory(new object[] { 0 });
			int port = 0;
			foreach (System.Runtime.Remoting.Channels.IChannel channel in System.Runtime.Remoting.Channels.ChannelServices.RegisteredChannels)
			{
				if (channel.ChannelName == "tcp")
				{
					port = new Uri(((System.Runtime.Remoting.Channels.Tcp.TcpChannel)channel).GetUrlsForUri("CyriNiaAcq.rem")[0]).Port;
				}
			}
			using (new System.Net.Sockets.TcpClient("127.0.0.1", port))
			{
			}
			Assert.Throws<System.Net.Sockets.SocketException>(() => new System.Net.Sockets.TcpClient(FreeAddress(), port));
		}

		[Fact]
		public void GeneratorSettingsReachTheDeviceThroughTheParameterProvider()
		{
			MelvoTo app = TrainerApp();
			string address;
			Device device = StartDevice(XmlAdminSettings.MODEL_9431_10, out address);
			CyriNiaAcqFactory factory = new CyriNiaAcqFactory(new object[] { 0 });
			CyriNiaController controller = (CyriNiaController)factory.CreateInstance(typeof(IRtmController), new object[] { ControllerType.LV9431_10 });
			try
			{
				controller.Connect(address);
				uint[] table = controller.ReadMemory(RenviRio.mStartAddress, 8);
				controller.SetGeneratorPIP(new RenviRio(new ulong[] { table[0], table[1], table[2], table[3], table[4], table[5], table[6], table[7] }));
				TrainerModule module = new TrainerModule(factory);
				app.CurrentModule = module;
				GeneratorSettings settings = module.GeneratorSettings;
				uint general = table[0];

				// Generator A's frequency, also shown as generator A alone.
				settings[GeneratorSettings.Setting.A_Frequency].Value = 2000;
				Assert.Equal(2000u, device.ReadDsp(general + 0x04));
				Assert.Equal(2000, settings[GeneratorSettings.Setting.A_FrequencyOnly].Value);

				// A DC level goes out as a full level and a 10-bit signed offset: -0.75 gives -256.
				settings[GeneratorSettings.Setting.A_Function].Value = GeneratorSettings.Function.DC;
				settings[GeneratorSettings.Setting.A_OutputLevel].Value = -0.75f;
				Assert.Equal((uint)GeneratorSettings.Function.DC, device.ReadDsp(general + 0x08));
				Assert.Equal(BitConverter.ToUInt32(BitConverter.GetBytes(1.5f), 0), device.ReadDsp(general + 0x14));
				Assert.Equal(768u, device.ReadDsp(general + 0x10));

				// A user sequence sets the mode bit of its length: "0110" gives 7.
				settings[GeneratorSettings.Setting.PRBS_Mode].Value = GeneratorSettings.BinarySequenceMode.User_Entry;
				settings[GeneratorSettings.Setting.PRBS_Sequence].Value = "0110";
				Assert.Equal(6u, device.ReadDsp(general + 0x3C));
				Assert.Equal(7u, device.ReadDsp(general + 0x38));

				// At 1000 bits a second, a delay of 2.5 bits is a count of 2, in the high half of
				// its word, and a rest of 0.5 ms.
				settings[GeneratorSettings.Setting.PRBS_Frequency].Value = 1000f;
				settings[GeneratorSettings.Setting.PRBS_Delay].Value = 2.5f;
				Assert.Equal(2u, device.ReadDsp(general + 0x40) >> 16);
				Assert.Equal(BitConverter.ToUInt32(BitConverter.GetBytes(0.0005f), 0), device.ReadDsp(general + 0x48));

				// A value written silently reaches no device.
				settings.SilentWrite(GeneratorSettings.Setting.B_Frequency, 3000);
				Assert.Equal(3000, settings[GeneratorSettings.Setting.B_Frequency].Value);
				Assert.NotEqual(3000u, device.ReadDsp(general + 0x1C));
			}
			finally
			{
				controller.Disconnect();
				device.Stop();
			}
		}

		/// <summary>
		/// Without a current module the generator panel's grid has nothing to show.
		/// </summary>
		[Fact]
		public void GeneratorPanelWithoutAModuleHasNoGrid()
		{
			TrainerApp().CurrentModule = null;
			using (GeneratorSettingsPanel panel = new GeneratorSettingsPanel())
			{
				Assert.Null(typeof(GeneratorSettingsPanel).GetMethod("InitializePropertyGrid", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, null));
			}
		}

		/// <summary>
		/// OK of the options dialog stores the language picked, before the dialog's closing rolls
		/// an unapplied pick back.
		/// </summary>
		[Fact]
		public void OptionsDialogOkKeepsTheChosenLanguage()
		{
			TrainerApp();
			string before = LVApp.getLanguageFromFile("LVCT");
			LVApp.setLanguageToFile("LVCT", "fr");
			try
			{
				CyriNiaOptionsDlg dialog = new CyriNiaOptionsDlg();
				dialog.Shown += delegate
				{
					((LVLanguageComboBox)dialog.Controls.Find("mComboBox", true)[0]).SetLanguage("en");
					((Button)dialog.Controls.Find("mOkButton", true)[0]).PerformClick();
				};
				dialog.ShowDialog();
				Assert.Equal("en", LVApp.getLanguageFromFile("LVCT"));
				dialog.Dispose();
			}
			finally
			{
				LVApp.setLanguageToFile("LVCT", before != null ? before : "en");
				RaltaLia.Localization.LVLanguage.SetLanguage("en");
			}
		}

		/// <summary>
		/// A module that finds its device on an older firmware asks whether to update it, takes
		/// the update only with the administrator password (a wrong one asks again), loads the
		/// firmware file, waits for the device's restart, reconnects and loads its programs.
		/// Declined, its failure form's stand-alone choice runs the module without the device.
		/// </summary>
		[Theory]
		[InlineData(XmlAdminSettings.MODEL_9431_10, "3.20.40")]
		[InlineData(XmlAdminSettings.MODEL_9431_20, "1.2.0")]
		public void ModuleUpdatesAnOlderFirmwareWithThePasswordAndReconnects(string model, string firmware)
		{
			CyriNiaSettings settings = (CyriNiaSettings)TrainerApp().Settings;
			FieldInfo adminField = typeof(CyriNiaSettings).GetField("xmlFile", BindingFlags.NonPublic | BindingFlags.Instance);
			object admin = adminField.GetValue(settings);
			object rtm = settings[CyriNiaSettings.Setting.RtmIp].Value;
			string folder = Environment.CurrentDirectory;
			string file = Path.GetTempFileName();
			string address;
			Device device = StartDevice(model, out address);
			device.Firmware = firmware;
			AskFunctionality functionality = null;
			try
			{
				adminField.SetValue(settings, new TestAdminSettings(file, address, model));
				settings[CyriNiaSettings.Setting.RtmIp].Value = address;
				// The modules find the device files in ../9431-xx Files from their working folder.
				Environment.CurrentDirectory = Path.GetDirectoryName(Path.GetDirectoryName(SourceFile()));

				List<string> titles = Answering(delegate { functionality = new AskFunctionality(new CyriNiaAcqFactory(new object[] { 0 })); },
					delegate (Form question) { question.DialogResult = DialogResult.Yes; },
					Type("mPswdTb", "wrong", "buttonOK"),
					Type("mPswdTb", "secret", "buttonOK"),
					delegate (Form update)
					{
						// It counts 80 s before it may be closed; the device restarts sooner.
						while (device.Restarting)
						{
							Thread.Sleep(100);
						}
						update.Close();
					});
				Assert.Equal("LKEY_68", titles[0]);
				Assert.Equal(titles[1], titles[2]);
				Assert.Equal(device.FirmwareFileVersion, device.Firmware);
				Assert.Equal(ConnectionState.Connected, functionality.ConnectionState);
				Assert.Equal(model == XmlAdminSettings.MODEL_9431_10 ? "CyriNiaAsk.out" : "ASK.out", device.DspProgram);

				// On the old firmware again, the update declined, the failure form's stand-alone
				// choice starts the module without the device.
				functionality.Dispose();
				device.Firmware = firmware;
				Answering(delegate { functionality = new AskFunctionality(new CyriNiaAcqFactory(new object[] { 0 })); },
					delegate (Form question) { question.DialogResult = DialogResult.No; },
					delegate (Form failure)
					{
						((RadioButton)Find(failure, "lvRadioButton2")).Checked = true;
						((Button)Find(failure, "lvButton1")).PerformClick();
					});
				Assert.Equal(ConnectionState.StandAlone, functionality.ConnectionState);
			}
			finally
			{
				if (functionality != null)
				{
					functionality.Dispose();
				}
				device.Stop();
				adminField.SetValue(settings, admin);
				settings[CyriNiaSettings.Setting.RtmIp].Value = rtm;
				Environment.CurrentDirectory = folder;
				File.Delete(file);
			}
		}

		private static string SourceFile([CallerFilePath] string file = null)
		{
			return file;
		}
	}
}
