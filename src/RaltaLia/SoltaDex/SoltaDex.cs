namespace RaltaLia.SoltaDex
{
  using System;
  using System.Windows.Forms;


  using RaltaLia;
  using RaltaLia.Windows.Forms;
  using RaltaLia.Util;
  using RaltaLia.Localization;
  using RaltaLia.Net;
  using RaltaLia.Net.Info;


  public sealed class SoltaDex : LVApp
  {
    private XmlAdminSettings xmlAdminSettings = new XmlAdminSettings();

    public const string REGISTRY_KEY = @"SOFTWARE\RaltaLia\LVTTS";
    public const string SM_ADDRESS_VALUE = "SMAddress";
    public const string SELECTED_RTM_VALUE = "Selected RTM Type";

    public const string RTM9431_10 = "SMC6XX-1";
    public const string RTM9431_20 = "OMAP-L138";

    public SoltaDex()
    {
    }

    /// <summary>
    /// Main
    /// </summary>
    [STAThread]
    static void Main()
    {
      String		lang;

      // Get language from LVCT
      lang = LVApp.getLanguageFromFile( "LVCT" );
      Application.EnableVisualStyles();
      // Processes pending window messages before the first form is created.
      Application.DoEvents();

      // Fallback to english if no file found.
      if ( lang == null )
      {
        lang = "en";
      }
      // Set language
      LVLanguage.SetLanguage( lang );

      SoltaDex app = new SoltaDex();
      try
      {
        SoltaDexMainFrm adminMainFrm = new SoltaDexMainFrm();

        // The form can set DialogResult to Cancel during construction to stop start-up; it is then
        // disposed without running the message loop.
        if(adminMainFrm.DialogResult != DialogResult.Cancel)
        {
          app.mMainForm = adminMainFrm;
          Application.Run(adminMainFrm);
        }
        else
        {
          adminMainFrm.Dispose();
          adminMainFrm = null;
        }
      }
      catch(Exception ex)
      {
        // Any start-up or run-time exception ends the application after this message.
        MessageBox.Show(ex.Message);
      }
    }

    /// <summary>    
    /// Method to show main form.
    /// </summary>
    public void Show()
    {
      mMainForm.Show();
    }

    public override LVXmlFileSettings GetXMLAdminSettings()
    {
      return xmlAdminSettings;
    }

    /// <summary>
    /// Converts a byte array to a string IP address : e.g. "10.0.1.12"
    /// </summary>
    /// <param name="ipAddr">IP address as a byte array : 4x 8-bit fields</param>
    /// <returns>IP address as String</returns>
    public static String GetIpFromByteArray(byte[] ipAddr)
    {
      if (ipAddr != null && ipAddr.Length == 4)
        return Convert.ToString(ipAddr[0]) + "." + Convert.ToString(ipAddr[1]) + "." +
          Convert.ToString(ipAddr[2]) + "." +Convert.ToString(ipAddr[3]);
      else
        throw new System.Exception("Unknown IP Adress format. Expected IPv4 format");
    }

    /// <summary>
    /// Validates the IP address format
    /// </summary>
    /// <param name="ip">IP address to validate</param>
    /// <returns>True if the format is valid, false otherwise</returns>
    public static bool ValidateIpFormat(string ip)
    {
      try
      {
        // A null ip throws NullReferenceException here, which the catch turns into false.
        if (ip.Length == 0) return false;
        
        char[] ipArray = new char[ip.Length];
        ipArray = ip.ToCharArray();
        int countDots = 0;

        for (int i = 0; i < ipArray.Length; i++)
        {
          if (ipArray[i] == '.')
            countDots++;          
        }

        // Three dots are required because IPAddress.Parse alone accepts short forms such as "10.1"
        // and IPv6 text; with this check only dotted four-part strings can pass.
        if (countDots != 3) 
          return false;

        System.Net.IPAddress.Parse(ip);
        return true;
      }
      catch
      {
        return false;
      }
    }
  }
}
