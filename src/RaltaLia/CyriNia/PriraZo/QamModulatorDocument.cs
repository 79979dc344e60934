/*
 * Shows the modulator diagram as an interactive panel, keeps four ON/OFF labels in step with three
 * module settings, and routes probe docking and context-menu actions. The constructor loads the
 * panel, subscribes to setting changes, registers clickable rectangles and then fills the labels
 * once. Clicks on those rectangles flip settings, and SynchronizeDrawing rewrites the labels from
 * the current values. The nbOfLogicAnalyserProbe counter is raised and lowered by the dock
 * handlers and read by DrawingContextMenuPop to choose which menu code groups apply. PrepareTps
 * assigns test point numbers and allowed instruments before the base class handles them.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Reflection;
using RaltaLia.Acq;
using RaltaLia.Drawing;
using RaltaLia.CyriNia;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Localization;


namespace RaltaLia.CyriNia.PriraZo
{
    public class QamModulatorDocument : CyriNia.TpDrawingCmDocument, ITranslatableContainer
    {
        /// <summary>
        /// Added to the context menu in InitializeComponent and tagged with code "AllProbes" and id
        /// "DisconnectAll"; MenuItemClick handles that id itself instead of passing it to the base.
        /// </summary>
        MenuItem disconnectAllMenuItem;
        IContainer components;
        /// <summary>
        /// Logic analyser probe count, incremented in OnDockedProbe and decremented in
        /// OnUnDockedProbe; DrawingContextMenuPop reads it to decide whether the AllProbes group is
        /// offered.
        /// </summary>
        protected int nbOfLogicAnalyserProbe;
        /// <summary>
        /// Inclusive probe id range deleted by "DisconnectAll": ids 5 through 14, which is ten
        /// DeleteProbe calls.
        /// </summary>
        protected const int firstLAProbeId = 5;
        protected const int lastLAProbeId = 14;

        /// <summary>
        /// Indexes into the module Settings list, also compared with LVSetting.Id in
        /// OnSettingChanged, so each value must equal the Id of the setting stored at that index
        /// for the switch to match.
        /// </summary>
        private const int IndSymSettingId = 0;
        private const int FiltrBaseSettingId = 3;
        private const int ConfSymSettingId = 4;
        /// <summary>
        /// Written only by the RECTANGLE_25 click; no handler is attached to this setting here, so
        /// changing it redraws no label.
        /// </summary>
        private const int DefaultSimulSettingId = 6;

        /// <summary>
        /// The base receives the current module's acquisition factory, so a QamModule must be the
        /// current module before this document is built, or the cast throws.
        /// </summary>
        public QamModulatorDocument() : base(((QamModule)MelvoTo.GetApp().CurrentModule).AcqFactory)
        {
            InitializeComponent();


            //Ajout pour la traduction
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);



            // The XML diagram and resource names are assigned before InitializeControl runs, and
            // every GetObject lookup in this class happens after that call.
            mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
            mXmlRessource = "RaltaLia.CyriNia.PriraZo.Resources.XmlDiagrams.QamModulator.xml";
            mRessourcesFile = "QamModulator_res";
            mSchemasDisplayPanel.MaxPreviousViews = 200;
            InitializeControl();
            mSchemasDisplayPanel.SetZoomBounds(0.1f, 5f);
            Controls.Add(mSchemasDisplayPanel);


            // Each cursor is loaded as a resource embedded relative to this type's namespace, so
            // the .cur files must be embedded under Resources beside it.
            mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
            mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
            mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
            mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
            mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");

            mSchemasDisplayPanel.BackColor = Color.LightGoldenrodYellow;
            ((QamModule)MelvoTo.GetApp().CurrentModule).Settings[ConfSymSettingId].SettingChanged += OnSettingChanged;
            ((QamModule)MelvoTo.GetApp().CurrentModule).Settings[FiltrBaseSettingId].SettingChanged += OnSettingChanged;
            ((QamModule)MelvoTo.GetApp().CurrentModule).Settings[IndSymSettingId].SettingChanged += OnSettingChanged;
            // First fill of the labels from the current setting values; the three handlers
            // registered above keep them updated after this.
            SynchronizeDrawing();

            // The five ids registered here are exactly the ones InteractiveMouseClick acts on.
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_15");
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_18");
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_21");
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_23");
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_25");

            // These four labels are the ones SynchronizeDrawing writes, and their text comes from
            // LVLanguage.GetText, not from diagram translation.
            SetDoTranslation("MultiText_47", false);
            SetDoTranslation("MultiText_57", false);
            SetDoTranslation("MultiText_61", false);
            SetDoTranslation("MultiText_63", false);


            mSchemasDisplayPanel.InteractiveMouseClick += InteractiveMouseClick;

            // Applies translations for the current thread's UI culture name once all setup is
            // done.
            SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);

        }



        /// <summary>
        /// Rewrites the state labels: MultiText_47 follows ConfSym, MultiText_57 follows IndSym,
        /// and MultiText_61 and MultiText_63 both follow FiltrBase. Each gets the LKEY2_55 text
        /// when its setting is On and the LKEY2_56 text otherwise, and the one Refresh at the end
        /// repaints all of them.
        /// </summary>
        public void SynchronizeDrawing()
        {
            LVMultiText mt;
            mt = (LVMultiText)GetObject("MultiText_47");
            if ((OnOffEnum)((QamModule)MelvoTo.GetApp().CurrentModule).Settings[ConfSymSettingId].Value == OnOffEnum.On)
            {
                mt.Text = LVLanguage.GetText("LKEY2_55", Assembly.GetExecutingAssembly()); //ON
            }
            else
            {
                mt.Text = LVLanguage.GetText("LKEY2_56", Assembly.GetExecutingAssembly()); //OFF
            }

            mt = (LVMultiText)GetObject("MultiText_57");
            // IndSym is read as OnOffQamEnum while the other two settings use OnOffEnum;
            // InteractiveMouseClick writes the same enum type for each setting.
            if ((OnOffQamEnum)((QamModule)MelvoTo.GetApp().CurrentModule).Settings[IndSymSettingId].Value == OnOffQamEnum.On)
            {
                mt.Text = LVLanguage.GetText("LKEY2_55", Assembly.GetExecutingAssembly()); //ON
            }
            else
            {
                mt.Text = LVLanguage.GetText("LKEY2_56", Assembly.GetExecutingAssembly()); //OFF

            }

            mt = (LVMultiText)GetObject("MultiText_61");
            LVMultiText mt2 = (LVMultiText)GetObject("MultiText_63");
            if ((OnOffEnum)((QamModule)MelvoTo.GetApp().CurrentModule).Settings[FiltrBaseSettingId].Value == OnOffEnum.On)
            {
                mt.Text = LVLanguage.GetText("LKEY2_55", Assembly.GetExecutingAssembly()); //ON
                mt2.Text = LVLanguage.GetText("LKEY2_55", Assembly.GetExecutingAssembly()); //ON
            }
            else
            {
                mt.Text = LVLanguage.GetText("LKEY2_56", Assembly.GetExecutingAssembly()); //OFF
                mt2.Text = LVLanguage.GetText("LKEY2_56", Assembly.GetExecutingAssembly()); //OFF
            }
            Refresh();
        }

        /// <summary>
        /// Receives events only from the three subscribed settings; any other Id matches no case
        /// and nothing is redrawn.
        /// </summary>
        public void OnSettingChanged(object sender, EventArgs args)
        {
            // The sender must be an LVSetting; the cast throws for anything else.
            switch (((LVSetting)sender).Id)
            {
                case ConfSymSettingId:
                    SynchronizeDrawing();
                    break;
                case IndSymSettingId:
                    SynchronizeDrawing();
                    break;
                case FiltrBaseSettingId:
                    SynchronizeDrawing();
                    break;
            }
        }

        public int NbOfLogicAnalyserProbe
        {
            get { return nbOfLogicAnalyserProbe; }
        }

        /// <summary>
        /// Assigns TP numbers 1 to 22 to diagram test points. Numbers 1 through 13 accept the
        /// oscilloscope or the logic analyser, and 14 through 22 accept the oscilloscope only.
        /// base.PrepareTps runs last, after every point is set.
        /// </summary>
        protected override void PrepareTps()
        {
            LVTestPoint tp;

            //
            // TPAEmetJ3
            //
            tp = (LVTestPoint)GetObject("TestPoint_16");
            tp.TP = 1; //TPAEmetJ3
            tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.LOGIC_ANALYSER;

            //
            // TPAEmetJ2 
            //
            tp = (LVTestPoint)GetObject("TestPoint_1");
            tp.TP = 2; //TPAEmetJ2
            tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.LOGIC_ANALYSER;

            //
            // TPAEmetJ1 
            //
            tp = (LVTestPoint)GetObject("TestPoint_17");
            tp.TP = 3; //TPAEmetJ1
            tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.LOGIC_ANALYSER;

            //
            // TPAEmetJ1Q 
            //
            tp = (LVTestPoint)GetObject("TestPoint_18");
            tp.TP = 4; //TPAEmetJ1Q
            tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.LOGIC_ANALYSER;

            //
            // TPASigmod 
            //
            tp = (LVTestPoint)GetObject("TestPoint_22");
            tp.TP = 5; //TPASigmod
            tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.LOGIC_ANALYSER;

            //
            // BASE 
            //
            tp = (LVTestPoint)GetObject("TestPoint_0");
            tp.TP = 6; //BASE
            tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.LOGIC_ANALYSER;

            //
            // DIFPOI 
            //
            tp = (LVTestPoint)GetObject("TestPoint_20");
            tp.TP = 7; //DIFPOI
            tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.LOGIC_ANALYSER;

            //
            // DIFPOQ 
            //
            tp = (LVTestPoint)GetObject("TestPoint_21");
            tp.TP = 8; //DIFPOQ
            tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.LOGIC_ANALYSER;

            //
            // DIFMOD 
            //
            tp = (LVTestPoint)GetObject("TestPoint_19");
            tp.TP = 9; //DIFMOD
            tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.LOGIC_ANALYSER;

            //
            // BASERec 
            //
            tp = (LVTestPoint)GetObject("TestPoint_3");
            tp.TP = 10; //BASERec
            tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.LOGIC_ANALYSER;


            //
            // Q3 
            //
            tp = (LVTestPoint)GetObject("TestPoint_13");
            tp.TP = 11; //Q3
            tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.LOGIC_ANALYSER;

            //
            // M3 
            //
            tp = (LVTestPoint)GetObject("TestPoint_14");
            tp.TP = 12; //M3
            tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.LOGIC_ANALYSER;

            //
            // Q4 
            //
            tp = (LVTestPoint)GetObject("TestPoint_15");
            tp.TP = 13; //Q4
            tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.LOGIC_ANALYSER;

            //
            // M4 
            //
            tp = (LVTestPoint)GetObject("TestPoint_2");
            tp.TP = 14; //M4
            tp.Instruments = LVInstruments.OSCILLOSCOPE;

            //
            // EntrAck 
            //
            tp = (LVTestPoint)GetObject("TestPoint_12");
            tp.TP = 15; //EntrAck
            tp.Instruments = LVInstruments.OSCILLOSCOPE;

            //
            // EntrX 
            //
            tp = (LVTestPoint)GetObject("TestPoint_5");
            tp.TP = 16; //EntrX
            tp.Instruments = LVInstruments.OSCILLOSCOPE;

            //
            // TrameSpeciale 
            //
            tp = (LVTestPoint)GetObject("TestPoint_6");
            tp.TP = 17; //TrameSpeciale
            tp.Instruments = LVInstruments.OSCILLOSCOPE;

            //
            // TrameModif 
            //
            tp = (LVTestPoint)GetObject("TestPoint_7");
            tp.TP = 18; //TrameModif
            tp.Instruments = LVInstruments.OSCILLOSCOPE;

            //
            // TrameNorm 
            //
            tp = (LVTestPoint)GetObject("TestPoint_8");
            tp.TP = 19; //TrameNorm
            tp.Instruments = LVInstruments.OSCILLOSCOPE;

            //
            // TrameFin 
            //
            tp = (LVTestPoint)GetObject("TestPoint_11");
            tp.TP = 20; //TrameFin
            tp.Instruments = LVInstruments.OSCILLOSCOPE;

            //
            // IdentifAckSigna 
            //
            tp = (LVTestPoint)GetObject("TestPoint_10");
            tp.TP = 21; //IdentifAckSigna
            tp.Instruments = LVInstruments.OSCILLOSCOPE;


            //
            // Sigmod 
            //
            tp = (LVTestPoint)GetObject("TestPoint_9");
            tp.TP = 22; //Sigmod
            tp.Instruments = LVInstruments.OSCILLOSCOPE;


            base.PrepareTps();
        }

        /// <summary>
        /// A logic analyser dock is counted first and then passed to the base only if the module
        /// form's CanModulatorDockLAProbe agrees; any other instrument always reaches the base. For
        /// example, a logic analyser dock with the form returning false raises the counter by one,
        /// shows the message box and calls DeleteProbe with the event's ID.
        /// </summary>
        protected override void OnDockedProbe(object sender, EventArgs e)
        {
            LVInstruments instrument = ((LVProbeEventArgs)e).Instrument;
            if (LVInstruments.LOGIC_ANALYSER == instrument)
                nbOfLogicAnalyserProbe++;
            // The || evaluates CanModulatorDockLAProbe first, so it runs for every dock, whatever
            // the instrument.
            if (((QamModuleForm)((QamModule)MelvoTo.GetApp().CurrentModule).ModuleForm).CanModulatorDockLAProbe() || instrument != LVInstruments.LOGIC_ANALYSER)
                base.OnDockedProbe(sender, e);
            else
            {
                MessageBox.Show(LVLanguage.GetText("LKEY2_64", Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY2_65", Assembly.GetExecutingAssembly()), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                mSchemasDisplayPanel.DeleteProbe(((LVProbeEventArgs)e).ID);

            }
        }

        /// <summary>
        /// Decrements only for logic analyser probes, matching the increment in OnDockedProbe,
        /// before handing the event to the base.
        /// </summary>
        protected override void OnUnDockedProbe(object sender, EventArgs e)
        {
            if (LVInstruments.LOGIC_ANALYSER == ((LVProbeEventArgs)e).Instrument)
                nbOfLogicAnalyserProbe--;
            base.OnUnDockedProbe(sender, e);
        }

        /// <summary>
        /// Acts only on a left-button Click over one of the five registered rectangles; other
        /// buttons and events are ignored. The first three cases flip an On/Off setting and write
        /// no label text; labels are written only by SynchronizeDrawing, which the constructor
        /// attached to those settings' SettingChanged events.
        /// </summary>
        private void InteractiveMouseClick(object sender, EventArgs e)
        {
            switch (((LVInteractionEventArgs)e).ID)
            {
                case "RECTANGLE_15":
                    if ((((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.Click))
                    {
                        if ((OnOffEnum)((QamModule)MelvoTo.GetApp().CurrentModule).Settings[ConfSymSettingId].Value == OnOffEnum.On)
                        {
                            ((QamModule)MelvoTo.GetApp().CurrentModule).Settings[ConfSymSettingId].Value = OnOffEnum.Off;
                        }
                        else
                        {
                            ((QamModule)MelvoTo.GetApp().CurrentModule).Settings[ConfSymSettingId].Value = OnOffEnum.On;
                        }
                    }
                    break;
                case "RECTANGLE_18":
                    if ((((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.Click))
                    {
                        if ((OnOffQamEnum)((QamModule)MelvoTo.GetApp().CurrentModule).Settings[IndSymSettingId].Value == OnOffQamEnum.On)
                        {
                            ((QamModule)MelvoTo.GetApp().CurrentModule).Settings[IndSymSettingId].Value = OnOffQamEnum.Off;
                        }
                        else
                        {
                            ((QamModule)MelvoTo.GetApp().CurrentModule).Settings[IndSymSettingId].Value = OnOffQamEnum.On;
                        }
                    }
                    break;
                case "RECTANGLE_21":
                // Both rectangles toggle the same FiltrBase setting, which drives the two labels
                // MultiText_61 and MultiText_63.
                case "RECTANGLE_23":
                    if ((((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.Click))
                    {
                        if ((OnOffEnum)((QamModule)MelvoTo.GetApp().CurrentModule).Settings[FiltrBaseSettingId].Value == OnOffEnum.On)
                        {
                            ((QamModule)MelvoTo.GetApp().CurrentModule).Settings[FiltrBaseSettingId].Value = OnOffEnum.Off;
                        }
                        else
                        {
                            ((QamModule)MelvoTo.GetApp().CurrentModule).Settings[FiltrBaseSettingId].Value = OnOffEnum.On;
                        }
                    }
                    break;
                case "RECTANGLE_25":
                    if ((((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.Click))
                    {
                        // Refresh paints the gray fill before the setting is written, so the
                        // rectangle looks pressed while that assignment runs; white is set
                        // afterwards and appears on the next repaint.
                        LVRectangle rect = (LVRectangle)GetObject("RECTANGLE_25");
                        rect.FillColor = Color.LightGray;
                        Refresh();

                        ((QamModule)MelvoTo.GetApp().CurrentModule).Settings[DefaultSimulSettingId].Value = 1;
                        rect.FillColor = Color.White;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds the code string after the base handler has run. A click on a probe with no logic
        /// analyser probes gives "Always, Probes"; no probe under the cursor with two docked gives
        /// "Always, AllProbes"; neither case gives "Always, Default".
        /// </summary>
        protected override void DrawingContextMenuPop(object sender, EventArgs e)
        {
            base.DrawingContextMenuPop(sender, e);
            string sCode = "Always";
            bool bProbes = true;
            if (((LVContextMenuPopEventArgs)e).ProbeId != -1)
            {
                sCode += ", Probes";
                bProbes = false;
            }
            if (nbOfLogicAnalyserProbe > 0)
            {
                sCode += ", AllProbes";
                bProbes = false;
            }
            if (bProbes)
                sCode += ", Default";

            // The names come from contextMenu.Codes, set in InitializeComponent;
            // disconnectAllMenuItem carries "AllProbes", so that code enters the string only while
            // the counter is above zero.
            contextMenu.SetCode(sCode);
        }

        /// <summary>
        /// "DisconnectAll" is handled here by deleting probe ids 5 to 14; every other id goes to
        /// the base class.
        /// </summary>
        protected override void MenuItemClick(object sender, EventArgs e)
        {
            string sMenuId = ((LVModuleMenuEventArgs)e).Id;
            if (sMenuId == ("DisconnectAll"))
            {
                for (int i = firstLAProbeId; i <= lastLAProbeId; i++)
                    mSchemasDisplayPanel.DeleteProbe(i);
            }
            else
            {
                base.MenuItemClick(sender, e);
            }
        }

        /// <summary>
        /// Creates the container that owns languageProvider, declares the context-menu code names,
        /// appends the disconnect-all item at index 7 and binds translation keys to the inherited
        /// menu items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.languageProvider = new LVLanguagePropertyProvider(components);
            this.disconnectAllMenuItem = new System.Windows.Forms.MenuItem();
            this.contextMenu.Codes = new string[] { "None", "Always", "Default", "Probes", "AllProbes" };
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.disconnectAllMenuItem});
            this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_72");
            this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_73");
            this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_74");
            this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_75");
            this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_76");
            this.languageProvider.SetTranslationID(this.disconnectProbeMenuItem, "LKEY2_77");
            this.codeProvider.SetCode(this.disconnectAllMenuItem, "AllProbes");
            this.idProvider.SetId(this.disconnectAllMenuItem, "DisconnectAll");
            this.disconnectAllMenuItem.Index = 7;
            this.disconnectAllMenuItem.Text = "Disconnect All Logic Analyzer Probes";
            this.languageProvider.SetTranslationID(this.disconnectAllMenuItem, "LKEY2_78");
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1292, 1015);
            this.DockPadding.All = 2;
            this.Name = "QamModulatorDocument";
            mHelpProvider.SetShowHelp(this, true);

        }
        /// <summary>
        /// Returns the translation resource manager of this assembly, the same assembly
        /// LVLanguage.GetText reads the label texts from.
        /// </summary>
        public System.Resources.ResourceManager GetRessMgr()
        {
            return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
        }
    }
}
