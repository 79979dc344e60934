using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.AcqInterfaces;
using RaltaLia.CyriNia;
using RaltaLia.SoltaDex;
using RaltaLia.Util;
using RtmDevice;
using Xunit;

namespace RaltaLia.Tests
{
	/// <summary>
	/// What the tests of several parts set up alike: the trainer application, a device stand-in
	/// on a loopback address of its own, the values they write and the answers to the windows
	/// they open.
	/// </summary>
	internal static class TestRig
	{
		private static Random mRandom = new Random();

		/// <summary>
		/// The admin settings of a file of the test's own, written first: password "secret", the
		/// RTM at an address of a model.
		/// </summary>
		public class TestAdminSettings : XmlAdminSettings
		{
			public TestAdminSettings(string file, string address, string model)
			{
				mFileName = file;
				File.WriteAllText(file, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Settings>\n  <Password Value=\"" +
					LVXmlFileSettings.EncryptValue("secret") + "\" />\n  <RtmAddress Value=\"" + address + "\" />\n  <RtmModel Value=\"" + model + "\" />\n</Settings>\n");
			}
		}

		/// <summary>
		/// The trainer application, with an admin settings file for it to read the RTM's address,
		/// model and password from.
		/// </summary>
		public static MelvoTo TrainerApp()
		{
			XmlAdminSettings admin = new XmlAdminSettings();
			if (!admin.FileExists())
			{
				Directory.CreateDirectory(Path.GetDirectoryName(admin.FileName.Replace('\\', Path.DirectorySeparatorChar)));
				admin.CreateNode("", "Settings", new string[] { "Value" });
				admin.CreateNode("Settings", "RtmAddress", new string[] { "Value" });
				admin.ChangeDefaultRTM("127.0.0.1");
				admin.ChangeDefaultRtmModel(XmlAdminSettings.MODEL_9431_10);
			}
			// Without a password entry the firmware update refuses to ask for the password.
			if (admin.GetPassword() == null)
			{
				admin.CreateNode("Settings", "Password", new string[] { "Value" });
			}
			MelvoTo app = MelvoTo.GetApp();
			return app != null ? app : new MelvoTo();
		}

		/// <summary>
		/// Starts <paramref name="module"/> in the trainer with no device: its functionality runs
		/// stand-alone and its window is a <paramref name="formType"/>.
		/// </summary>
		public static void AssertStartsInSimulation(CyriNiaModule module, Type formType)
		{
			MelvoTo app = TrainerApp();
			app.CurrentModule = module;
			module.ConnectionMode = ModuleConnectionMode.SIMULATION;
			try
			{
				Assert.Equal(0, module.Initialize());
				Assert.Equal(ModuleConnectionMode.SIMULATION, module.ConnectionMode);
				Assert.IsType(formType, module.ModuleForm);
				Assert.Equal(ConnectionState.StandAlone, ((MelvoToFunctionality)typeof(LVModule).GetField("mFunctionality", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(module)).ConnectionState);
			}
			finally
			{
				ModuleWindows.Close(module.ModuleForm);
				module.Dispose();
				app.CurrentModule = null;
			}
		}

		/// <summary>
		/// Gives <paramref name="module"/> the acquisition factory its start would create.
		/// </summary>
		public static void SetFactory(LVModule module, IFactory factory)
		{
			typeof(LVModule).GetField("mAcqFactory", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(module, factory);
		}

		/// <summary>
		/// A loopback address of its own (other than 127.0.0.1), so that runs at the same time do
		/// not meet.
		/// </summary>
		public static string FreeAddress()
		{
			lock (mRandom)
			{
				return "127." + mRandom.Next(1, 255) + "." + mRandom.Next(1, 255) + "." + mRandom.Next(2, 255);
			}
		}

		/// <summary>
		/// Starts a device stand-in of <paramref name="model"/> on a free loopback address.
		/// </summary>
		public static Device StartDevice(string model, out string address)
		{
			while (true)
			{
				address = FreeAddress();
				Device device = new Device(IPAddress.Parse(address), model);
				try
				{
					device.Start();
					return device;
				}
				catch (System.Net.Sockets.SocketException)
				{
				}
			}
		}

		/// <summary>
		/// Runs <paramref name="work"/> while answering, in turn, the newest modal window of this
		/// thread with each of <paramref name="answers"/>; gives the titles of the windows answered.
		/// </summary>
		public static List<string> Answering(Action work, params Action<Form>[] answers)
		{
			List<string> titles = new List<string>();
			List<Form> seen = new List<Form>();
			int next = 0;
			bool pending = false;
			// A window given its result is still modal until its loop ends; it is answered again
			// once it has been hidden.
			Form answered = null;
			bool hidden = false;
			EventHandler visibleChanged = delegate (object sender, EventArgs e) { hidden = hidden || !((Form)sender).Visible; };
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				if (pending)
				{
					return;
				}
				Form top = null;
				foreach (Form form in Application.OpenForms)
				{
					if (!form.InvokeRequired && !seen.Contains(form))
					{
						seen.Add(form);
					}
				}
				foreach (Form form in seen)
				{
					if (!form.IsDisposed && form.Visible && form.Modal)
					{
						top = form;
					}
				}
				if (top != null && (top != answered || hidden || top.DialogResult == DialogResult.None))
				{
					// Answered from the message queue: a tick does not come while another runs,
					// and an answer may open a modal window of its own. A window past the answers
					// is closed, so that the work ends and fails the count below.
					Action<Form> answer = next < answers.Length ? answers[next] : delegate (Form extra) { extra.Close(); };
					next++;
					Form form = top;
					titles.Add(form.Text);
					pending = true;
					if (answered != null)
					{
						answered.VisibleChanged -= visibleChanged;
					}
					answered = form;
					hidden = false;
					form.VisibleChanged += visibleChanged;
					form.BeginInvoke((MethodInvoker)delegate
					{
						pending = false;
						answer(form);
					});
				}
			};
			timer.Start();
			try
			{
				work();
			}
			finally
			{
				timer.Stop();
				timer.Dispose();
				if (answered != null)
				{
					answered.VisibleChanged -= visibleChanged;
				}
			}
			Assert.Equal(answers.Length, next);
			return titles;
		}

		public static Control Find(Form form, string name)
		{
			return form.Controls.Find(name, true)[0];
		}

		public static Action<Form> Type(string box, string text, string button)
		{
			return delegate (Form form)
			{
				Find(form, box).Text = text;
				((Button)Find(form, button)).PerformClick();
			};
		}

		/// <summary>
		/// The word that holds <paramref name="value"/> as a float.
		/// </summary>
		public static uint Bits(float value)
		{
			return BitConverter.ToUInt32(BitConverter.GetBytes(value), 0);
		}

		public static CyriNiaFaults Faults(bool fault1, bool fault3)
		{
			CyriNiaFaults faults = new CyriNiaFaults();
			faults.Fault1 = fault1;
			faults.Fault3 = fault3;
			return faults;
		}
	}
}
