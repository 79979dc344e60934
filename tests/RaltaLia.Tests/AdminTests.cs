using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using RaltaLia.Net.Info;
using RaltaLia.SoltaDex;
using RtmDevice;
using Xunit;
using static RaltaLia.Tests.TestRig;
using AdminApp = RaltaLia.SoltaDex.SoltaDex;

namespace RaltaLia.Tests
{
	/// <summary>
	/// The jobs of the RTM admin tool, driven through its windows as a user would: login, the
	/// default RTM, the RTM's network settings, the password, the RTM reset. Each test uses an
	/// admin settings file of its own and a device stand-in on a loopback address of its own; the
	/// messages the tool shows are told apart by their titles (translation keys).
	/// </summary>
	public class AdminTests : IDisposable
	{
		private static readonly AdminApp mApp = new AdminApp();

		private string mFile;

		public void Dispose()
		{
			File.Delete(mFile);
		}

		/// <summary>
		/// Gives the admin tool a settings file of the test's own: password "secret", the RTM at
		/// <paramref name="address"/> of <paramref name="model"/>.
		/// </summary>
		private XmlAdminSettings UseSettings(string address, string model)
		{
			if (mFile != null)
			{
				File.Delete(mFile);
			}
			mFile = Path.Combine(Path.GetTempPath(), "AdminSettings-" + Guid.NewGuid().ToString("N") + ".xml");
			XmlAdminSettings settings = new TestAdminSettings(mFile, address, model);
			typeof(AdminApp).GetField("xmlAdminSettings", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(mApp, settings);
			return settings;
		}

		#region Driving the windows
		private static Action<Form> Click(string button)
		{
			return delegate (Form form) { ((Button)Find(form, button)).PerformClick(); };
		}

		private static void Close(Form form)
		{
			form.Close();
		}

		/// <summary>
		/// Shows <paramref name="panel"/> in a window of its own until it is answered.
		/// </summary>
		private static List<string> ShowPanel(Control panel, params Action<Form>[] answers)
		{
			Form host = new Form();
			host.ClientSize = new Size(700, 420);
			host.Controls.Add(panel);
			return Answering(delegate { host.ShowDialog(); }, answers);
		}

		/// <summary>
		/// Starts the main window as the program does; gives its result (Cancel: not opened).
		/// </summary>
		private static DialogResult StartMainWindow(params Action<Form>[] answers)
		{
			SoltaDexMainFrm frame = null;
			Answering(delegate { frame = new SoltaDexMainFrm(); }, answers);
			// Its finalizer shuts the RTM20 driver down for the whole process; the frame is left
			// to the collector without it.
			GC.SuppressFinalize(frame);
			return frame.DialogResult;
		}
		#endregion

		[Fact]
		public void LoginOpensTheMainWindowOnlyWithThePasswordWhichAlsoAllowsItsReset()
		{
			XmlAdminSettings settings = UseSettings("127.0.0.1", XmlAdminSettings.MODEL_9431_20);

			// A wrong password keeps the dialog open; cancelling it leaves the main window closed.
			Assert.Equal(DialogResult.Cancel, StartMainWindow(Type("mPasswordBox", "wrong", "mOkButton"), Click("mCancelButton")));
			Assert.Equal(DialogResult.None, StartMainWindow(Type("mPasswordBox", "secret", "mOkButton")));

			// Reset with a wrong password changes nothing; with the password it restores the default
			// one (and says so); neither opens the main window.
			Assert.Equal(DialogResult.Cancel, StartMainWindow(Type("mPasswordBox", "wrong", "mResetButton")));
			Assert.True(settings.ValidatePassword("secret"));
			Assert.Equal(DialogResult.Cancel, StartMainWindow(Type("mPasswordBox", "secret", "mResetButton"), Close));
			Assert.True(settings.ValidatePassword("<default-admin-password>"));
		}

		[Fact]
		public void DetectedRtmBecomesTheDefaultAndAnInvalidAddressIsRefused()
		{
			string address;
			Device device = StartDevice(XmlAdminSettings.MODEL_9431_20, out address);
			XmlAdminSettings settings = UseSettings("127.0.0.1", XmlAdminSettings.MODEL_9431_10);
			try
			{
				List<string> titles = ShowPanel(new LVRtmSelectionPanel(),
					Click("mBrowseBtn"),
					delegate (Form detection)
					{
						ListBox list = (ListBox)Find(detection, "mRtmList");
						foreach (RtmListElement rtm in list.Items)
						{
							if (rtm.IpAddress == address)
							{
								list.SelectedItem = rtm;
							}
						}
						((Button)Find(detection, "mSelectBtn")).PerformClick();
					},
					Close,
					Type("mIPTb", "127.1", "applyButton"),
					Close,
					Close);

				Assert.Equal(new string[] { "LKEY_57", "LKEY_19", "LKEY_23" }, new string[] { titles[1], titles[2], titles[4] });
				Assert.Equal(address, settings.GetDefaultRtm());
				Assert.Equal(XmlAdminSettings.MODEL_9431_20, settings.GetDefaultRtmModel());

				// Closed from its frame with a row selected, the window opens again with no row
				// and Select off.
				bool selectable = true;
				ShowPanel(new LVRtmSelectionPanel(),
					Click("mBrowseBtn"),
					delegate (Form detection)
					{
						((ListBox)Find(detection, "mRtmList")).SelectedIndex = 0;
						detection.Close();
					},
					Click("mBrowseBtn"),
					delegate (Form detection)
					{
						selectable = Find(detection, "mSelectBtn").Enabled;
						detection.Close();
					},
					Close);
				Assert.False(selectable);
			}
			finally
			{
				device.Stop();
			}
		}

		[Fact]
		public void NetworkSettingsWithAnImportedAddressAreWrittenToTheRtmAndAnInvalidMaskRefused()
		{
			NetworkConfiguration.AdapterTCPIPSettings adapter = (NetworkConfiguration.AdapterTCPIPSettings)NetworkConfiguration.GetTCPIPSettings()[0];
			foreach (string model in new string[] { XmlAdminSettings.MODEL_9431_10, XmlAdminSettings.MODEL_9431_20 })
			{
				string address;
				Device device = StartDevice(model, out address);
				UseSettings(address, model);
				try
				{
					// Escape in the import window imports nothing.
					string shown = null, escaped = null;
					List<string> titles = ShowPanel(new LVRtmConfigPanel(),
						delegate (Form host)
						{
							shown = Find(host, "mIpTb").Text;
							((Button)Find(host, "mImportBtn")).PerformClick();
						},
						delegate (Form window)
						{
							((ListBox)Find(window, "mAdaptersBox")).SelectedIndex = 0;
							window.CancelButton.PerformClick();
						},
						delegate (Form host)
						{
							escaped = Find(host, "mIpTb").Text;
							((Button)Find(host, "mImportBtn")).PerformClick();
						},
						delegate (Form window)
						{
							((ListBox)Find(window, "mAdaptersBox")).SelectedIndex = 0;
							((Button)Find(window, "mImportBtn")).PerformClick();
						},
						delegate (Form host)
						{
							Find(host, "mMaskTb").Text = "255.255.255.128";
							Find(host, "mGatewayTb").Text = "10.0.0.1";
							((Button)Find(host, "mApplyBtn")).PerformClick();
						},
						Type("mMaskTb", "255.0", "mApplyBtn"),
						Close,
						Close);

					Assert.Equal(shown, escaped);
					Assert.Equal("LKEY_23", titles[6]);
					Assert.False(device.Dhcp);
					Assert.Equal(adapter.Ips[0], device.NetworkSetting(1));
					Assert.Equal(IPAddress.Parse("255.255.255.128"), device.NetworkSetting(2));
					Assert.Equal(IPAddress.Parse("10.0.0.1"), device.NetworkSetting(3));

					ShowPanel(new LVRtmConfigPanel(), delegate (Form host)
					{
						((RadioButton)Find(host, "mDhcpRb")).Checked = true;
						((Button)Find(host, "mApplyBtn")).PerformClick();
					}, Close);
					Assert.True(device.Dhcp);
				}
				finally
				{
					device.Stop();
				}
			}
		}

		[Fact]
		public void PasswordChangesOnlyWithTheCurrentOneAndTwoEqualNonEmptyEntries()
		{
			XmlAdminSettings settings = UseSettings("127.0.0.1", XmlAdminSettings.MODEL_9431_20);

			List<string> titles = ShowPanel(new LVRtmPswdPanel(),
				Passwords("wrong", "new", "new"), Close,
				Passwords("secret", "new", "other"), Close,
				Passwords("secret", "", ""), Close,
				Passwords("secret", "new", "new"), Close,
				Close);

			Assert.Equal(new string[] { "LKEY_33", "LKEY_31", "LKEY_27", "LKEY_29" }, new string[] { titles[1], titles[3], titles[5], titles[7] });
			Assert.True(settings.ValidatePassword("new"));
		}

		private static Action<Form> Passwords(string current, string changed, string confirmed)
		{
			return delegate (Form form)
			{
				Find(form, "mOldPswdTb").Text = current;
				Find(form, "mNewPswdTb").Text = changed;
				Find(form, "mConfirmTb").Text = confirmed;
				((Button)Find(form, "mApplyBtn")).PerformClick();
			};
		}

		[Fact]
		public void ResetOverTelnetReformatsADamagedRamDriveAndFailsWithoutRtm()
		{
			string address;
			Device device = StartDevice(XmlAdminSettings.MODEL_9431_20, out address);
			device.RamDriveFailed = true;
			UseSettings(address, XmlAdminSettings.MODEL_9431_20);
			try
			{
				LVRtmResetRTMPanel panel = new LVRtmResetRTMPanel();
				ShowPanel(panel, Click("mProceedbtn"), Close);
				Assert.False(device.RamDriveFailed);
				Assert.Equal("LKEY_76", panel.Controls.Find("mMessageLabel", true)[0].Text);
			}
			finally
			{
				device.Stop();
			}

			LVRtmResetRTMPanel alone = new LVRtmResetRTMPanel();
			ShowPanel(alone, Click("mProceedbtn"), Close, Close);
			Assert.Equal("LKEY_75", alone.Controls.Find("mMessageLabel", true)[0].Text);

			// A device that takes the connection and answers nothing fails the reset too.
			TcpListener silent = new TcpListener(IPAddress.Parse(address), 23);
			silent.Start();
			try
			{
				LVRtmResetRTMPanel waiting = new LVRtmResetRTMPanel();
				ShowPanel(waiting, Click("mProceedbtn"), Close, Close);
				Assert.Equal("LKEY_75", waiting.Controls.Find("mMessageLabel", true)[0].Text);
			}
			finally
			{
				silent.Stop();
			}
		}
	}
}
