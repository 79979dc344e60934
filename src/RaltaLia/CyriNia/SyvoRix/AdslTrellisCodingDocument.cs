/*
 * Shows a zoomable, pannable diagram loaded from an embedded XML resource, whose interactive
 * regions open data tables when they are left double-clicked. The constructor builds the display
 * panel and registers seven interactive IDs. It then creates five table helpers in
 * PrepareTableHelpers and applies the current Trellis setting through TrellisCodingOn, which needs
 * that helper list to exist. OnLoad attaches each table window to the module form and subscribes
 * to the form's ModeLive and UpdateData events, and OnSettingChanged follows later changes to the
 * Trellis setting. The Trellis and LiveMode settings together decide whether tables may be shown
 * and whether user edits mark the module's data as dirty.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.CyriNia.SyvoRix {

    /// <summary>
    /// Displays the Trellis Coding tone pair data points
    /// </summary>
    public partial class AdslTrellisCodingDocument : DrawingCmDocument, ITranslatableContainer {
        /// <summary>
        /// Container that owns the language provider created in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;

        // Interactive object identifiers
        private const string IID_TX_TABLE_5 = "DATAPOINT_9";
        private const string IID_TX_TABLE_How_to_read = "DATAPOINT_18";
        /// <summary>
        /// The last five IDs each map to one table helper and show it only in Live mode with
        /// Trellis On. The two IDs above them open module-form tables whatever those settings are.
        /// </summary>
        private const string IID_BIT_EXTRC = "DATAPOINT_10";
        private const string IID_CONV_STATE = "DATAPOINT_14";
        private const string IID_CONV_ENCO = "DATAPOINT_15";
        private const string IID_MAP_SET = "DATAPOINT_16";
        private const string IID_BIT_CONCAT = "DATAPOINT_17";

        // List of data tables associated with data points
        private ArrayList dataPoints;

        // data points table indexes
        private int BIT_EXTRC;
        /// <summary>
        /// Each index is the position that ArrayList.Add returns in PrepareTableHelpers. With the
        /// current order, BIT_EXTRC is 0, CONV_STATE 1, CONV_ENCO 2, MAP_SET 3 and BIT_CONCAT 4.
        /// Reordering the Add calls changes these values, and the typed casts elsewhere must still
        /// match the helper at each index.
        /// </summary>
        private int CONV_STATE;
        private int CONV_ENCO;
        private int MAP_SET;
        private int BIT_CONCAT;

        /// <summary>
        /// Class constructor
        /// </summary>
        public AdslTrellisCodingDocument() {
            // InitializeComponent must run first because it creates languageProvider, which the
            // next line registers with LVLanguage.
            InitializeComponent();
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

            // The display panel
            mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);

            // The diagram resource name and the string resource file are assigned before
            // InitializeControl is called, and the panel is added to Controls only afterwards.
            mXmlRessource = "RaltaLia.CyriNia.SyvoRix.Resources.XmlDiagrams.AdslTrellisCoding.xml";
            mRessourcesFile = "AdslTrellisCoding_res";
            // Caps the stored view history used by the previous-view command at 200 entries.
            mSchemasDisplayPanel.MaxPreviousViews = 200;

            InitializeControl();

            // Zoom is limited to the range 0.1 to 5.
            mSchemasDisplayPanel.SetZoomBounds(0.1f, 5);
            Controls.Add(mSchemasDisplayPanel);

            // Set Cursors in display panel
            mSchemasDisplayPanel.CursorPan = new Cursor(GetType(), "Resources.CursorOpenedHand.cur");
            mSchemasDisplayPanel.CursorGrab = new Cursor(GetType(), "Resources.CursorClosedHand.cur");
            mSchemasDisplayPanel.CursorZoom = new Cursor(GetType(), "Resources.CursorZoom.cur");
            mSchemasDisplayPanel.CursorZoomWindow = new Cursor(GetType(), "Resources.CursorZoomWindow.cur");
            mSchemasDisplayPanel.CursorPutProbe = new Cursor(GetType(), "Resources.CursorPickHand.cur");

            // The starting background is the Trellis-on colour; TrellisCodingOn below sets the
            // final colour from the setting.
            mSchemasDisplayPanel.BackColor = Color.FromArgb(220, 255, 220);

            // Settings
            MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Setting.Trellis].SettingChanged += OnSettingChanged;

            // Add interactive objects
            mSchemasDisplayPanel.InteractiveObjects.Add(IID_TX_TABLE_5);
            // These IDs are matched by string against LVInteractionEventArgs.ID in
            // InteractiveMouseClick, so each constant must match the name used in the diagram.
            mSchemasDisplayPanel.InteractiveObjects.Add(IID_TX_TABLE_How_to_read);
            mSchemasDisplayPanel.InteractiveObjects.Add(IID_BIT_EXTRC);
            mSchemasDisplayPanel.InteractiveObjects.Add(IID_CONV_STATE);
            mSchemasDisplayPanel.InteractiveObjects.Add(IID_CONV_ENCO);
            mSchemasDisplayPanel.InteractiveObjects.Add(IID_MAP_SET);
            mSchemasDisplayPanel.InteractiveObjects.Add(IID_BIT_CONCAT);

            // Prepare the Data points tables
            PrepareTableHelpers();

            // PrepareTableHelpers must run before this, because TrellisCodingOn loops over
            // dataPoints. Any value other than Off, not only On, turns the display on.
            if ((OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Setting.Trellis].Value == OnOffEnum.Off) {
                TrellisCodingOn(false);
            } else {
                TrellisCodingOn(true);
            }

            // The click handler is attached only after the helpers exist, so a click never finds
            // dataPoints null.
            mSchemasDisplayPanel.InteractiveMouseClick += InteractiveMouseClick;

            // Applies the current UI culture's language to the document and its translated items.
            SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
        }

        /// <summary>
        ///  Inits the component
        /// </summary>
        void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.languageProvider = new LVLanguagePropertyProvider(this.components);

            this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_283");
            this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_284");
            this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_285");
            this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_286");
            this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_287");

            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(1292, 1015);
            this.DockPadding.All = 2;
            this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "AdslTrellisCodingDocument";
            this.mHelpProvider.SetShowHelp(this, true);
            this.Load += new EventHandler(OnLoad);
        }

        /// <summary>
        /// Returns the translation resource manager for the assembly that contains this class,
        /// looked up through LVLanguage.
        /// </summary>
        public ResourceManager GetRessMgr() {
            return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Called when a setting is changed by the user
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void OnSettingChanged(object sender, EventArgs args) {
            // Events from any setting other than Trellis are ignored.
            if (((LVSetting)sender).Id == (int)AdslSettings.Setting.Trellis) {
                int mode = (int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Setting.LiveMode].Value;
                // Mirrors the constructor: Off switches the display off, and every other value
                // switches it on.
                if ((OnOffEnum)((LVSetting)sender).Value == OnOffEnum.Off) {
                    TrellisCodingOn(false);
                } else {
                    TrellisCodingOn(true);
                }
            }
        }

        /// <summary>
        /// Switches the display to Trellis coding on or Trellis coding off
        /// </summary>
        /// <param name="on"></param>
        protected void TrellisCodingOn(bool on) {
            // LiveMode is read because tables are reshown only in Live mode, while hiding happens
            // in every mode.
            int mode = (int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Setting.LiveMode].Value;
            if (!on) {
                // A greyer background marks coding as off. Every table is then hidden and
                // EnableDp(false) is applied before the repaint.
                mSchemasDisplayPanel.BackColor = Color.FromArgb(220, 230, 220);

                for (int i = 0; i < dataPoints.Count; i++) {
                    ((DataTableHelper)dataPoints[i]).Hide();
                }
                EnableDp(false);
                Refresh();
            } else {
                mSchemasDisplayPanel.BackColor = Color.FromArgb(220, 255, 220);
                // Outside Live mode the tables are left as they are, but EnableDp(true) and the
                // repaint still run.
                if (mode == (int)AdslImpairmentsModeEnum.Live) {
                    for (int i = 0; i < dataPoints.Count; i++) {
                        ((DataTableHelper)dataPoints[i]).ReShow();
                    }
                }
                EnableDp(true);
                Refresh();
            }
        }

        /// <summary>
        /// Prepares tables for every data point associated with master tones
        /// </summary>
        protected void PrepareTableHelpers() {
            // All five helpers share this one instance obtained from the acquisition factory.
            IIo io = (IIo)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(IRtmController));

            dataPoints = new ArrayList();

            // Every helper receives the same two master-tone parameters, a translation key and its
            // own four bin parameters. The tone-pair helpers also take a translated title plus
            // extra flag and number arguments that differ from helper to helper.
            BIT_EXTRC = dataPoints.Add(
                new TonePairsTableHelper(io,
                new AdslParameter[] { AdslParameter.ParExtrcTxMaster1ToneData, AdslParameter.ParExtrcTxMaster2ToneData }, "LKEY2_237",
                new AdslParameter[] { AdslParameter.ParExtrcTxBinsData1, AdslParameter.ParExtrcTxBinsData2, AdslParameter.ParExtrcTxBinsData3, AdslParameter.ParExtrcTxBinsData4 }
                , LVLanguage.GetText("LKEY2_257", Assembly.GetExecutingAssembly()), true, true, -1, -3, true));

            CONV_STATE = dataPoints.Add(
                new TonePairsTableHelper(io,
                new AdslParameter[] { AdslParameter.ParExtrcTxMaster1ToneData, AdslParameter.ParExtrcTxMaster2ToneData }, "LKEY2_238",
                new AdslParameter[] { AdslParameter.ParConvStateTxBinsData1, AdslParameter.ParConvStateTxBinsData2, AdslParameter.ParConvStateTxBinsData3, AdslParameter.ParConvStateTxBinsData4 }
                , LVLanguage.GetText("LKEY2_258", Assembly.GetExecutingAssembly()), false, false, 1, 1, false));

            CONV_ENCO = dataPoints.Add(
                new TonePairsTableHelper(io,
                new AdslParameter[] { AdslParameter.ParExtrcTxMaster1ToneData, AdslParameter.ParExtrcTxMaster2ToneData }, "LKEY2_239",
                new AdslParameter[] { AdslParameter.ParConvEncoTxBinsData1, AdslParameter.ParConvEncoTxBinsData2, AdslParameter.ParConvEncoTxBinsData3, AdslParameter.ParConvEncoTxBinsData4 }
                , LVLanguage.GetText("LKEY2_259", Assembly.GetExecutingAssembly()), true, false, 4, 4, false));

            MAP_SET = dataPoints.Add(
                new TonePairsTableHelper(io,
                new AdslParameter[] { AdslParameter.ParExtrcTxMaster1ToneData, AdslParameter.ParExtrcTxMaster2ToneData }, "LKEY2_240",
                new AdslParameter[] { AdslParameter.ParMapSetTxBinsData1, AdslParameter.ParMapSetTxBinsData2, AdslParameter.ParMapSetTxBinsData3, AdslParameter.ParMapSetTxBinsData4 }
                , LVLanguage.GetText("LKEY2_260", Assembly.GetExecutingAssembly()), true, false, 4, 4, false));

            // The last helper is a ConstellationTableHelper built from only the parameters and
            // key, so the entry at BIT_CONCAT must be cast to that type and not to
            // TonePairsTableHelper.
            BIT_CONCAT = dataPoints.Add(
                new ConstellationTableHelper(io,
                new AdslParameter[] { AdslParameter.ParExtrcTxMaster1ToneData, AdslParameter.ParExtrcTxMaster2ToneData }, "LKEY2_268",
                new AdslParameter[] { AdslParameter.ParBitConcatTxBinsData1, AdslParameter.ParBitConcatTxBinsData2, AdslParameter.ParBitConcatTxBinsData3, AdslParameter.ParBitConcatTxBinsData4 }));

            // An edit in any table raises UserModifyData, which marks the data dirty only in Live
            // mode.
            for (int i = 0; i < dataPoints.Count; i++) {
                ((DataTableHelper)dataPoints[i]).UserModifyData += UserModifyData;
            }

            // Variable names are fetched once here, in whatever language is current at that
            // moment.
            AssignVariableName();
        }

        /// <summary>
        /// Translates the document and its data point tables
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void OnTranslate(object sender, EventArgs e) {
            // The base translation runs first. Each table then retranslates itself and redraws
            // only if it is visible.
            base.OnTranslate(sender, e);
            for (int i = 0; i < dataPoints.Count; i++) {
                ((DataTableHelper)dataPoints[i]).Translate();
                ((DataTableHelper)dataPoints[i]).RefreshIfVisible();
            }
        }

        /// <summary>
        /// Closes all the Data Point tables
        /// </summary>
        public void CloseDataPointTables() {
            ((TonePairsTableHelper)dataPoints[BIT_EXTRC]).Close();
            ((TonePairsTableHelper)dataPoints[CONV_STATE]).Close();
            ((TonePairsTableHelper)dataPoints[CONV_ENCO]).Close();
            ((TonePairsTableHelper)dataPoints[MAP_SET]).Close();
            ((ConstellationTableHelper)dataPoints[BIT_CONCAT]).Close();
        }

        /// <summary>
        /// Assigns all the variable names in the data document
        /// </summary>
        protected void AssignVariableName() {
            ((TonePairsTableHelper)dataPoints[BIT_EXTRC]).VariableName = LVLanguage.GetText("LKEY2_247", Assembly.GetExecutingAssembly());
            ((TonePairsTableHelper)dataPoints[CONV_STATE]).VariableName = LVLanguage.GetText("LKEY2_248", Assembly.GetExecutingAssembly());
            ((TonePairsTableHelper)dataPoints[CONV_ENCO]).VariableName = LVLanguage.GetText("LKEY2_249", Assembly.GetExecutingAssembly());
            ((TonePairsTableHelper)dataPoints[MAP_SET]).VariableName = LVLanguage.GetText("LKEY2_250", Assembly.GetExecutingAssembly());
            ((ConstellationTableHelper)dataPoints[BIT_CONCAT]).VariableName = LVLanguage.GetText("LKEY2_192", Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Called when the user makes a selection in the data document
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void InteractiveMouseClick(object sender, EventArgs e) {
            // Both settings are read on every click, so the checks below always use their current
            // values.
            int mode = (int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Setting.LiveMode].Value;
            bool on = ((OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Setting.Trellis].Value == OnOffEnum.On);
            switch (((LVInteractionEventArgs)e).ID) {
                // On a left double-click, these two IDs open tables on the module form whatever
                // the mode or Trellis setting.
                case IID_TX_TABLE_5:
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick) {
                        ((AdslModuleForm)MelvoTo.GetApp().CurrentModule.ModuleForm).OpenTxDp5Table();
                    }
                    break;
                case IID_TX_TABLE_How_to_read:
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick) {
                        ((AdslModuleForm)MelvoTo.GetApp().CurrentModule.ModuleForm).OpenTxDp6Table();
                    }
                    break;
                // Table IDs need a left double-click, Live mode and Trellis On together. For
                // example, with Trellis Off a double-click here does nothing even in Live mode.
                case IID_BIT_EXTRC:
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick && (mode == (int)AdslImpairmentsModeEnum.Live && on)) {
                        ((TonePairsTableHelper)dataPoints[BIT_EXTRC]).Show();
                    }
                    break;
                case IID_CONV_STATE:
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick && (mode == (int)AdslImpairmentsModeEnum.Live && on)) {
                        ((TonePairsTableHelper)dataPoints[CONV_STATE]).Show();
                    }
                    break;
                case IID_CONV_ENCO:
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick && (mode == (int)AdslImpairmentsModeEnum.Live && on)) {
                        ((TonePairsTableHelper)dataPoints[CONV_ENCO]).Show();
                    }
                    break;
                case IID_MAP_SET:
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick && (mode == (int)AdslImpairmentsModeEnum.Live && on)) {
                        ((TonePairsTableHelper)dataPoints[MAP_SET]).Show();
                    }
                    break;
                case IID_BIT_CONCAT:
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick && (mode == (int)AdslImpairmentsModeEnum.Live && on)) {
                        ((ConstellationTableHelper)dataPoints[BIT_CONCAT]).Show();
                    }
                    break;
                // Clicks on any other ID, or with another button or event, fall through without
                // action.
                default:
                    break;
            }
        }

        /// <summary>
        /// Called when the data document is loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void OnLoad(object sender, EventArgs e) {
            // Runs on the form's Load event, after the constructor, so dataPoints is already
            // filled.
            LVModuleForm modForm = MelvoTo.GetApp().CurrentModule.ModuleForm;

            // add the data tables to the module form
            for (int i = 0; i < dataPoints.Count; i++) {
                // Each table window becomes an owned form of the module form, so in Windows Forms
                // it stays in front of that form and is minimized and closed with it.
                modForm.AddOwnedForm(((DataTableHelper)dataPoints[i]).TableForm);
            }

            ((AdslModuleForm)modForm).ModeLive += AdslTrellisDocument_ModeLive;
            ((AdslModuleForm)modForm).UpdateData += AdslTrellisDocument_UpdateData;
        }

        /// <summary>
        /// Handles the module form's ModeLive event by hiding every table, clearing the dirty flag
        /// and repainting.
        /// </summary>
        void AdslTrellisDocument_ModeLive(object sender, EventArgs e) {
            for (int i = 0; i < dataPoints.Count; i++) {
                ((DataTableHelper)dataPoints[i]).Hide();
            }

            AdslModuleForm form = (AdslModuleForm)MelvoTo.GetApp().CurrentModule.ModuleForm;
            // The null-conditional call skips clearing the flag when the module has no form.
            form?.DirtyData(false);
            Refresh();
        }

        void AdslTrellisDocument_UpdateData(object sender, EventArgs e) {
            // New data reshows the tables only while Trellis is On. Unlike TrellisCodingOn, this
            // handler does not check Live mode.
            if ((OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Setting.Trellis].Value == OnOffEnum.On) {
                for (int i = 0; i < dataPoints.Count; i++) {
                    ((DataTableHelper)dataPoints[i]).ReShow();
                }
            }
            ((AdslModuleForm)MelvoTo.GetApp().CurrentModule.ModuleForm).DirtyData(false);
            // The dirty flag is cleared whether or not the tables were reshown, and the document
            // then repaints.
            Refresh();
        }

        /// <summary>
        /// Called when the user modifies the value of a Tx table
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void UserModifyData(object sender, EventArgs e) {
            // Edits count as pending changes only in Live mode; in other modes the dirty flag is
            // left untouched.
            int mode = (int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Setting.LiveMode].Value;
            if (mode == (int)AdslImpairmentsModeEnum.Live) {
                ((AdslModuleForm)MelvoTo.GetApp().CurrentModule.ModuleForm).DirtyData(true);
            }
        }
    }
}
