/*
 * Shows the scope's color settings in a translatable property-grid panel. The constructor builds
 * the designer components, registers the language provider for this panel and applies the current
 * UI culture. InitializePropertyGrid then fills a PropertyBag with the "Color" category of the
 * running scope module's ColorSettings. It returns null when there is no scope app or no module.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RaltaLia;

using System.Reflection;
using System.Resources;
using System.Threading;
using RaltaLia.Localization;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.Instruments.LVScope
{
    public class LVScopeColorSettingsForm : LVSettingsPanel, ITranslatableContainer
    {
        #region Variables

        // Language provider
        protected RaltaLia.Windows.Forms.LVLanguagePropertyProvider mLanguagePropertyProvider;

        private System.ComponentModel.IContainer components;

        #endregion

        #region Construction/initialisation


        public LVScopeColorSettingsForm()
            : base()
        {

            InitializeComponent();
            // Must follow InitializeComponent, which creates mLanguagePropertyProvider; the panel
            // itself is the key of the registration.
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, mLanguagePropertyProvider);
            SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
        }

        #endregion

        #region Dispose, Destructors

        // Protected implementation of Dispose pattern.
        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing == true)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(bDisposing);
        }

        #endregion

        #region Public methods
        public System.Resources.ResourceManager GetRessMgr()
        {
            // Translation resources are looked up for the assembly that contains this panel.
            return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
        }

        #endregion

        #region Protected methods

        protected void OnSettingChanged(object sender, EventArgs e)
        {
        }

        protected override PropertyBag InitializePropertyGrid()
        {
            // Each check calls LVScope.GetApp again; without an app or a module no bag is built.
            if (LVScope.GetApp() != null)
            {
                if (LVScope.GetApp().Module != null)
                {
                    PropertyBag pb = new PropertyBag();

                    ActivateSection(LVScope.GetApp().Module.ColorSettings, pb, new LVSettingCategory("Color"));

                    return pb;
                }

            }
            return null;
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mLanguagePropertyProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.SuspendLayout();
            // 
            // propertyGrid
            // 
            this.propertyGrid.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.propertyGrid.Size = new System.Drawing.Size(192, 260);
            // 
            // LVScopeColorSettingsForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(192, 266);
            this.Name = "LVScopeColorSettingsForm";
            this.mHelpProvider.SetShowHelp(this, true);
            this.TabText = "Color Settings";
            this.Text = "Color Settings";
            this.mLanguagePropertyProvider.SetTranslationID(this, "LKEY_211");
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Sorts the color settings according to the specified sort order.
        /// </summary>
        /// <param name="sort">The sort order.</param>
        public void SortColorSettings(PropertySort sort)
        {
            // Setting the sort order alone does not refill the grid, so InitializePropertyGrid
            // runs right after it.
            this.propertyGrid.PropertySort = sort;
            this.InitializePropertyGrid();
        }
    }
}
