/*
 * Shows an interactive PCM pre-filtering diagram and keeps it in step with three module settings:
 * a frequency, an on/off mode and a choice of shown connections. Setting changes arrive through
 * OnSettingChanged, which either redraws via SynchronizeDrawing or pushes the frequency into a
 * FrequencyForm dial. Moving the dial writes back to the frequency setting. Clicks on the
 * diagram's rectangle toggle the mode setting, and clicks on its circle open the dial. The
 * right-click menu shows only the items whose codes DrawingContextMenuPop builds for the object
 * under the cursor.
 */
namespace RaltaLia.CyriNia.GalveVel
{
	using System;
	using System.Drawing; 
	using System.Reflection;
	using System.Threading;
	using System.Windows.Forms;
	using System.Resources;
	using System.ComponentModel;
	using RaltaLia; 
	using RaltaLia.CyriNia;
	using RaltaLia.Acq;
	using RaltaLia.Drawing;
	using RaltaLia.Localization;
	using RaltaLia.Util;
	using RaltaLia.Windows.GuiComponents;
    using RaltaLia.Windows.Forms;

    public class PcmPreFilteringDocument : TpDrawingCmDocument, ITranslatableContainer
	{
        /// <summary>
        /// Context-menu entry with code and id "Frequency"; MenuItemClick catches that id and opens
        /// the frequency dial.
        /// </summary>
        private System.Windows.Forms.MenuItem freqMenuItem;
        System.ComponentModel.IContainer components;
        /// <summary>
        /// Frequency dial created once in the constructor and reused; it is shown again rather than
        /// recreated each time it is opened.
        /// </summary>
        protected FrequencyForm frequencyForm;

        public PcmPreFilteringDocument() : base (MelvoTo.GetApp().CurrentModule.AcqFactory) 
		{
			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;
			// Must run before the next line, because InitializeComponent creates the
			// languageProvider registered there.
			InitializeComponent();

			// xml loading stuff
			LVLanguage.LanguagePropertyProviderHashtable.Add(this,languageProvider);
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			mXmlRessource = "RaltaLia.CyriNia.GalveVel.Resources.XmlDiagrams.PcmPreFiltering.xml";
			mRessourcesFile  = "PcmPreFiltering_res";
            mSchemasDisplayPanel.MaxPreviousViews = 200;

			// pop-up menu
            contextMenu.Codes = new string[] {"None", "Always", "Default", "Probes", "Frequency" };
			this.InitializeControl();

            // Max and min zoom level
            mSchemasDisplayPanel.SetZoomBounds(0.1f,5.0f);

            // Frequency form
            frequencyForm = new FrequencyForm();
            frequencyForm.Text = LVLanguage.GetText("LKEY2_99", Assembly.GetExecutingAssembly());
            // The dial ranges from 200 to 10000 in fine steps of 100, and it starts from the
            // current frequency setting.
            frequencyForm.Min = 200;
            frequencyForm.Max = 10000;
            frequencyForm.FineStep = 100;
            frequencyForm.Value = (int)settings[0].Value;

            // Components
            Controls.Add(mSchemasDisplayPanel);
            mSchemasDisplayPanel.CursorPan = new Cursor(GetType(),"Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(GetType(),"Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(GetType(),"Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(GetType(),"Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(GetType(),"Resources.CursorPickHand.cur");
			mSchemasDisplayPanel.BackColor = Color.FromArgb(220,255,220);

            // Settings
            settings[18].SettingChanged += new EventHandler(OnSettingChanged);
            settings[0].SettingChanged += new EventHandler(OnSettingChanged);
            settings[1].SettingChanged += new EventHandler(OnSettingChanged);
            frequencyForm.ValueChanged += new KnobButtonChanged(OnFrequencyFormValueChanged);

            // Interactive
            mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);

            // Sets the label text and line visibility to match the current settings before the
            // first display.
            SynchronizeDrawing();
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_11");
            mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_0");
            // SynchronizeDrawing writes this label's text itself from language keys, so automatic
            // translation is turned off for it; OnTranslate re-runs SynchronizeDrawing instead.
            SetDoTranslation("MultiText_31", false);
            SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

        /// <summary>
        /// Rebuilds the mode-dependent parts of the diagram from the settings and then repaints.
        /// Only one line of each pair is visible at a time.
        /// </summary>
        public void SynchronizeDrawing()
        {
            LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;
            LVMultiText text = (LVMultiText)GetObject("MultiText_31");

            LVVectorObject losslessLine = GetObject("Segment_60");
            LVVectorObject filteringLine = GetObject("Segment_65");
            LVPolyline connectionLineDual = (LVPolyline)GetObject("Segment_66");
            LVPolyline connectionLine = (LVPolyline)GetObject("Segment_67");

            // On shows the lossless path with text LKEY2_97; any other value shows the filtering
            // path with LKEY2_98.
            if ((OnOffEnum)settings[1].Value == OnOffEnum.On)
            {
                text.Text = LVLanguage.GetText("LKEY2_97", Assembly.GetExecutingAssembly());
                losslessLine.IsVisible = true;
                filteringLine.IsVisible = false;
            }
            else
            {
                text.Text = LVLanguage.GetText("LKEY2_98", Assembly.GetExecutingAssembly());
                losslessLine.IsVisible = false;
                filteringLine.IsVisible = true;
            }

            // Only Filtering selects the single connection line; every other value shows the dual
            // one.
            if ((ShownConnections)settings[18].Value == ShownConnections.Filtering)
            {
                connectionLineDual.IsVisible = false;
                connectionLine.IsVisible = true;
            }
            else
            {
                connectionLineDual.IsVisible = true;
                connectionLine.IsVisible = false;
            }

            Refresh();
        }

        public void OnSettingChanged(object sender, EventArgs args)
        {
            // Ids 1 and 18 change what is drawn; Id 0 only moves the dial. Any other Id is
            // ignored.
            switch (((LVSetting)sender).Id)
            {
                case 1:
                    SynchronizeDrawing();
                    break;
                case 0:
                    // If the dial raises ValueChanged again, OnFrequencyFormValueChanged finds the
                    // values equal and stops the round trip.
                    frequencyForm.Value = (int)((LVSetting)sender).Value;
                    break;
                case 18:
                    SynchronizeDrawing();
                    break;
            }
        }

        /// <summary>
        /// Gets the translation resource manager
        /// </summary>
        public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

        /// <summary>
        /// Translates text
        /// </summary>
        public override void OnTranslate(object paramSender, EventArgs paramEvent)
        {
            base.OnTranslate(paramSender , paramEvent);

            // The null check lets the base class translate even before the dial has been created.
            if (frequencyForm!= null) 
				frequencyForm.Text = LVLanguage.GetText("LKEY2_99", Assembly.GetExecutingAssembly());

            SynchronizeDrawing();
        }

        /// <summary>
        /// Numbers the diagram's two test points 1 and 2 before the base class prepares them.
        /// </summary>
        protected override void PrepareTps()
		{
			LVTestPoint tp1 = (LVTestPoint)GetObject("TestPoint_0");
			tp1.TP = 1;
            tp1.Instruments = (LVInstruments)19;
			LVTestPoint tp2 = (LVTestPoint)GetObject("TestPoint_1");
			tp2.TP = 2;
            tp2.Instruments = (LVInstruments)19;
			base.PrepareTps();
		}

        protected override void DrawingContextMenuPop(object sender, EventArgs e)
        {
            base.DrawingContextMenuPop(sender, e);

            // Builds a comma list of codes. For example, a right-click on the circle with no probe
            // under it gives "Always, Frequency".
            string codes = "Always";

            // Drawing
            bool onDrawing = true;
            if (((LVContextMenuPopEventArgs)e).ProbeId != -1)
            {
                codes += ", Probes";
                // A probe or the circle suppresses the plain drawing items, so "Default" is added
                // only when neither is hit.
                onDrawing = false;
            }
            // Each match appends its code again, so a circle listed twice would add "Frequency"
            // twice.
            for (int i = 0; i < ((LVContextMenuPopEventArgs)e).ObjectId.Length; i++)
            {
                if (((LVContextMenuPopEventArgs)e).ObjectId[i] == "CIRCLE_0")
                {
                    codes += ", Frequency";
                    onDrawing = false;
                }
            }
            if (onDrawing)
            {
                codes += ", Default";
            }

            contextMenu.SetCode(codes);
        }

        protected override void MenuItemClick(object sender, EventArgs e)
        {
            // Menu ids other than "Frequency" go to the base class.
            if (((LVModuleMenuEventArgs)e).Id == "Frequency")
            {
                frequencyForm.Show();
            }
            else
            {
                base.MenuItemClick(sender, e);
            }
        }

        private void InteractiveMouseClick(object sender, EventArgs e)
        {
            switch (((LVInteractionEventArgs)e).ID)
            {
                case "RECTANGLE_11":
                    // Only a left single click toggles the mode. Repainting is left to
                    // OnSettingChanged and is not done here.
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
                    {
                        if ((OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[1].Value == OnOffEnum.On)
                        {
                            MelvoTo.GetApp().CurrentModule.Settings[1].Value = OnOffEnum.Off;
                        }
                        else
                        {
                            MelvoTo.GetApp().CurrentModule.Settings[1].Value = OnOffEnum.On;
                        }
                    }				
                    break;
                case "CIRCLE_0":
                    if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
                    {
                        frequencyForm.Show();
                    }
                    break;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Adds the frequency item to the inherited context menu and gives the inherited view items
        /// their translation keys.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.languageProvider = new LVLanguagePropertyProvider(this.components);
            this.freqMenuItem = new System.Windows.Forms.MenuItem();

            // contextMenu
            contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                    this.freqMenuItem});

            // languageProvider
            this.languageProvider.SetTranslationID(panMenuItem, "LKEY2_140");
            this.languageProvider.SetTranslationID(zoomMenuItem, "LKEY2_141");
            this.languageProvider.SetTranslationID(zoomWindowMenuItem, "LKEY2_142");
            this.languageProvider.SetTranslationID(homeMenuItem, "LKEY2_143");
            this.languageProvider.SetTranslationID(PreviousViewMenuItem, "LKEY2_144");

            // freqMenuItem
            this.codeProvider.SetCode(this.freqMenuItem, "Frequency");
            this.idProvider.SetId(this.freqMenuItem, "Frequency");
            this.freqMenuItem.Index = 7;
            this.freqMenuItem.Text = "Adjust Frequency...";
            this.languageProvider.SetTranslationID(this.freqMenuItem, "LKEY2_100");

            // PcmPreFilteringDocument
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1292, 1015);
            this.DockPadding.All = 2;
            this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "PcmPreFilteringDocument";
            this.mHelpProvider.SetShowHelp(this, true);
            this.Load += new EventHandler(OnLoad);
        }
        #endregion

        /// <summary>
        /// Registers the dial as an owned form of the module window.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            LVModule module = MelvoTo.GetApp().CurrentModule;
            module.ModuleForm.AddOwnedForm(frequencyForm);
        }

        private void OnFrequencyFormValueChanged(KnobButtonEventArgs e)
        {
            LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;
            // The comparison skips writing an unchanged value back to the setting.
            if ((int)settings[0].Value != (int)e.Value) settings[0].Value = (int)e.Value;
        }
    }
}
