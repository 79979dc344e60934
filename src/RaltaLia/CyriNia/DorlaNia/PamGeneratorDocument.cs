/*
 * Shows a signal generator as an interactive diagram and keeps the diagram, two knob dialogs and
 * the module's generator settings in step. Clicks on marked shapes toggle the Mode, prefiltering
 * and filter-order settings, or open the gain and frequency dialogs. Knob changes are written into
 * the settings. Setting changes come back through OnSettingChanged, which either redraws the
 * labels and segments with SynchronizeDrawing or moves a knob to the new value. The constructor
 * must build the panel, the forms and the event hooks before the first SynchronizeDrawing, because
 * that method reads diagram objects and settings straight away.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using RaltaLia.Windows.Forms;

using RaltaLia.Drawing;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Localization;

namespace RaltaLia.CyriNia.DorlaNia
{
    public class PamGeneratorDocument : CyriNia.TpDrawingCmDocument, ITranslatableContainer
    {
        /// <summary>
        /// Context-menu entry whose code and id are both "Gain", so MenuItemClick sends it to the
        /// gain dialog.
        /// </summary>
        protected MenuItem gainMenuItem;
        private System.Windows.Forms.MenuItem freqMenuItem;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Knob dialogs created once in the constructor and reused: each menu or diagram click only
        /// calls Show on the same instance.
        /// </summary>
        protected GainForm gainForm;
        protected FrequencyForm frequencyForm;

        public PamGeneratorDocument() : base(MelvoTo.GetApp().CurrentModule.AcqFactory)
        {
            // This call is required by the RaltaLia Form Designer.
            InitializeComponent();

            // Set Language property
            LVLanguage.LanguagePropertyProviderHashtable.Add (this, this.languageProvider);

            // Create the drawing panel
            mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
            // Complete information needed, xmlFileName/ressource
            // Local ressources file ( not global ressources )
            mXmlRessource = "RaltaLia.CyriNia.DorlaNia.Resources.XmlDiagrams.PamGenerator.xml";
            mRessourcesFile = "PamGenerator_res";

            // Keeps up to 200 earlier views for the panel's previous-view history.
            mSchemasDisplayPanel.MaxPreviousViews = 200;

            // Replaces the code list set in InitializeComponent with one that also has "Default",
            // which DrawingContextMenuPop relies on when no probe or knob shape was hit.
            contextMenu.Codes = new string[] { "None", "Always", "Default", "Probes", "Gain", "Frequency" };

            InitializeControl ();
            // Zoom is limited to between one tenth and five times the drawing's size.
            mSchemasDisplayPanel.SetZoomBounds (0.1f, 5.0f);

            gainForm = new GainForm();
            gainForm.Text = LVLanguage.GetText("LKEY2_44", Assembly.GetExecutingAssembly());
            // The gain knob spans 0 to 1, so a fine step of 0.1 gives ten steps from one end to
            // the other.
            gainForm.Min = 0.0f;
            gainForm.Max = 1.0f;
            gainForm.FineStep = 0.1f;
            // The knob starts at the stored setting, so reopening the document shows the current
            // gain rather than the range minimum.
            gainForm.Value = (float) MelvoTo.GetApp().CurrentModule.Settings [(int) PamSettings.Setting.GeneratorGain].Value;
            gainForm.ValueChanged += new KnobButtonChanged(gainForm_ValueChanged);

            frequencyForm = new FrequencyForm();
            frequencyForm.Text = LVLanguage.GetText("LKEY2_56", Assembly.GetExecutingAssembly());
            // The frequency knob spans 300 to 8000 in fine steps of 100, which gives (8000 - 300)
            // / 100 = 77 steps.
            frequencyForm.Min = 300;
            frequencyForm.Max = 8000;
            frequencyForm.FineStep = 100.0f;
            frequencyForm.Value = (int) MelvoTo.GetApp().CurrentModule.Settings [(int) PamSettings.Setting.GeneratorFilterFreq].Value;
            frequencyForm.ValueChanged += new KnobButtonChanged(frequencyForm_ValueChanged);
            Controls.Add (mSchemasDisplayPanel);

            // Set the different cursor for interractive functions
            mSchemasDisplayPanel.CursorPan = new Cursor (GetType(), "Resources.CursorOpenedHand.cur");
            mSchemasDisplayPanel.CursorGrab = new Cursor (GetType(), "Resources.CursorClosedHand.cur");
            mSchemasDisplayPanel.CursorZoom = new Cursor (GetType(), "Resources.CursorZoom.cur");
            mSchemasDisplayPanel.CursorZoomWindow = new Cursor (GetType(), "Resources.CursorZoomWindow.cur");
            mSchemasDisplayPanel.CursorPutProbe = new Cursor (GetType(), "Resources.CursorPickHand.cur");

            mSchemasDisplayPanel.BackColor = Color.LightGoldenrodYellow;

            // All five settings shown by this document share one handler, which tells them apart
            // by the setting's Id.
            MelvoTo.GetApp().CurrentModule.Settings [(int) PamSettings.Setting.GeneratorGain].SettingChanged += new EventHandler(OnSettingChanged);
            MelvoTo.GetApp().CurrentModule.Settings [(int) PamSettings.Setting.GeneratorFilterFreq].SettingChanged += new EventHandler(OnSettingChanged);
            MelvoTo.GetApp().CurrentModule.Settings [(int) PamSettings.Setting.Mode].SettingChanged += new EventHandler(OnSettingChanged);
            MelvoTo.GetApp().CurrentModule.Settings [(int) PamSettings.Setting.GeneratorPrefiltering].SettingChanged += new EventHandler(OnSettingChanged);
            MelvoTo.GetApp().CurrentModule.Settings [(int) PamSettings.Setting.GeneratorFilerOrder].SettingChanged += new EventHandler(OnSettingChanged);

            // Draws the labels and segments once from the current settings, since the handlers
            // above only react to later changes.
            SynchronizeDrawing ();

            // Only these shape names raise InteractiveMouseClick, and each one has a case in that
            // handler.
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_5");
            mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_0");
            mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_12");
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_9");
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_11");

            // These three labels get their text from SynchronizeDrawing, so the generic
            // translation is switched off for them and OnTranslate refreshes them instead.
            SetDoTranslation("MultiText_9", false);
            SetDoTranslation("MultiText_29", false);
            SetDoTranslation("MultiText_31", false);
            mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);
            // Applies the current thread's UI culture name, for example "fr-FR", to the whole
            // document.
            SetLanguage (System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
        }

        /// <summary>
        /// Fills three labels with localized text and shows one of two alternative segments for
        /// each two-state setting. Refresh at the end repaints the panel so the changes appear.
        /// </summary>
        public void SynchronizeDrawing ()
        {
            LVMultiText multiText;
            LVVectorObject segment;
            LVVectorObject segment2;

            multiText = (LVMultiText) GetObject ("MultiText_9");
            segment = GetObject ("Segment_16");
            segment2 = GetObject ("Segment_10");

            // Flat shows Segment_10 and hides Segment_16, and every other mode does the reverse.
            // Exactly one of the pair is visible after this step.
            if ((((PamSettings.Mode) MelvoTo.GetApp().CurrentModule.Settings[(int) PamSettings.Setting.Mode].Value) == PamSettings.Mode.Flat))
            {
                multiText.Text = LVLanguage.GetText("LKEY2_42", Assembly.GetExecutingAssembly()); // "Flat"
                segment.IsVisible = false;
                segment2.IsVisible = true;
            }
            else
            {
                multiText.Text = LVLanguage.GetText("LKEY2_43", Assembly.GetExecutingAssembly()); // "Natural"
                segment.IsVisible = true;
                segment2.IsVisible = false;
            }

            multiText = (LVMultiText) GetObject ("MultiText_29");
            segment = GetObject ("Segment_17");
            segment2 = GetObject ("Segment_19");
            // Prefiltering On shows Segment_17, and Off or any other value shows Segment_19.
            if ((OnOffEnum) MelvoTo.GetApp().CurrentModule.Settings [(int) PamSettings.Setting.GeneratorPrefiltering].Value == OnOffEnum.On)
            {
                multiText.Text = LVLanguage.GetText("LKEY2_59", Assembly.GetExecutingAssembly());
                segment.IsVisible = true;
                segment2.IsVisible = false;
            }
            else
            {
                multiText.Text = LVLanguage.GetText("LKEY2_60", Assembly.GetExecutingAssembly());
                segment.IsVisible = false;
                segment2.IsVisible = true;
            }

            multiText = (LVMultiText) GetObject ("MultiText_31");
            // Only the _2th order picks the first text, and any other order value falls through to
            // the second.
            if ((((PamSettings.Order4) MelvoTo.GetApp().CurrentModule.Settings[(int) PamSettings.Setting.GeneratorFilerOrder].Value) == PamSettings.Order4._2th))
            {
                multiText.Text = LVLanguage.GetText("LKEY2_46", Assembly.GetExecutingAssembly()); // "2th
            }
            else
            {
                multiText.Text = LVLanguage.GetText("LKEY2_47", Assembly.GetExecutingAssembly()); // "4th
	        }

            Refresh ();
        }

        /// <summary>
        /// The diagram-state settings trigger a full redraw. Gain and frequency changes only move
        /// the matching knob, so knobs stay in step when the settings are changed elsewhere.
        /// </summary>
        public void OnSettingChanged (object sender, EventArgs args)
        {
            switch (((LVSetting) sender).Id)
            {
                case ((int) PamSettings.Setting.Mode):
                    SynchronizeDrawing();
                    break;
                case ((int) PamSettings.Setting.GeneratorPrefiltering):
                    SynchronizeDrawing();
                    break;
                case ((int) PamSettings.Setting.GeneratorFilerOrder):
                    SynchronizeDrawing();
                    break;
                case ((int) PamSettings.Setting.GeneratorGain):
                    // Moving the knob here may echo back through gainForm_ValueChanged, whose
                    // inequality check stops it from writing the same value again.
                    gainForm.Value = (float) ((LVSetting) sender).Value;
                    break;
                case ((int) PamSettings.Setting.GeneratorFilterFreq):
                    frequencyForm.Value = (int) ((LVSetting) sender).Value;
                    break;
            }
        }

        public System.Resources.ResourceManager GetRessMgr ()
        {
            return LVLanguage.GetTranslateResManager (System.Reflection.Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// After the base translation, the dialog titles and the three labels excluded from generic
        /// translation are set again in the new language.
        /// </summary>
        public override void OnTranslate(Object paramSender, EventArgs paramEvent)
        {
            // Call the base class to translate
            base.OnTranslate(paramSender, paramEvent);

            // The forms are null until the constructor creates them, so a call made before that
            // point skips them.
            if (gainForm != null)
            {
                gainForm.Text = LVLanguage.GetText("LKEY2_44", Assembly.GetExecutingAssembly());
            }

            if (frequencyForm != null)
            {
                frequencyForm.Text = LVLanguage.GetText("LKEY2_56", Assembly.GetExecutingAssembly());
            }

            SynchronizeDrawing();
        }

        /// <summary>
        /// Gives the eight test points their TP numbers 1 to 8 before the base class handles them.
        /// The numbers do not follow the object names: TestPoint_7 gets 2 and TestPoint_1 gets 3.
        /// </summary>
        protected override void PrepareTps ()
        {
            LVTestPoint tp;

			tp = (LVTestPoint) GetObject ("TestPoint_0");
			tp.TP = 1;
			tp.Instruments = LVInstruments.TRMS | LVInstruments.OSCILLOSCOPE;

			tp = (LVTestPoint) GetObject ("TestPoint_7");
			tp.TP = 2;
			tp.Instruments = LVInstruments.TRMS | LVInstruments.OSCILLOSCOPE;

            tp = (LVTestPoint) GetObject ("TestPoint_1");
			tp.TP = 3;
			tp.Instruments = LVInstruments.TRMS | LVInstruments.OSCILLOSCOPE;

			tp = (LVTestPoint) GetObject ("TestPoint_2");
			tp.TP = 4;
			tp.Instruments = LVInstruments.TRMS | LVInstruments.OSCILLOSCOPE;

			tp = (LVTestPoint) GetObject ("TestPoint_3");
			tp.TP = 5;
			tp.Instruments = LVInstruments.TRMS | LVInstruments.OSCILLOSCOPE;

			tp = (LVTestPoint) GetObject ("TestPoint_4");
			tp.TP = 6;
			tp.Instruments = LVInstruments.TRMS | LVInstruments.OSCILLOSCOPE;

			tp = (LVTestPoint) GetObject ("TestPoint_5");
			tp.TP = 7;
			tp.Instruments = LVInstruments.TRMS | LVInstruments.OSCILLOSCOPE;

			tp = (LVTestPoint) GetObject ("TestPoint_6");
			tp.TP = 8;
			tp.Instruments = LVInstruments.TRMS | LVInstruments.OSCILLOSCOPE;

            base.PrepareTps ();
        }

        /// <summary>
        /// Builds the comma-separated menu code from what was under the cursor. A click on the gain
        /// circle with no probe gives "Always, Gain", and a click on empty drawing gives "Always,
        /// Default".
        /// </summary>
        protected override void DrawingContextMenuPop (object sender, EventArgs e)
        {
            base.DrawingContextMenuPop(sender, e);

            string strCode = "Always";
            bool noneFlag = true;

            // A ProbeId of -1 means no probe was hit, so the probe items stay hidden.
            if (((LVContextMenuPopEventArgs)e).ProbeId != -1)
            {
                strCode += ", Probes";
                noneFlag = false;
            }

            // Each matching id appends its code again, so an id listed twice appends its code
            // twice.
            for (int i=0; i < ((LVContextMenuPopEventArgs)e).ObjectId.Length; i++)
            {
                if (((LVContextMenuPopEventArgs)e).ObjectId[i] == "CIRCLE_0")		// Gain
                {
                    strCode += ", Gain";
                    noneFlag = false;
                }

                if (((LVContextMenuPopEventArgs)e).ObjectId[i] == "CIRCLE_12")  // Freq
                {
                    strCode += ", Frequency";
                    noneFlag = false;
                }
            } // for i

            // "Default" is added only when nothing specific was found: no probe and neither knob
            // circle.
            if (noneFlag)
            {
                strCode += ", Default";
            }

            contextMenu.SetCode(strCode);
        }

        /// <summary>
        /// Gain and Frequency open their dialogs, and every other item id goes to the base handler.
        /// </summary>
        protected override void MenuItemClick(Object sender, EventArgs e)
        {
            switch (((LVModuleMenuEventArgs) e).Id)
            {
                case "Gain":
                    gainForm.Show();
                    break;
                case "Frequency":
                    frequencyForm.Show();
                    break;
                default:
                    base.MenuItemClick(sender, e);
                    break;
            } // switch
        }

        /// <summary>
        /// Reacts only to a left-button click. Each rectangle flips a setting between two values,
        /// and the redraw follows through OnSettingChanged, not here.
        /// </summary>
        private void InteractiveMouseClick (object sender, EventArgs e)
        {
            switch (((LVInteractionEventArgs) e).ID)
            {
                case "RECTANGLE_5":
                    if ((((LVInteractionEventArgs) e).Button == MouseButton.Left) && (((LVInteractionEventArgs) e).Event == MouseEvent.Click))
                    {
                        // Flat becomes Natural, and any other mode becomes Flat.
                        if ((PamSettings.Mode) MelvoTo.GetApp().CurrentModule.Settings[(int) PamSettings.Setting.Mode].Value == PamSettings.Mode.Flat)
                        {
                            MelvoTo.GetApp().CurrentModule.Settings[(int) PamSettings.Setting.Mode].Value = PamSettings.Mode.Natural;
                        }
                        else
                        {
                            MelvoTo.GetApp().CurrentModule.Settings[(int) PamSettings.Setting.Mode].Value = PamSettings.Mode.Flat;
                        }
                    }
                break;

                case "RECTANGLE_9":
                    if ((((LVInteractionEventArgs) e).Button == MouseButton.Left) && (((LVInteractionEventArgs) e).Event == MouseEvent.Click))
                    {
                        if ((OnOffEnum) MelvoTo.GetApp().CurrentModule.Settings[(int) PamSettings.Setting.GeneratorPrefiltering].Value == OnOffEnum.On)
                        {
                            MelvoTo.GetApp().CurrentModule.Settings[(int) PamSettings.Setting.GeneratorPrefiltering].Value = OnOffEnum.Off;
                        }
                        else
                        {
                            MelvoTo.GetApp().CurrentModule.Settings[(int) PamSettings.Setting.GeneratorPrefiltering].Value = OnOffEnum.On;
                        }
                    }
                break;

                case "RECTANGLE_11":
                    if ((((LVInteractionEventArgs) e).Button == MouseButton.Left) && (((LVInteractionEventArgs) e).Event == MouseEvent.Click))
                    {
                        // _2th becomes _4th, and any other order becomes _2th.
                        if ((PamSettings.Order4) MelvoTo.GetApp().CurrentModule.Settings[(int) PamSettings.Setting.GeneratorFilerOrder].Value == PamSettings.Order4._2th)
                        {
                            MelvoTo.GetApp().CurrentModule.Settings[(int) PamSettings.Setting.GeneratorFilerOrder].Value = PamSettings.Order4._4th;
                        }
                        else
                        {
                            MelvoTo.GetApp().CurrentModule.Settings[(int) PamSettings.Setting.GeneratorFilerOrder].Value = PamSettings.Order4._2th;
                        }
                    }
                break;

                case "CIRCLE_0":
                    if ((((LVInteractionEventArgs) e).Button == MouseButton.Left) && (((LVInteractionEventArgs) e).Event == MouseEvent.Click))
                    {
                        gainForm.Show ();
                    }
                break;

                case "CIRCLE_12":
                    if ((((LVInteractionEventArgs) e).Button == MouseButton.Left) && (((LVInteractionEventArgs) e).Event == MouseEvent.Click))
                    {
                        frequencyForm.Show ();
                    }
                break;
            } // switch
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
            this.freqMenuItem = new System.Windows.Forms.MenuItem();
            this.gainMenuItem = new System.Windows.Forms.MenuItem();
            this.contextMenu.Codes = new string[] {"None", "Always", "Probes", "Gain", "Frequency"};
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
						this.gainMenuItem,
						this.freqMenuItem});
            this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_64");
            this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_65");
            this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_66");
            this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_67");
            this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_68");
            this.languageProvider.SetTranslationID(this.disconnectProbeMenuItem, "LKEY2_69");
            this.codeProvider.SetCode(this.freqMenuItem, "Frequency");
            this.idProvider.SetId(this.freqMenuItem, "Frequency");
            this.freqMenuItem.Index = 8;
            this.freqMenuItem.Text = "Adjust Frequency...";
            this.languageProvider.SetTranslationID(this.freqMenuItem, "LKEY2_58");
            this.codeProvider.SetCode(this.gainMenuItem, "Gain");
            this.idProvider.SetId(this.gainMenuItem, "Gain");
            this.gainMenuItem.Index = 7;
            this.gainMenuItem.Text = "Adjust Gain...";
            this.languageProvider.SetTranslationID(this.gainMenuItem, "LKEY2_70");
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1292, 1015);
            this.DockPadding.All = 2;
            this.Name = "PamGeneratorDocument";
            this.mHelpProvider.SetShowHelp(this, true);
            this.Load += new System.EventHandler(this.OnLoad);
        }

        #endregion

        private void OnLoad (object sender, EventArgs e)
        {
            // Registers both dialogs as owned forms of the module window, so Windows Forms keeps
            // them above that window and minimizes and closes them with it.
            MelvoTo.GetApp().CurrentModule.ModuleForm.AddOwnedForm (gainForm);
            MelvoTo.GetApp().CurrentModule.ModuleForm.AddOwnedForm (frequencyForm);
        }

        /// <summary>
        /// The cast to int drops the fraction, so a knob value of 1250.7 is stored as 1250. The
        /// check skips writing when the setting already holds that value.
        /// </summary>
        private void frequencyForm_ValueChanged (KnobButtonEventArgs e)
        {
            if ((int) MelvoTo.GetApp().CurrentModule.Settings [(int) PamSettings.Setting.GeneratorFilterFreq].Value != (int) e.Value)
            {
                MelvoTo.GetApp().CurrentModule.Settings [(int) PamSettings.Setting.GeneratorFilterFreq].Value = (int) e.Value;
            }
        }

        private void gainForm_ValueChanged (KnobButtonEventArgs e)
        {
            // Writes only on a real difference, so a knob update coming from OnSettingChanged does
            // not set the same gain again.
            if ((float) MelvoTo.GetApp().CurrentModule.Settings [(int) PamSettings.Setting.GeneratorGain].Value != e.Value)
            {
                MelvoTo.GetApp().CurrentModule.Settings [(int) PamSettings.Setting.GeneratorGain].Value = e.Value;
            }
        }
    }
}
