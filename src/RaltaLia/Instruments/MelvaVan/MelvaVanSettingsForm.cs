/*
 * Shows the module's spectrum settings in a property grid and keeps the grid in step with changes
 * made elsewhere. Two property bags are built, one for the "SpectrumLog" category and one for
 * "SpectrumLinear". The grid shows whichever bag matches the current Scale. The constructor
 * subscribes one shared handler to the SettingChanged events of seven settings, and Dispose
 * removes those subscriptions. The handler refreshes the grid, and when Scale changes it swaps the
 * displayed bag first. SetStateSetting can mark a single grid entry read-only or writable by
 * matching its name and category.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace RaltaLia.Instruments.MelvaVan
{
    using RaltaLia.Localization;
    using RaltaLia.Windows.Forms;
    using RaltaLia.Windows.GuiComponents;
    using System.Reflection;
    using System.Resources;

    /// <summary>
    /// MelvaVan settings page.
    /// </summary>
    public class MelvaVanSettingsForm : LVSettingsPanel, ITranslatableContainer
    {
        #region PropertyBag
        /// <summary>
        /// Filled once in InitializePropertyGrid with the settings of the "SpectrumLog" category.
        /// </summary>
        private PropertyBag spectrumLogBag;
        /// <summary>
        /// Filled once in InitializePropertyGrid with the settings of the "SpectrumLinear"
        /// category.
        /// </summary>
        private PropertyBag spectrumLinearBag;
        /// <summary>
        /// Always refers to one of the two bags above, never a copy, and is the object shown by the
        /// grid.
        /// </summary>
        private PropertyBag spectrumSelectedBag;
        #endregion

        #region Translation
        /// <summary>
        /// Created in InitializeComponent inside the components container and registered in the
        /// language table by the constructor.
        /// </summary>
        protected LVLanguagePropertyProvider mLanguagePropertyProvider;
        #endregion

        #region Constructor / Destructor
        /// <summary>
        /// Instantiates a new MelvaVanSettingPage.
        /// </summary>
        public MelvaVanSettingsForm()
        {
            // Throws InvalidCastException if the module's settings object is not a
            // MelvaVanSettings.
            MelvaVanSettings settings = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;
            InitializeComponent();
            // The provider exists only after InitializeComponent, and it is registered before
            // SetLanguage runs at the end of the constructor.
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLanguagePropertyProvider);
            // Placed after InitializeComponent, which sets ToolbarVisible to true, so this later
            // assignment is the one that holds.
            propertyGrid.ToolbarVisible = false;
            // Every subscription goes to the same handler, which branches on the Id of the sending
            // setting.
            settings[MelvaVanSettings.Setting.Scale].SettingChanged += new EventHandler(OnSettingChanged);
            settings[MelvaVanSettings.Setting.Frequency].SettingChanged += new EventHandler(OnSettingChanged);
            settings[MelvaVanSettings.Setting.EnabledMem1].SettingChanged += new EventHandler(OnSettingChanged);
            settings[MelvaVanSettings.Setting.EnabledMem2].SettingChanged += new EventHandler(OnSettingChanged);
            settings[MelvaVanSettings.Setting.dBByDivision].SettingChanged += new EventHandler(OnSettingChanged);
            settings[MelvaVanSettings.Setting.MaximumInputLog].SettingChanged += new EventHandler(OnSettingChanged);
            settings[MelvaVanSettings.Setting.Cursors].SettingChanged += new EventHandler(OnSettingChanged);
            // Runs last, after all controls and subscriptions exist.
            SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
        }

        /// <summary>
        /// Gets the translate resource manager.
        /// </summary>
        /// <returns></returns>
        public ResourceManager GetRessMgr()
        {
            // Translations come from the resources of the assembly holding this form.
            return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// MelvaVanSettingsForm disposal.
        /// </summary>
        /// <param name="bDisposing">True when disposal is called and indicating if unmanaged methods should be called.</param>
        protected override void Dispose(bool bDisposing)
        {
            // The settings object is fetched again rather than stored, so it must still be
            // reachable through the app at disposal time.
            MelvaVanSettings settings = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;

            // A new delegate removes the one added in the constructor because removal matches on
            // target and method. Until these removals run, the settings keep this panel referenced
            // and keep calling OnSettingChanged.
            settings[MelvaVanSettings.Setting.Frequency].SettingChanged -= new EventHandler(OnSettingChanged);
            settings[MelvaVanSettings.Setting.Scale].SettingChanged -= new EventHandler(OnSettingChanged);
            settings[MelvaVanSettings.Setting.EnabledMem1].SettingChanged -= new EventHandler(OnSettingChanged);
            settings[MelvaVanSettings.Setting.EnabledMem2].SettingChanged -= new EventHandler(OnSettingChanged);
            settings[MelvaVanSettings.Setting.dBByDivision].SettingChanged -= new EventHandler(OnSettingChanged);
            settings[MelvaVanSettings.Setting.MaximumInputLog].SettingChanged -= new EventHandler(OnSettingChanged);
            settings[MelvaVanSettings.Setting.Cursors].SettingChanged -= new EventHandler(OnSettingChanged);
            if (bDisposing)
            {
                // The container owns mLanguagePropertyProvider, so disposing it also disposes the
                // provider.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(bDisposing);
        }

        /// <summary>
        /// Initializes the property grid.
        /// </summary>
        /// <returns>The property bag containing settings.</returns>
        protected override PropertyBag InitializePropertyGrid()
        {
            // When no app instance exists, both bags stay null and the method returns null.
            if (MelvaVan.GetApp() != null)
            {
                spectrumLogBag = new PropertyBag();
                ActivateSection(MelvaVan.GetApp().Module.Settings, spectrumLogBag, new LVSettingCategory("SpectrumLog"));

                spectrumLinearBag = new PropertyBag();
                ActivateSection(MelvaVan.GetApp().Module.Settings, spectrumLinearBag, new LVSettingCategory("SpectrumLinear"));
            }
            // default
            spectrumSelectedBag = spectrumLogBag;
            InitializeReadOnly(spectrumSelectedBag);
            return spectrumSelectedBag;
        }

        /// <summary>
        /// Apply the read only changes when needed.
        /// </summary>
        /// <param name="bag">The bag to acquire setting from.</param>
        protected void InitializeReadOnly(PropertyBag bag)
        {
            // Called after every bag switch, so a read-only pass for the new bag belongs in this
            // method.
            MelvaVanSettings settings = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;
        }
        #endregion

        #region Member functions
        /// <summary>
        /// Returns true only when EnabledMem1 holds EnabledDisabledEnum.Disabled. The cast throws
        /// if the stored value is of another type.
        /// </summary>
        protected bool IsDisabledMem1()
        {
            MelvaVanSettings settings = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;
            return (EnabledDisabledEnum)settings[MelvaVanSettings.Setting.EnabledMem1].Value == EnabledDisabledEnum.Disabled;
        }


        /// <summary>
        /// Same test as IsDisabledMem2's counterpart above, applied to EnabledMem2.
        /// </summary>
        protected bool IsDisabledMem2()
        {
            MelvaVanSettings settings = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;
            return (EnabledDisabledEnum)settings[MelvaVanSettings.Setting.EnabledMem2].Value == EnabledDisabledEnum.Disabled;
        }

        /// <summary>
        /// Apply read only feature.
        /// </summary>
        /// <param name="bag">The bag to switch into read only mode.</param>
        /// <param name="disable">True when disable (read only), false when enable (read write)</param>
        /// <param name="setting">The setting to apply the read only mode.</param>
        protected void SetStateSetting(PropertyBag bag, bool disable, LVSetting setting)
        {
            // Scans every property rather than stopping at the first match, so duplicate name and
            // category pairs all change. Matching needs both name and category, because the same
            // name can appear under another category.
            for (int i = 0; i < bag.Properties.Count; i++)
            {
                if ((bag.Properties[i].Name == setting.Name) && (bag.Properties[i].Category == setting.Category))
                {
                    if (disable)
                    {
                        // The whole Attributes array is replaced with a single attribute, so any
                        // other attributes that property carried are dropped. For example, disable
                        // true on a property with a Description attribute leaves it holding only
                        // ReadOnlyAttribute.Yes.
                        bag.Properties[i].Attributes = new Attribute[] { ReadOnlyAttribute.Yes };
                    }
                    else
                    {
                        bag.Properties[i].Attributes = new Attribute[] { ReadOnlyAttribute.No };
                    }
                }
            }
        }

        /// <summary>
        /// The sender must be an LVSetting, or the cast throws. Its Id is compared with the Setting
        /// enum values converted to int.
        /// </summary>
        protected void OnSettingChanged(object sender, EventArgs e)
        {
            MelvaVanSettings settings = (MelvaVanSettings)MelvaVan.GetApp().Module.Settings;
            switch (((LVSetting)sender).Id)
            {
                // These two Ids fall through to a break and cause no refresh.
                case (int)MelvaVanSettings.Setting.FrequencySpan:
                case (int)MelvaVanSettings.Setting.MaximumInputLin:
                    break;
                case (int)MelvaVanSettings.Setting.Frequency:
                case (int)MelvaVanSettings.Setting.dBByDivision:
                case (int)MelvaVanSettings.Setting.MaximumInputLog:
                    {
                        // Update grid
                        RefreshGrid();
                        break;
                    }
                case (int)MelvaVanSettings.Setting.Scale:
                    {
                        // Only a value equal to Scale.Linear selects the linear bag. Every other
                        // value falls back to the log bag.
                        if ((int)((LVSetting)sender).Value == (int)MelvaVanSettings.Scale.Linear)
                        {
                            spectrumSelectedBag = spectrumLinearBag;
                        }
                        else
                        {
                            spectrumSelectedBag = spectrumLogBag;
                        }
                        // The new bag must be assigned to the grid before the read-only pass and
                        // the refresh, so that both act on the bag now displayed.
                        propertyGrid.SelectedObject = spectrumSelectedBag;
                        // Update read only state
                        InitializeReadOnly(spectrumSelectedBag);
                        // Update grid
                        RefreshGrid();
                        break;
                    }
                case (int)MelvaVanSettings.Setting.EnabledMem1:
                case (int)MelvaVanSettings.Setting.EnabledMem2:
                    {
                        // Update grid
                        RefreshGrid();
                        break;
                    }
                default:
                    break;
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mLanguagePropertyProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.SuspendLayout();
            // 
            // propertyGrid
            // 
            this.propertyGrid.CommandsVisibleIfAvailable = false;
            this.propertyGrid.HelpVisible = true;
            this.propertyGrid.Name = "propertyGrid";
            this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.propertyGrid.Size = new System.Drawing.Size(192, 260);
            this.propertyGrid.ToolbarVisible = true;
            // 
            // mHelpProvider
            // 
            this.mHelpProvider.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + @"\Festo Didactic\Helps\LVCTSpectrumAn0.chm";
            // 
            // MelvaVanSettingsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(192, 266);
            this.DockPadding.Bottom = 3;
            this.DockPadding.Top = 3;
            this.HelpFileName = "LVCTSpectrumAn0.chm";
            this.mHelpProvider.SetHelpKeyword(this, "Html/Settings.htm");
            this.HelpKeyword = "Html/Settings.htm";
            this.HelpNamespace = RaltaLia.Windows.Forms.LVForm.GetProgramFilesX86Dir() + @"\Festo Didactic\Helps\LVCTSpectrumAn0.chm";
            this.HelpNavigator = System.Windows.Forms.HelpNavigator.Topic;
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "MelvaVanSettingsForm";
            this.mHelpProvider.SetShowHelp(this, true);
            this.Text = "Spectrum Analyzer Settings";
            this.mLanguagePropertyProvider.SetTranslationID(this, "LKEY_52");
            this.ResumeLayout(false);

        }
        #endregion

        #region Member variables
        /// <summary>
        /// Holds the designer-created components, which are disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
    }
}
