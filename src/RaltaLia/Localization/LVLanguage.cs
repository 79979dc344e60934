using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Resources;
using System.Threading;
using RaltaLia.Windows.Forms;

namespace RaltaLia.Localization
{
	/// <summary>
	/// The language of the user interface. Each translatable container registers its language
	/// provider in <see cref="LanguagePropertyProviderHashtable"/>; a language change translates
	/// every registered container, then raises <see cref="Translate"/>. A text with no
	/// translation stays its key.
	/// </summary>
	public class LVLanguage
	{
		private static string mLanguage = "en";
		private static Hashtable mLanguagePropertyProviderHashtable = new Hashtable();
		private static Hashtable mResourceManagers = new Hashtable();

		/// <summary>
		/// Raised after a language change, once every registered container is translated.
		/// </summary>
		public static event EventHandler Translate;

		private LVLanguage()
		{
		}

		/// <summary>
		/// Gets the language providers of the translatable containers, keyed by container.
		/// </summary>
		public static Hashtable LanguagePropertyProviderHashtable
		{
			get { return mLanguagePropertyProviderHashtable; }
		}

		/// <summary>
		/// Prepares the translation resources of the entry program before its first window.
		/// </summary>
		public static void InitializeResourceManager()
		{
			Assembly entry = Assembly.GetEntryAssembly();
			if (entry != null)
			{
				GetTranslateResManager(entry);
			}
			GetTranslateResManager(typeof(LVLanguage).Assembly);
		}

		/// <summary>
		/// Gets the language code in use, such as "en".
		/// </summary>
		public static string GetLanguage()
		{
			return mLanguage;
		}

		/// <summary>
		/// Changes the language: sets the user interface culture when the code names one,
		/// translates every registered container and raises <see cref="Translate"/>.
		/// </summary>
		public static void SetLanguage(string language)
		{
			if (language == null || language.Length == 0)
			{
				return;
			}
			mLanguage = language;
			try
			{
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(language);
			}
			catch (ArgumentException)
			{
			}
			ArrayList containers = new ArrayList(mLanguagePropertyProviderHashtable.Keys);
			foreach (object container in containers)
			{
				LVLanguagePropertyProvider provider = mLanguagePropertyProviderHashtable[container] as LVLanguagePropertyProvider;
				if (provider != null)
				{
					provider.Translate(container);
				}
			}
			if (Translate != null)
			{
				Translate(null, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Gets the translation resources of <paramref name="assembly"/>.
		/// </summary>
		public static ResourceManager GetTranslateResManager(Assembly assembly)
		{
			lock (mResourceManagers)
			{
				ResourceManager manager = (ResourceManager)mResourceManagers[assembly];
				if (manager == null)
				{
					manager = new ResourceManager(assembly.GetName().Name + ".Translation", assembly);
					mResourceManagers[assembly] = manager;
				}
				return manager;
			}
		}

		/// <summary>
		/// Gets the text of <paramref name="key"/> in the current language from the translation
		/// resources of <paramref name="assembly"/>, or the key itself when there is none.
		/// </summary>
		public static string GetText(string key, Assembly assembly)
		{
			return GetText(key, GetTranslateResManager(assembly));
		}

		/// <summary>
		/// Gets the text of <paramref name="key"/> from the translation resources of the assembly
		/// of <paramref name="type"/>, or the key itself when there is none.
		/// </summary>
		public static string GetText(string key, Type type)
		{
			return GetText(key, type.Assembly);
		}

		/// <summary>
		/// Gets the text of <paramref name="key"/> in the current language from
		/// <paramref name="resources"/>, or the key itself when there is none.
		/// </summary>
		public static string GetText(string key, ResourceManager resources)
		{
			if (key == null)
			{
				return null;
			}
			try
			{
				string text = resources != null ? resources.GetString(key, Thread.CurrentThread.CurrentUICulture) : null;
				return text != null ? text : key;
			}
			catch (MissingManifestResourceException)
			{
				return key;
			}
		}
	}
}
