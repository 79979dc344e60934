/*
 * Shows the current CyriNia module's "PPM" settings category in a property grid and refreshes the
 * grid when one of six watched settings changes. The constructor builds the designer components,
 * registers the language provider, subscribes OnSettingChanged to settings at indices 0, 1, 2, 3,
 * 4 and 7, and then applies the UI culture. InitializePropertyGrid fills a new PropertyBag through
 * ActivateSection.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.Windows.Forms;
using RaltaLia.Drawing;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Localization;
using RaltaLia.CyriNia;

namespace RaltaLia.CyriNia.EvriFen
{
	public class PpmSettingsPanel : LVSettingsPanel, ITranslatableContainer
	{
		protected RaltaLia.Windows.Forms.LVLanguagePropertyProvider languageProvider;
		/// <summary>
		/// Owns languageProvider, so disposing it in Dispose also releases the provider.
		/// </summary>
		private System.ComponentModel.IContainer components;
		//---------------------------
		public PpmSettingsPanel()
		{
			InitializeComponent();
			// This must follow InitializeComponent, because that method creates languageProvider;
			// before it, the field is still null.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
			
			// With no app or no current module, no setting is watched and the grid never refreshes
			// on changes. The casts assume the current module is a CyriNiaModule.
			if ((MelvoTo.GetApp() != null) && MelvoTo.GetApp().CurrentModule != null)
			{
				((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[0].SettingChanged += new EventHandler(OnSettingChanged);
				((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[1].SettingChanged += new EventHandler(OnSettingChanged);
				((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[3].SettingChanged += new EventHandler(OnSettingChanged);
				((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[2].SettingChanged += new EventHandler(OnSettingChanged);
				((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[4].SettingChanged += new EventHandler(OnSettingChanged);
                ((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[7].SettingChanged += new EventHandler(OnSettingChanged);

			}
			// Applies the thread's UI culture name, for example "fr-FR", to the panel's texts.
			base.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}
		//---------------------------
		#region ITranslatableContainer Membres
				public System.Resources.ResourceManager GetRessMgr()
				{
					// access the assembly specific resources
					return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
				}
		#endregion

		#region LVSettingsPanel
		protected override PropertyBag InitializePropertyGrid()
		{
			if ((MelvoTo.GetApp() != null) && MelvoTo.GetApp().CurrentModule !=null)
			{
				// Create a property bag to store the list of categories
				PropertyBag propertyBag = new PropertyBag();
				// Activate the category that contain the list
				this.ActivateSection(((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings, propertyBag, new LVSettingCategory("PPM"));

				// Return the category that contain the list
				return propertyBag;
			}
			// No bag is built when no app or module exists.
			return null;
		}
		#endregion
		//-------------------
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		//----------------------
		protected void OnSettingChanged(object sender, EventArgs args)
		{
			// Rebuilds the grid so a value changed elsewhere shows here.
			base.RefreshGrid();
		}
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
			this.mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() + @"\Festo Didactic\Helps\LVCT0.chm";
			// 
			// PpmSettingsPanel
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(200, 200);
			this.DockPadding.Bottom = 3;
			this.DockPadding.Top = 3;
			this.HelpFileName = "LVCT0.chm";
			this.mHelpProvider.SetHelpKeyword(this, "Html/Settings Tables.htm");
			this.HelpKeyword = "Html/Settings Tables.htm";
			this.HelpNamespace = LVForm.GetProgramFilesX86Dir() + @"\Festo Didactic\Helps\LVCT0.chm";
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "PpmSettingsPanel";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ResumeLayout(false);

		}
	}
}
