using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using RaltaLia.Util;

namespace RaltaLia
{
	/// <summary>
	/// Base of every program of the suite: its main window and settings. Each application
	/// registers itself on creation so that any class can reach it by type. An instrument
	/// program's application is reached by reference from the module that started it.
	/// </summary>
	public class LVApp : MarshalByRefObject, IDisposable
	{
		private static ArrayList mApps = new ArrayList();

		protected Form mMainForm;
		protected LVCommonSettings mSettings;

		public LVApp()
		{
			lock (mApps)
			{
				mApps.Add(this);
			}
		}

		#region Properties
		public Form MainForm
		{
			get { return mMainForm; }
		}

		public LVCommonSettings Settings
		{
			get { return mSettings; }
		}
		#endregion

		/// <summary>
		/// Keeps the application reachable from other processes as long as it runs.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}

		#region Registry of the applications
		/// <summary>
		/// Gets the application created first, or null.
		/// </summary>
		public static LVApp GetApp()
		{
			lock (mApps)
			{
				return mApps.Count > 0 ? (LVApp)mApps[0] : null;
			}
		}

		/// <summary>
		/// Gets the application of type <paramref name="type"/> (or of a type derived from it), or null.
		/// </summary>
		public static LVApp GetApp(Type type)
		{
			return GetDerivedApp(type);
		}

		/// <summary>
		/// Gets the application that is a <paramref name="type"/>, or null.
		/// </summary>
		public static LVApp GetDerivedApp(Type type)
		{
			lock (mApps)
			{
				foreach (LVApp app in mApps)
				{
					if (type != null && type.IsInstanceOfType(app))
					{
						return app;
					}
				}
			}
			return null;
		}
		#endregion

		#region Language file
		/// <summary>
		/// Gets the language stored for <paramref name="software"/>, or null when none is stored.
		/// </summary>
		public static string getLanguageFromFile(string software)
		{
			try
			{
				string file = GetLanguageFilePath(software);
				if (!File.Exists(file))
				{
					return null;
				}
				return new LVXmlFileSettings(file).GetAttribute("Settings", "Language", "Value", false);
			}
			catch (Exception ex)
			{
				Trace.WriteLine("LVApp : " + ex.Message);
				return null;
			}
		}

		/// <summary>
		/// Stores <paramref name="language"/> as the language of <paramref name="software"/>.
		/// </summary>
		public static void setLanguageToFile(string software, string language)
		{
			try
			{
				string file = GetLanguageFilePath(software);
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				LVXmlFileSettings settings = new LVXmlFileSettings(file);
				if (!settings.FileExists())
				{
					LVXmlFileSettings.CreateNode(file, "", "Settings", new string[0]);
					LVXmlFileSettings.CreateNode(file, "Settings", "Language", new string[] { "Value" });
				}
				settings.ChangeAttribute("Settings", "Language", "Value", language);
			}
			catch (Exception ex)
			{
				Trace.WriteLine("LVApp : " + ex.Message);
			}
		}

		/// <summary>
		/// Gets the file that holds the language of <paramref name="software"/>: Language.xml in
		/// the user's application data, under RaltaLia and the software's name.
		/// </summary>
		public static string GetLanguageFilePath(string software)
		{
			return Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RaltaLia"), software), "Language.xml");
		}
		#endregion

		/// <summary>
		/// Gets the handle of the window that owns the application's windows, or zero.
		/// </summary>
		public virtual IntPtr GetWndParent()
		{
			return IntPtr.Zero;
		}

		/// <summary>
		/// Gets the administration settings of the RTM; programs that use them override this.
		/// </summary>
		public virtual LVXmlFileSettings GetXMLAdminSettings()
		{
			return null;
		}

		/// <summary>
		/// Opens <paramref name="url"/> in the default browser.
		/// </summary>
		public void OpenBrowser(string url)
		{
			StartShell(url);
		}

		/// <summary>
		/// Opens a new message in the default e-mail program.
		/// </summary>
		public void OpenEmailClient(string to, string cc, string bcc, string subject, string body)
		{
			string mail = "mailto:" + to + "?subject=" + Uri.EscapeDataString(subject != null ? subject : "") + "&body=" + Uri.EscapeDataString(body != null ? body : "");
			if (cc != null && cc.Length > 0)
			{
				mail += "&cc=" + Uri.EscapeDataString(cc);
			}
			if (bcc != null && bcc.Length > 0)
			{
				mail += "&bcc=" + Uri.EscapeDataString(bcc);
			}
			StartShell(mail);
		}

		private static void StartShell(string target)
		{
			try
			{
				Process.Start(target);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
		}

		public virtual void Dispose()
		{
			lock (mApps)
			{
				mApps.Remove(this);
			}
		}
	}
}
