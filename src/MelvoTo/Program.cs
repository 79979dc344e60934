using System;
using System.Windows.Forms;
using RaltaLia.Acq;
using RaltaLia.Localization;

namespace RaltaLia.CyriNia
{
	/// <summary>
	/// Starts the trainer with one module: <c>MelvoTo.exe &lt;Module&gt;</c>, where the module is
	/// the name of a trainer module class without its "Module" ending (Ask for AskModule).
	/// </summary>
	public class Program
	{
		[STAThread]
		public static int Main(string[] args)
		{
			Application.EnableVisualStyles();
			string language = LVApp.getLanguageFromFile("LVCT");
			LVLanguage.SetLanguage(language != null ? language : "en");

			Type moduleType = args.Length > 0 ? FindModule(args[0]) : null;
			if (moduleType == null)
			{
				MessageBox.Show("Usage: MelvoTo <Module>\nModules: " + ModuleNames(), "MelvoTo");
				return 1;
			}
			try
			{
				MelvoTo app = new MelvoTo();
				return app.Run((LVModule)Activator.CreateInstance(moduleType));
			}
			catch (CloseAppRequest)
			{
				return 1;
			}
		}

		/// <summary>
		/// Gets the trainer module class named <paramref name="name"/> + "Module", or null.
		/// </summary>
		public static Type FindModule(string name)
		{
			foreach (Type type in typeof(CyriNiaModule).Assembly.GetTypes())
			{
				if (!type.IsAbstract && type.IsSubclassOf(typeof(CyriNiaModule))
					&& string.Compare(type.Name, name + "Module", StringComparison.OrdinalIgnoreCase) == 0)
				{
					return type;
				}
			}
			return null;
		}

		private static string ModuleNames()
		{
			System.Collections.ArrayList names = new System.Collections.ArrayList();
			foreach (Type type in typeof(CyriNiaModule).Assembly.GetTypes())
			{
				if (!type.IsAbstract && type.IsSubclassOf(typeof(CyriNiaModule)) && type.Name.EndsWith("Module"))
				{
					names.Add(type.Name.Substring(0, type.Name.Length - "Module".Length));
				}
			}
			names.Sort();
			return string.Join(", ", (string[])names.ToArray(typeof(string)));
		}
	}
}
