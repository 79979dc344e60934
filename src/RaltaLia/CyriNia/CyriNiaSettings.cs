/*
 * Builds the application's settings list, seeding an admin XML file from a legacy Settings.xml
 * when needed, and reacts to language changes. Each LVSetting is created with an Id equal to a
 * Setting enum ordinal, which the indexer relies on.
 */
namespace RaltaLia.CyriNia
{
    using RaltaLia;
    using RaltaLia.Acq;
    using RaltaLia.Localization;
    using RaltaLia.SoltaDex;
    using RaltaLia.Util;
    using System;
    using System.IO;
    using System.Reflection;
    using System.Windows.Forms;

    public class CyriNiaSettings : LVCommonSettings
    {
        private XmlAdminSettings xmlFile;

        public CyriNiaSettings()
        {
            this.xmlFile = new XmlAdminSettings();
            LVSetting item = new LVSetting("en", 1, null, null, null, typeof(string), new LVSettingCategory[] { new LVSettingCategory("App") }, null, new IValidater[] { new LVTypeValidater(typeof(string)) });
            item.Tag = typeof(Setting);
            this.mSettings.Add(item);
            string str = "";
            // A new file is created only when the admin file is missing and a Settings.xml exists
            // in the working directory. It is filled with the default RTM, the password read from
            // the old file and a fixed model.
            if (!this.xmlFile.FileExists())
            {
                String value = "Settings.xml";
                if (File.Exists(value))
                {
                    LVXmlFileSettings password = new LVXmlFileSettings(value);
                    this.xmlFile.CreateNewXMLFile();
                    this.xmlFile.ChangeDefaultRTM(LVXmlSettings.GetDefaultRtm());
                    this.xmlFile.ChangePassword(password.GetAttribute("LVRtmNode", "Password", "valeur", true));
                    this.xmlFile.ChangeDefaultRtmModel("9431-10");
                }
            }
            // Any failure reading the default RTM closes the splash, shows a message and throws
            // CloseAppRequest, so the remaining settings are never added.
            try
            {
                str = (string)this.xmlFile.GetDefaultRtm();
            }
            catch
            {
                LVSplasher.Close();
                MessageBox.Show(LVLanguage.GetText("LKEY_81", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY_82", Assembly.GetExecutingAssembly()), MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                throw new CloseAppRequest();
            }
            this.mSettings.Add(new LVSetting(str, 0, typeof(string)));
            this.mSettings.Add(new LVSetting(2.09f, 2, typeof(float)));
            this.mSettings.Add(new LVSetting(0x7d7, 3, typeof(int)));
            this.mSettings.Add(new LVSetting(0x7e8, 4, typeof(int)));
        }

        protected override void OnSettingsChanged(object sender, EventArgs args)
        {
            // Only the Language setting (Id 1) is handled; the new value is applied and also
            // written to file under LVCT.
            if (((LVSetting)sender).Id == 1)
            {
                LVLanguage.SetLanguage((string)((LVSetting)sender).Value);
                LVApp.setLanguageToFile("LVCT", (string)((LVSetting)sender).Value);
            }
        }

        public LVSetting this[Setting s]
        {
            get
            {
                // The enum value is passed as int, matching the Id each setting was given in the
                // constructor.
                return base[(int)s];
            }
        }

        public LVXmlFileSettings XmlFile
        {
            get
            {
                return this.xmlFile;
            }
        }

        public enum Setting
        {
            RtmIp,
            Language,
            Version,
            FromYear,
            ToYear
        }
    }
}
