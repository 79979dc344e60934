#region | Imports |

using System;
using System.ComponentModel;
using System.Drawing;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using System.Resources;
using System.Threading;
using System.Reflection;

#endregion

namespace RaltaLia.CyriNia.DorroBex
{
	/// <summary>
	/// Settings panel of the CDMA module.
	/// </summary>
	public class CdmaSettingsPanel : LVSettingsPanel, ITranslatableContainer
	{
		#region Attributes
		protected LVLanguagePropertyProvider languageProvider;
		private System.ComponentModel.IContainer components;
		#endregion

		#region Constructors and destructors
		/// <summary>
		/// Subscribes only when an application and a current module exist, so a panel built without
		/// them never refreshes on setting changes.
		/// </summary>
		public CdmaSettingsPanel()
		{
			//
			// Required for designer support.
			//
			InitializeComponent();
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);

			// Add event handlers
			if(MelvoTo.GetApp()!=null)
				if(MelvoTo.GetApp().CurrentModule!=null)
				{
					((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[3].SettingChanged +=new EventHandler(this.OnSettingChanged);
					((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[4].SettingChanged +=new EventHandler(this.OnSettingChanged);
					((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[9].SettingChanged +=new EventHandler(this.OnSettingChanged);
					((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[5].SettingChanged +=new EventHandler(this.OnSettingChanged);
					((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[10].SettingChanged +=new EventHandler(this.OnSettingChanged);
					((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[6].SettingChanged +=new EventHandler(this.OnSettingChanged);
					((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[16].SettingChanged +=new EventHandler(this.OnSettingChanged);
					((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[15].SettingChanged +=new EventHandler(this.OnSettingChanged);
					((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[17].SettingChanged +=new EventHandler(this.OnSettingChanged);
					((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[2].SettingChanged +=new EventHandler(this.OnSettingChanged);
					((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[19].SettingChanged +=new EventHandler(this.OnSettingChanged);
					((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[21].SettingChanged +=new EventHandler(this.OnSettingChanged);
					((CyriNiaModule)MelvoTo.GetApp().CurrentModule).Settings[20].SettingChanged +=new EventHandler(this.OnSettingChanged);
				}

			//Force Translation
			this.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}
		#endregion

		#region Methods
		#region Public methods
		/// <summary>
		/// Translation resources are always read from the assembly that contains this panel.
		/// </summary>
		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}
		#endregion
		#region Protected methods
		/// <summary>
		/// Initializes the property grid.
		/// </summary>
		/// <remarks>
		/// This method is invoked when the CurrentProject property is set.
		/// </remarks>
		protected override PropertyBag InitializePropertyGrid()
		{
			// Returns null when there is no application or no current module.
			if(MelvoTo.GetApp()!=null)
				if(MelvoTo.GetApp().CurrentModule!=null){

					PropertyBag p = new PropertyBag();
					
					// Only settings in the "CDMA" category are added to the bag.
					base.ActivateSection(MelvoTo.GetApp().CurrentModule.Settings, p, new LVSettingCategory("CDMA"));
					
					// Must run after the bag is filled, because SetReadOnly searches the bag's
					// properties.
					InitializeReadOnly(p);
					
					return p;		
				}
			return null;
		}
		
		
		/// <summary>
		/// Change the read only attribute of a setting.
		/// </summary>
		/// <param name="bag">The property bag.</param>
		/// <param name="setting">The setting to modify.</param>
		/// <param name="readOnly">The new read only attribute.</param>
		protected void SetReadOnly(PropertyBag bag, LVSetting setting, ReadOnlyAttribute readOnly)
		{
			// cherche la propriete correspondant au setting et modifie l'attribut
			for(int i=0;i<bag.Properties.Count;i++)
			{
				// A property matches only when both name and category match. The whole attribute
				// array is replaced, so other attributes on it are dropped. If nothing matches,
				// the bag is unchanged.
				if(bag.Properties[i].Name == setting.Name && bag.Properties[i].Category == setting.Category)
				{
					// Modifie les attributs pour changer readonly
					bag.Properties[i].Attributes = new Attribute[] {readOnly};
				}
			}
		}
		
		/// <summary>
		/// Makes some settings read only.
		/// </summary>
		/// <param name="bag">The property bag.</param>
		protected void InitializeReadOnly(PropertyBag bag)
		{
			// Casts with no null check, so this is only valid once InitializePropertyGrid has
			// confirmed the application and module exist.
			CyriNiaModule m =(CyriNiaModule) MelvoTo.GetApp().CurrentModule;
			
			LVSetting s;
			s = m.Settings[16];
			SetReadOnly(bag,s,ReadOnlyAttribute.Yes);
			s = m.Settings[12];
			SetReadOnly(bag,s,ReadOnlyAttribute.Yes);
			s = m.Settings[11];
			SetReadOnly(bag,s,ReadOnlyAttribute.Yes);		
		}
		
		/// <summary>
		/// Dispose of resources.
		/// </summary>
		/// <param name="disposing">
		/// true if invoked from Dispose, false if invoked from the finalizer.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Events
		/// <summary>
		/// The sender must be an LVSetting; any other sender throws on the cast.
		/// </summary>
		protected void OnSettingChanged(Object sender, EventArgs args)
		{
			int id = ((LVSetting)sender).Id;

			//Filter unused parameters
			if (id == 2 ||
			    (id >= 19 && id <= 21)
			   ){ 
				//Refresh the grid completely
				RefreshGrid();
			}
			// Settings 2 and 19 to 21 rebuild the grid completely. Every change, including those,
			// repaints the grid.
			propertyGrid.Refresh();
		}
		#endregion
		#region Private methods
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider(this.components);
			this.SuspendLayout();
			this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
			this.mHelpProvider.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(200, 200);
			this.HelpFileName = "LVCT0.chm";
			this.mHelpProvider.SetHelpKeyword(this, "Html\\Settings Tables.htm");
			this.HelpKeyword = "Html\\Settings Tables.htm";
			this.HelpNamespace = LVForm.GetProgramFilesX86Dir() + "\\Zallevia Didactic\\Helps\\LVCT0.chm";
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
			this.Name = "CdmaSettingsPanel";
			this.mHelpProvider.SetShowHelp(this, true);
			this.ResumeLayout(false);
		}
		#endregion
		#endregion
	}
}
