/*
 * Shows a decoder diagram loaded from an embedded XML resource and ties nine live data tables to
 * clickable points on it. PrepareTableHelpers fills the dataPoints list and records each table's
 * position in an int field. Every other method reaches a table through that list, either by its
 * field or by looping over all entries, so the list must be built before any of them runs. Module
 * setting 13 hides the tables and disables the data points when Off. Setting 20, read as an int,
 * must be zero before tables are reshown on switching on, opened by click, or allowed to mark data
 * dirty.
 */
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Localization;
using RaltaLia.CyriNia;
using RaltaLia.CyriNia.SyvoRix;
using RaltaLia.Windows.GuiComponents;
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace RaltaLia.CyriNia.SyvoRix
{
    public partial class AdslViterbiDecoderDocument : RaltaLia.CyriNia.DrawingCmDocument, ITranslatableContainer
    {
        private IContainer components;

        /// <summary>
        /// Holds the nine table helpers in the order PrepareTableHelpers adds them. Entries are
        /// typed object, so each access casts to DataTableHelper or to the concrete helper type
        /// added at that position.
        /// </summary>
        private ArrayList dataPoints;
        /// <summary>
        /// Each index field stores the value ArrayList.Add returned for its table. With the order
        /// used in PrepareTableHelpers, BIT_CONCAT is 0, BIT_CONCAT_SPLIT is 1, METRIC is 2, and so
        /// on up to BIT_STREAM at 8. All of them stay zero until that method runs.
        /// </summary>
        private int BIT_CONCAT;
        private int BIT_CONCAT_SPLIT;
        private int METRIC;
        private int PRED;
        private int TRACE_BACK;
        private int STATE_VW;
        private int VW_U;
        private int Uz_TO_U1;
        private int BIT_STREAM;

        /// <summary>
        /// The panel used by the rest of the constructor is created partway through, so every panel
        /// setting must come after that assignment. The initial trellis state is applied only once
        /// the tables exist.
        /// </summary>
        public AdslViterbiDecoderDocument()
        {
            this.InitializeComponent();

            // Stores the provider created in InitializeComponent under this document as key, so
            // InitializeComponent must run first.
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);

            this.mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
            this.mXmlRessource = "RaltaLia.CyriNia.SyvoRix.Resources.XmlDiagrams.AdslViterbiDecoder.xml";
            this.mRessourcesFile = "AdslViterbiDecoder_res";
            // Keeps up to 200 earlier views. The zoom limits set after InitializeControl allow
            // scaling from 0.1 to 5 times.
            this.mSchemasDisplayPanel.MaxPreviousViews = 200;
            this.InitializeControl();
            this.mSchemasDisplayPanel.SetZoomBounds(0.1f, 5f);
            Controls.Add(this.mSchemasDisplayPanel);

            this.mSchemasDisplayPanel.CursorPan = new Cursor(base.GetType(), "Resources.CursorOpenedHand.cur");
            this.mSchemasDisplayPanel.CursorGrab = new Cursor(base.GetType(), "Resources.CursorClosedHand.cur");
            this.mSchemasDisplayPanel.CursorZoom = new Cursor(base.GetType(), "Resources.CursorZoom.cur");
            this.mSchemasDisplayPanel.CursorZoomWindow = new Cursor(base.GetType(), "Resources.CursorZoomWindow.cur");
            this.mSchemasDisplayPanel.CursorPutProbe = new Cursor(base.GetType(), "Resources.CursorPickHand.cur");

            // Starts with the same background that TrellisCodingOn(true) sets. The call below
            // switches to the greyer colour when setting 13 is Off.
            this.mSchemasDisplayPanel.BackColor = Color.FromArgb(255, 220, 200);

            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[13].SettingChanged += new EventHandler(OnSettingChanged);

            //Interactivity
            base.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_9");
            // Each ID registered here needs a matching case in InteractiveMouseClick. IDs 9 and 18
            // open tables owned by the module form; the other nine IDs open this document's own
            // helpers.
            base.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_18");

            base.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_10");
            base.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_19");
            base.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_20");
            base.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_21");
            base.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_22");
            base.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_23");
            base.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_24");
            base.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_25");
            base.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_17");
            // Must run before TrellisCodingOn below, which hides or reshows every entry of
            // dataPoints.
            this.PrepareTableHelpers();

            // Applies the value of setting 13 once at start. Later changes arrive through
            // OnSettingChanged.
            if ((OnOffEnum)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[13].Value == OnOffEnum.Off)
                this.TrellisCodingOn(false);
            else
                this.TrellisCodingOn(true);

            // Clicks on the registered IDs go to InteractiveMouseClick. The UI culture name of the
            // current thread picks the initial language.
            base.mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);
            this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
        }

        /// <summary>
        /// Creates the language provider and maps the panel's menu items to translation keys. It
        /// also sizes the form, attaches help to the Diagrams topic and hooks OnLoad, which relies
        /// on the tables the constructor builds.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_283");
            this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_284");
            this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_285");
            this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_286");
            this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_287");

            this.AutoScaleBaseSize = new Size(5, 13);
            this.ClientSize = new Size(1292, 1015);
            this.DockPadding.All = 2;
            this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
            this.mHelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
            this.Name = "AdslViterbiDecoderDocument";
            this.mHelpProvider.SetShowHelp(this, true);
            this.Load += new EventHandler(this.OnLoad);
        }

        /// <summary>
        /// Returns the translation resource manager for the assembly that contains this class.
        /// </summary>
        public ResourceManager GetRessMgr()
        {
            return (LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly()));
        }



        /// <summary>
        /// Acts only when the sender is setting 13 and passes its new Off or On state to
        /// TrellisCodingOn. The sender must be an LVSetting, or the cast throws.
        /// </summary>
        public void OnSettingChanged(object sender, EventArgs args)
        {
            int i;
            if (((LVSetting)sender).Id == 13)
            {
                i = (int)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[20].Value;
                if ((OnOffEnum)((LVSetting)sender).Value == OnOffEnum.Off)
                {
                    this.TrellisCodingOn(false);

                }
                else
                {
                    this.TrellisCodingOn(true);
                }
            }



        }

        /// <summary>
        /// Off gives a greyer background, hides every table, disables the data points and redraws.
        /// On restores the warmer background, enables the data points and redraws. When switching
        /// on, tables are reshown only if setting 20 is zero; otherwise their visibility is left
        /// unchanged.
        /// </summary>
        protected void TrellisCodingOn(bool on)
        {
            int console;
            console = (int)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[20].Value;

            if (on == false)
            {
                mSchemasDisplayPanel.BackColor = Color.FromArgb(230, 220, 200);
                for (int i = 0; i < dataPoints.Count; i++)
                {
                    ((DataTableHelper)(dataPoints[i])).Hide();
                }
                this.EnableDp(false);
                this.Refresh();
            }
            else
            {
                mSchemasDisplayPanel.BackColor = Color.FromArgb(255, 220, 200);
                // ReShow is called on every entry, so dataPoints must already be built.
                if (console == 0)
                {
                    for (int i = 0; i < dataPoints.Count; i++)
                    {
                        ((DataTableHelper)(dataPoints[i])).ReShow();
                    }
                }
                this.EnableDp(true);
                this.Refresh();
            }
        }


        /// <summary>
        /// Creates the nine tables and stores their list positions in the index fields. Six tables
        /// pair two sync symbol-count parameters with four value parameters. METRIC and PRED take
        /// four state parameters each, and BIT_STREAM takes two count and two byte parameters. Each
        /// call replaces dataPoints with a new list.
        /// </summary>
        protected void PrepareTableHelpers()
        {
            IIo acqIo;
            // The factory is asked for the IRtmController type and the result is cast to IIo. All
            // nine tables share this one instance.
            acqIo = (IIo)((AdslModule)MelvoTo.GetApp().CurrentModule).AcqFactory.GetInstanceOf(typeof(IRtmController));

            dataPoints = new ArrayList();

            // ArrayList.Add returns the index of the added element, so the order of these
            // statements fixes every index field. Inserting a table shifts the positions of those
            // after it, but each field still matches because it is assigned from its own Add.
            BIT_CONCAT = dataPoints.Add(new TonePairsTableHelper(acqIo, new AdslParameter[] { AdslParameter.AdslLiveLatestRxSyncSymbolCount, AdslParameter.AdslLiveCurrentRxSyncSymbolCount }, "LKEY2_241",
                new AdslParameter[] { AdslParameter.AdslLiveRxTrellisBitConcatOutputHighByte, AdslParameter.AdslLiveRxTrellisBitConcatOutputHighestByte, AdslParameter.AdslLiveRxTrellisBitConcatOutputLowByte, AdslParameter.AdslLiveRxTrellisBitConcatOutputLowestByte },
                LVLanguage.GetText("LKEY2_261", Assembly.GetExecutingAssembly()), true, true, 0, 1, false));

            BIT_CONCAT_SPLIT = dataPoints.Add(new TonePairsTableHelper(acqIo, new AdslParameter[] { AdslParameter.AdslLiveLatestRxSyncSymbolCount, AdslParameter.AdslLiveCurrentRxSyncSymbolCount }, "LKEY2_242",
                new AdslParameter[] { AdslParameter.AdslLiveRxStep11DeinterleavePartOutputHighByte, AdslParameter.AdslLiveRxStep11DeinterleavePartOutputHighestByte, AdslParameter.AdslLiveRxStep11DeinterleavePartOutputLowByte, AdslParameter.AdslLiveRxStep11DeinterleavePartOutputLowestByte },
                LVLanguage.GetText("LKEY2_262", Assembly.GetExecutingAssembly()), true, false, 4, 4, false));

            METRIC = dataPoints.Add(new AdslTableHelper(acqIo, new AdslParameter[] { AdslParameter.AdslLiveRxTrellisMatrixM0State, AdslParameter.AdslLiveRxTrellisMatrixM1State, AdslParameter.AdslLiveRxTrellisMatrixM2State, AdslParameter.AdslLiveRxTrellisMatrixM3State },
                "LKEY2_111", new string[] { LVLanguage.GetText("LKEY2_177", Assembly.GetExecutingAssembly()) }, new string[] { "" }, 415, 405, true));

            PRED = dataPoints.Add(new AdslTableHelper(acqIo, new AdslParameter[] { AdslParameter.AdslLiveRxTrellisMatrixP0State, AdslParameter.AdslLiveRxTrellisMatrixP1State, AdslParameter.AdslLiveRxTrellisMatrixP2State, AdslParameter.AdslLiveRxTrellisMatrixP3State },
                "LKEY2_112", new string[] { LVLanguage.GetText("LKEY2_177", Assembly.GetExecutingAssembly()) }, new string[] { "" }, 415, 405, true));

            TRACE_BACK = dataPoints.Add(new TonePairsTableHelper(acqIo, new AdslParameter[] { AdslParameter.AdslLiveLatestRxSyncSymbolCount, AdslParameter.AdslLiveCurrentRxSyncSymbolCount }, "LKEY2_243",
               new AdslParameter[] { AdslParameter.AdslLiveRxTrellisHistoryState0, AdslParameter.AdslLiveRxTrellisHistoryState1, AdslParameter.AdslLiveRxTrellisHistoryState2, AdslParameter.AdslLiveRxTrellisHistoryState3 },
               LVLanguage.GetText("LKEY2_263", Assembly.GetExecutingAssembly()), false, false, 1, 1, false));

            STATE_VW = dataPoints.Add(new TonePairsTableHelper(acqIo, new AdslParameter[] { AdslParameter.AdslLiveLatestRxSyncSymbolCount, AdslParameter.AdslLiveCurrentRxSyncSymbolCount }, "LKEY2_244",
                new AdslParameter[] { AdslParameter.AdslLiveRxStep15InputSymbolZ0, AdslParameter.AdslLiveRxStep15InputSymbolZ1, AdslParameter.AdslLiveRxStep15InputSymbolZ2, AdslParameter.AdslLiveRxStep15InputSymbolZ3 },
                LVLanguage.GetText("LKEY2_264", Assembly.GetExecutingAssembly()), true, false, 4, 4, false));

            VW_U = dataPoints.Add(new TonePairsTableHelper(acqIo, new AdslParameter[] { AdslParameter.AdslLiveLatestRxSyncSymbolCount, AdslParameter.AdslLiveCurrentRxSyncSymbolCount }, "LKEY2_245",
                new AdslParameter[] { AdslParameter.AdslLiveRxStep16OutputSymbolV0, AdslParameter.AdslLiveRxStep16OutputSymbolV1, AdslParameter.AdslLiveRxStep16OutputSymbolV2, AdslParameter.AdslLiveRxStep16OutputSymbolV3 },
                LVLanguage.GetText("LKEY2_265", Assembly.GetExecutingAssembly()), true, false, 3, 3, false));

            Uz_TO_U1 = dataPoints.Add(new TonePairsTableHelper(acqIo, new AdslParameter[] { AdslParameter.AdslLiveLatestRxSyncSymbolCount, AdslParameter.AdslLiveCurrentRxSyncSymbolCount }, "LKEY2_246",
                new AdslParameter[] { AdslParameter.AdslLiveRxStep21OutputSymbolU0Lsb, AdslParameter.AdslLiveRxStep21OutputSymbolU1Lsb, AdslParameter.AdslLiveRxStep21OutputSymbolU2Lsb, AdslParameter.AdslLiveRxStep21OutputSymbolU3Lsb },
                LVLanguage.GetText("LKEY2_266", Assembly.GetExecutingAssembly()), true, true, -1, -3, true));

            BIT_STREAM = dataPoints.Add(new AdslByteTableHelper(acqIo, new AdslParameter[] { AdslParameter.AdslLiveRxDataOutputCurrentSymbolCount, AdslParameter.AdslLiveRxDataOutputLatestSymbolCount, AdslParameter.AdslLiveRxDataOutputHighByte, AdslParameter.AdslLiveRxDataOutputLowByte },
                "LKEY2_267", 360, 100));

            // Every table reports user edits to UserModifyData, which marks module data dirty only
            // when setting 20 is zero.
            for (int i = 0; i < dataPoints.Count; i++)
                ((DataTableHelper)(dataPoints[i])).UserModifyData += new EventHandler(UserModifyData);

            // Must follow the Add calls, since it looks up each table by its index field.
            AssignVariableName();
        }
        /// <summary>
        /// Closes each table through its index. Each cast must name the type added at that position
        /// in PrepareTableHelpers, or an InvalidCastException is thrown.
        /// </summary>
        public void CloseDataPointTables()
        {

            ((TonePairsTableHelper)(dataPoints[BIT_CONCAT])).Close();
            ((TonePairsTableHelper)(dataPoints[BIT_CONCAT_SPLIT])).Close();
            ((AdslTableHelper)(dataPoints[METRIC])).Close();
            ((AdslTableHelper)(dataPoints[PRED])).Close();
            ((TonePairsTableHelper)(dataPoints[TRACE_BACK])).Close();
            ((TonePairsTableHelper)(dataPoints[STATE_VW])).Close();
            ((TonePairsTableHelper)(dataPoints[VW_U])).Close();
            ((TonePairsTableHelper)(dataPoints[Uz_TO_U1])).Close();
            ((AdslByteTableHelper)(dataPoints[BIT_STREAM])).Close();
        }


        /// <summary>
        /// Gives each table a localized variable name. It runs from PrepareTableHelpers, so the
        /// names use the language active when the tables are built.
        /// </summary>
        protected void AssignVariableName()
        {


            ((TonePairsTableHelper)(dataPoints[BIT_CONCAT])).VariableName = LVLanguage.GetText("LKEY2_251", Assembly.GetExecutingAssembly());

            ((TonePairsTableHelper)(dataPoints[BIT_CONCAT_SPLIT])).VariableName = LVLanguage.GetText("LKEY2_252", Assembly.GetExecutingAssembly());

            ((AdslTableHelper)(dataPoints[METRIC])).VariableName = LVLanguage.GetText("LKEY2_253", Assembly.GetExecutingAssembly());

            ((AdslTableHelper)(dataPoints[PRED])).VariableName = LVLanguage.GetText("LKEY2_254", Assembly.GetExecutingAssembly());

            ((TonePairsTableHelper)(dataPoints[TRACE_BACK])).VariableName = LVLanguage.GetText("LKEY2_255", Assembly.GetExecutingAssembly());

            ((TonePairsTableHelper)(dataPoints[STATE_VW])).VariableName = LVLanguage.GetText("LKEY2_256", Assembly.GetExecutingAssembly());

            ((TonePairsTableHelper)(dataPoints[VW_U])).VariableName = LVLanguage.GetText("LKEY2_257", Assembly.GetExecutingAssembly());

            ((TonePairsTableHelper)(dataPoints[Uz_TO_U1])).VariableName = LVLanguage.GetText("LKEY2_258", Assembly.GetExecutingAssembly());

            ((AdslByteTableHelper)(dataPoints[BIT_STREAM])).VariableName = LVLanguage.GetText("LKEY2_192", Assembly.GetExecutingAssembly());



        }
        /// <summary>
        /// After the base translation, each table retranslates its own texts and redraws only if it
        /// is visible. dataPoints must already exist.
        /// </summary>
        public override void OnTranslate(Object sender, EventArgs e)
        {
            base.OnTranslate(sender, e);

            for (int i = 0; i < dataPoints.Count; i++)
            {
                ((DataTableHelper)(dataPoints[i])).Translate();
                ((DataTableHelper)(dataPoints[i])).RefreshIfVisible();

            }
        }

        /// <summary>
        /// Reads settings 20 and 13 at every click, so their current values decide the outcome.
        /// Only a left click acts, any ID not listed is ignored, and e must be an
        /// LVInteractionEventArgs or the cast throws.
        /// </summary>
        private void InteractiveMouseClick(object sender, EventArgs e)
        {
            int console;
            bool ok;
            console = (int)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[20].Value;
            ok = (OnOffEnum)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[13].Value == OnOffEnum.On;

            switch (((LVInteractionEventArgs)e).ID)
            {
                // Data points 9 and 18 open tables held by the module form. Unlike the cases
                // below, they do not depend on setting 13 or setting 20.
                case "DATAPOINT_9":
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
                        ((AdslModuleForm)((CyriNiaModule)MelvoTo.GetApp().CurrentModule).ModuleForm).OpenRxDp5Table();
                    break;

                case "DATAPOINT_18":
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
                        ((AdslModuleForm)((CyriNiaModule)MelvoTo.GetApp().CurrentModule).ModuleForm).OpenRxDp6Table();
                    break;

                case "DATAPOINT_10":
                    // The document's own tables open only when setting 20 is zero and setting 13
                    // is On. For example, with setting 20 at 1 a left click shows nothing.
                    if ((((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click) && (console == 0 && ok))
                        ((TonePairsTableHelper)(dataPoints[BIT_CONCAT])).Show();
                    break;

                case "DATAPOINT_19":
                    if ((((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click) && (console == 0 && ok))
                        ((TonePairsTableHelper)(dataPoints[BIT_CONCAT_SPLIT])).Show();
                    break;

                case "DATAPOINT_20":
                    if ((((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click) && (console == 0 && ok))
                        ((AdslTableHelper)(dataPoints[METRIC])).Show();
                    break;

                case "DATAPOINT_21":
                    if ((((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click) && (console == 0 && ok))
                        ((AdslTableHelper)(dataPoints[PRED])).Show();
                    break;

                case "DATAPOINT_22":
                    if ((((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click) && (console == 0 && ok))
                        ((TonePairsTableHelper)(dataPoints[TRACE_BACK])).Show();
                    break;

                case "DATAPOINT_23":
                    if ((((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click) && (console == 0 && ok))
                        ((TonePairsTableHelper)(dataPoints[STATE_VW])).Show();
                    break;

                case "DATAPOINT_24":
                    if ((((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click) && (console == 0 && ok))
                        ((TonePairsTableHelper)(dataPoints[VW_U])).Show();
                    break;

                case "DATAPOINT_25":
                    if ((((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click) && (console == 0 && ok))
                        ((TonePairsTableHelper)(dataPoints[Uz_TO_U1])).Show();
                    break;

                case "DATAPOINT_17":
                    if ((((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click) && (console == 0 && ok))
                        ((AdslByteTableHelper)(dataPoints[BIT_STREAM])).Show();
                    break;
            }
        }

        /// <summary>
        /// Runs when the form loads. It makes every table window an owned form of the module form,
        /// so Windows Forms keeps each one in front of that form and minimizes and closes it with
        /// its owner. It then subscribes to the live-mode and data-update events.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            LVModuleForm form;
            // The casts below throw unless this module form is an AdslModuleForm.
            form = ((CyriNiaModule)((MelvoTo)MelvoTo.GetApp()).CurrentModule).ModuleForm;
            for (int i = 0; i < dataPoints.Count; i++)
                form.AddOwnedForm(((DataTableHelper)(dataPoints[i])).TableForm);

            ((AdslModuleForm)form).ModeLive += new EventHandler(AdslViterbiDocument_ModeLive);
            ((AdslModuleForm)form).UpdateData += new EventHandler(this.AdslViterbiDocument_UpdateData);
        }

        /// <summary>
        /// On entering live mode, hides every table, clears the dirty flag when the module form is
        /// present, and redraws.
        /// </summary>
        private void AdslViterbiDocument_ModeLive(object sender, EventArgs e)
        {
            AdslModuleForm it;
            for (int i = 0; i < dataPoints.Count; i++)
            {
                ((DataTableHelper)(dataPoints[i])).Hide();
            }
            // The form is taken from the current module at call time, not from the event sender,
            // and a null form is skipped.
            it = (AdslModuleForm)((AdslModule)MelvoTo.GetApp().CurrentModule).ModuleForm;
            if (it != null)
            {
                ((AdslModuleForm)it).DirtyData(false);
            }
            this.Refresh();
        }

        /// <summary>
        /// On new data, reshows every table when setting 13 is On, without the setting 20 check
        /// that TrellisCodingOn applies. It then clears the dirty flag and redraws.
        /// </summary>
        private void AdslViterbiDocument_UpdateData(object sender, EventArgs e)
        {
            if ((OnOffEnum)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[13].Value == OnOffEnum.On)
            {
                for (int i = 0; i < dataPoints.Count; i++)
                {
                    ((DataTableHelper)(dataPoints[i])).ReShow();
                }
            }

            ((AdslModuleForm)MelvoTo.GetApp().CurrentModule.ModuleForm).DirtyData(false);
            this.Refresh();
        }

        /// <summary>
        /// Marks module data dirty after a user edit in any table, but only when setting 20 is
        /// zero. With any other value the edit leaves the flag unchanged.
        /// </summary>
        private void UserModifyData(object sender, EventArgs e)
        {
            int console;
            console = (int)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[20].Value;

            if (console == 0)
            {
                ((AdslModuleForm)MelvoTo.GetApp().CurrentModule.ModuleForm).DirtyData(true);
            }
        }
    }
}
