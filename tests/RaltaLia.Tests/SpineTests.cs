/*
 * Tests of the shared building blocks: a settings collection that validates, converts and reports
 * values; the binary-number validator; an XML settings file holding encrypted values; language
 * switching of registered containers; and looking up applications by type. Each test builds its
 * own objects and undoes any global change, such as the language or a registered form, before it
 * ends.
 */
using System;
using System.IO;
using System.Windows.Forms;
using RaltaLia;
using RaltaLia.Localization;
using RaltaLia.Util;
using RaltaLia.Windows.Forms;
using Xunit;

namespace RaltaLia.Tests
{
	public class SpineTests
	{
		/// <summary>
		/// Two settings, keyed 7 and 3; setting 7 is a float that the domain validator keeps
		/// between 0.0 and 1.5.
		/// </summary>
		private class Settings : LVCommonSettings
		{
			public int Changes;

			public Settings()
			{
				mSettings.Add(new LVSetting(1.0f, 7, "N", "C", "D", typeof(float), (LVSettingCategory[])null, null,
					new LVTypeValidater(typeof(float)), new LVDomainValidater(0.0f, 1.5f)));
				mSettings.Add(new LVSetting(OnOffEnum.Off, 3, typeof(OnOffEnum)));
			}

			/// <summary>
			/// Counts change notifications, so the test can check that a rejected value raises
			/// none.
			/// </summary>
			protected override void OnSettingsChanged(object sender, EventArgs args)
			{
				Changes++;
			}
		}

		[Fact]
		public void SettingValidatesConvertsAndReportsEachAcceptedValue()
		{
			Settings settings = new Settings();
			// The int 1 is converted to each setting's type: 1.0f for the float, On for the enum.
			settings[7].Value = 1;
			Assert.Equal(1.0f, settings[7].Value);
			settings[3].Value = 1;
			Assert.Equal(OnOffEnum.On, settings[3].Value);
			Assert.Equal(2, settings.Changes);

			// 2.0f is above 1.5, so the value is refused and both the value and the change count
			// stay as they were.
			Assert.Throws<ArgumentException>(() => settings[7].Value = 2.0f);
			Assert.Equal(1.0f, settings[7].Value);
			Assert.Equal(2, settings.Changes);
			// A key that was never added gives null rather than an exception.
			Assert.Null(settings[99]);
		}

		[Fact]
		public void BinaryNumbersAreOnlyZerosAndOnes()
		{
			Assert.True(new BinaryNumberValidator().Validate("0110"));
			Assert.True(new BinaryNumberValidator().Validate(""));
			// Built with true, the validator refuses the empty string that the default one
			// accepts.
			Assert.False(new BinaryNumberValidator(true).Validate(""));
			Assert.False(new BinaryNumberValidator().Validate("012"));
		}

		[Fact]
		public void XmlSettingsRoundTripWithEncryptedValues()
		{
			// A new GUID folder means the file does not exist yet, so changing an attribute fails
			// until its nodes are created.
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "Admin.xml");
			LVXmlFileSettings settings = new LVXmlFileSettings(file);
			Assert.False(settings.FileExists());
			Assert.False(settings.ChangeAttribute("Settings", "Password", "Value", "x"));

			Assert.True(settings.CreateNode("", "Settings", null));
			Assert.True(settings.CreateNode("Settings", "Password", new string[] { "Value" }));
			// The last argument stores the value encrypted; GetAttribute with true decrypts it,
			// while GetSetting returns the stored encrypted text.
			Assert.True(settings.ChangeAttribute("Settings", "Password", "Value", "secret", true));

			Assert.Equal("secret", settings.GetAttribute("Settings", "Password", "Value", true));
			Assert.Equal(LVXmlFileSettings.EncryptValue("secret"), settings.GetSetting("Password"));
			Assert.NotEqual("secret", settings.GetSetting("Password"));
			Assert.Null(settings.GetAttribute("Settings", "RtmAddress", "Value", false));
		}

		[Fact]
		public void LanguageSwitchTranslatesRegisteredContainersAndKeysFallBack()
		{
			// Here the key comes back unchanged, as LKEY_50 does for the label once French is set.
			Assert.Equal("LKEY_1", LVLanguage.GetText("LKEY_1", typeof(LVLanguage).Assembly));

			Form form = new Form();
			Label label = new Label();
			label.Text = "designer text";
			LVLanguagePropertyProvider provider = new LVLanguagePropertyProvider();
			provider.SetTranslationID(label, "LKEY_50");
			LVLanguage.LanguagePropertyProviderHashtable[form] = provider;
			int raised = 0;
			EventHandler handler = delegate { raised++; };
			LVLanguage.Translate += handler;
			try
			{
				LVLanguage.SetLanguage("fr");
				Assert.Equal("fr", LVLanguage.GetLanguage());
				Assert.Equal("LKEY_50", label.Text);
				Assert.Equal(1, raised);
			}
			finally
			{
				LVLanguage.Translate -= handler;
				LVLanguage.LanguagePropertyProviderHashtable.Remove(form);
				// Restores English after unregistering, so later tests start from the default
				// language.
				LVLanguage.SetLanguage("en");
			}
		}

		[Fact]
		public void ApplicationsAreFoundByType()
		{
			LVApp app = new LVModularAppStandIn();
			try
			{
				Assert.Same(app, LVApp.GetApp(typeof(LVModularAppStandIn)));
			}
			finally
			{
				app.Dispose();
			}
			// Once disposed, the application is no longer found.
			Assert.Null(LVApp.GetApp(typeof(LVModularAppStandIn)));
		}

		private class LVModularAppStandIn : LVApp
		{
		}
	}
}
