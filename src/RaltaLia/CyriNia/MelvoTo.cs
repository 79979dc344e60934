using System.Diagnostics;
using RaltaLia.Util;

namespace RaltaLia.CyriNia
{
    public class MelvoTo : RaltaLia.LVModularApp
	{
		public MelvoTo()
		{
			// XmlFile casts mSettings to CyriNiaSettings, so mSettings must keep that type.
			mSettings = new CyriNiaSettings();
		}

        #region Proprietes

        public RaltaLia.Util.LVXmlFileSettings XmlFile
        {
            get { return ((CyriNiaSettings)mSettings).XmlFile; }
        }
        #endregion

        new static public MelvoTo GetApp()
        {
            return (MelvoTo)LVApp.GetDerivedApp(typeof(MelvoTo));
        }

        #region Methodes
        //Fonction pour démarrer SoltaDex afin de contrôler les RTM.
        public void StartRtmAdmin()
        {
            // This relative path resolves against the current working directory, not
            // Application.StartupPath as used for the instrument executables.
            System.Diagnostics.Process.Start(@".\SoltaDex.exe");
        }
        #endregion
    }
}
