/*
 * Shows the module settings that ActivateSection selects for the "BPSK" category in a property
 * grid, and redraws that grid whenever one of six watched settings changes. The constructor builds
 * the designer components, registers the language provider for this panel, subscribes to the
 * change events and then applies the current UI culture. InitializePropertyGrid fills a fresh
 * property bag from the current module's settings when an application and module exist, and
 * returns null otherwise.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Reflection;



using RaltaLia.Localization;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Windows.Forms;
using RaltaLia;
using RaltaLia.CyriNia;


namespace RaltaLia.CyriNia.TelreRa
{
	/// <summary>
	/// Summary description for BpskSettingsPanel.
	/// </summary> 
	public class BpskSettingsPanel : LVSettingsPanel, ITranslatableContainer
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		/// 
		protected LVLanguagePropertyProvider languageProvider;
		private System.ComponentModel.IContainer components;


		#region Constructors & Destructor

		public BpskSettingsPanel() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			// InitializeComponent must run first because it creates languageProvider;
			// Hashtable.Add throws if this panel is already registered as a key.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this,languageProvider);
			// Without a running application or current module, no handlers are attached and the
			// grid is never refreshed on setting changes.
			if(MelvoTo.GetApp()!=null && MelvoTo.GetApp().CurrentModule!=null)
            {
				MelvoTo.GetApp().CurrentModule.Settings[0].SettingChanged +=new EventHandler(OnSettingChanged);
				MelvoTo.GetApp().CurrentModule.Settings[3].SettingChanged +=new EventHandler(OnSettingChanged);
				MelvoTo.GetApp().CurrentModule.Settings[2].SettingChanged +=new EventHandler(OnSettingChanged);
				MelvoTo.GetApp().CurrentModule.Settings[1].SettingChanged +=new EventHandler(OnSettingChanged);
				MelvoTo.GetApp().CurrentModule.Settings[6].SettingChanged +=new EventHandler(OnSettingChanged);
				MelvoTo.GetApp().CurrentModule.Settings[4].SettingChanged +=new EventHandler(OnSettingChanged);
            }
			SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);

		}

        #endregion

        /// <summary>
        /// Resolves translations from the assembly that contains this panel.
        /// </summary>
        public ResourceManager GetRessMgr()
        {
            return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
        }
        #region Other Methods
        protected override RaltaLia.PropertyBag InitializePropertyGrid()
		{
			// When no application or module is available, null is returned instead of a bag.
			if(MelvoTo.GetApp()!=null && MelvoTo.GetApp().CurrentModule!=null)
			{
				PropertyBag mBag = new PropertyBag();
				ActivateSection(((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings, mBag, new LVSettingCategory("BPSK"));
				return mBag;
			}
			else
				return null;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// All six watched settings share this handler; it ignores the sender and redraws the whole
		/// grid so the shown values match the new ones.
		/// </summary>
		protected void OnSettingChanged(object sender, EventArgs args)
		{
			propertyGrid.Refresh();
		}
		#endregion

		#region Windows.Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.SuspendLayout();
			// 
			// propertyGrid
			// 
			this.propertyGrid.HelpVisible = true;
			this.propertyGrid.Name = "propertyGrid";
			this.propertyGrid.ToolbarVisible = true;
			// 
			// mHelpProvider
			// 
			this.mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir()+ @"\Festo Didactic\Helps\LVCT0.chm";
			// 
			// BpskSettingsPanel
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(200, 200);
			this.DockPadding.Bottom = 3;
			this.DockPadding.Top = 3;
			this.HelpFileName = "LVCT0.chm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/LVCT.htm");
			this.HelpKeyword = "Html/Settings Tables.htm";
			this.HelpNamespace = LVForm.GetProgramFilesX86Dir() + @"\Festo Didactic\Helps\LVCT0.chm";
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "BpskSettingsPanel";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
