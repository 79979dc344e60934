/*
 * Builds and drives an interactive block diagram of an ADSL transmitter. The constructor loads an
 * embedded XML drawing into a display panel, subscribes to eleven module settings and registers
 * the clickable shapes. A click either flips an on/off or opened/closed setting, opens a
 * polynomial editor, or, in ADSL constellation mode, pops up one of the data tables kept in
 * dataPoints. Setting changes return through OnSettingChanged, and SynchronizeDrawing then redraws
 * the switch segments and the ENABLED/DISABLED labels. The module form's ModeLive and UpdateData
 * events set displaysDisabled and hide or re-show the tables. UpdateValues writes CRC and
 * frame-counter values into the drawing, and every repaint goes through RefreshThreadSafe so that
 * callers on other threads are marshalled to the UI thread.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using RaltaLia.CyriNia;
using RaltaLia;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.X;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Drawing;
using System.Reflection;
using System.Resources;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.CyriNia.SyvoRix
{
    /// <summary>
    /// Summary description for AdslTransmitterDocument.
    /// </summary>
    public partial class AdslTransmitterDocument : TpDrawingCmDocument, ITranslatableContainer
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Table helpers in creation order. The upper-case int fields below are positions in this
        /// list, so it must be filled by PrepareTableHelpers before any of them is used.
        /// </summary>
        private ArrayList dataPoints;
        /// <summary>
        /// Holds a position in dataPoints taken from the return value of ArrayList.Add, as do the
        /// other upper-case ints below. All of them stay 0 until PrepareTableHelpers runs.
        /// </summary>
        private int DATA;
        private int SC_IN;
        private int SC_OUT;
        private int REED_SOL;
        private int INTERL;
        private int BIT_TABLE;
        private int CONST_ENCO;
        private int SYMBOLE;
        private int HERM_IN;
        private int HERM_OUT;
        private int IDFT;
        private int DAC10;
        /// <summary>
        /// Tone table opened in edit mode from the tone-ordering block. The ModeLive and UpdateData
        /// handlers skip it, and CloseDataPointTables does not list it.
        /// </summary>
        private int EDIT_TABLE;
        private int FLOAT2INT;
        /// <summary>
        /// Starts true, so UpdateValues shows "--" placeholders and hides the four indicator
        /// segments until the module form raises UpdateData. ModeLive sets it back to true.
        /// </summary>
        private bool displaysDisabled = true;

        /// <summary>
        /// Order matters in this constructor. The language provider created by InitializeComponent
        /// is registered before anything is translated, and the panel and the XML resource names
        /// are assigned before the base InitializeControl is called. Every lookup of a named shape
        /// comes after that call, and the click handler is attached only once the tables exist.
        /// </summary>
        public AdslTransmitterDocument()
            : base(MelvoTo.GetApp().CurrentModule.AcqFactory)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Hashtable.Add throws on a duplicate key, so this registration can run only once per
            // document instance. It needs languageProvider, which InitializeComponent creates.
            LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

            // initialize mSchemasDisplayPanel here, because InteractiveDisplayPanel replace for the advanced control.
            mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);

            // Load the basic xml
            mXmlRessource = "RaltaLia.CyriNia.SyvoRix.Resources.XmlDiagrams.AdslTransmitter.xml";
            mRessourcesFile = "AdslTransmitter_res";

            mSchemasDisplayPanel.MaxPreviousViews = 200;

            this.InitializeControl();

            mSchemasDisplayPanel.SetZoomBounds(0.1f, 5);
            this.Controls.Add(mSchemasDisplayPanel);

            // Each cursor is read from a manifest resource located relative to this type's
            // namespace. The .cur files must therefore stay embedded under Resources with these
            // exact names, or the Cursor constructor fails.
            mSchemasDisplayPanel.CursorPan = new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
            mSchemasDisplayPanel.CursorGrab = new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
            mSchemasDisplayPanel.CursorZoom = new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorZoom.cur");
            mSchemasDisplayPanel.CursorZoomWindow = new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
            mSchemasDisplayPanel.CursorPutProbe = new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorPickHand.cur");

            mSchemasDisplayPanel.BackColor = Color.LightGoldenrodYellow;

            // link to the different tables settings change event
            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.MSG_DATA].SettingChanged += new EventHandler(OnSettingChanged);
            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.SCRIMBLER_ENABLE].SettingChanged += new EventHandler(OnSettingChanged);
            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.RS_ENABLE].SettingChanged += new EventHandler(OnSettingChanged);
            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.INTERLEAVER_OPEN].SettingChanged += new EventHandler(OnSettingChanged);
            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.DESCRIMBLER_ENABLE].SettingChanged += new EventHandler(OnSettingChanged);
            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.ENCODER_OPEN].SettingChanged += new EventHandler(OnSettingChanged);
            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.AUTO_BIT_TABLE].SettingChanged += new EventHandler(OnSettingChanged);
            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.RS_POLYNOM].SettingChanged += new EventHandler(OnSettingChanged);
            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.CRC_POLYNOM].SettingChanged += new EventHandler(OnSettingChanged);
            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.MSG_BYTE_COUNT].SettingChanged += new EventHandler(OnSettingChanged);
            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.BNC_SOURCE].SettingChanged += new EventHandler(OnSettingChanged);

            // display the initial value
			this.SynchronizeDrawing();

            // prepare the getter
            this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_22");//tx_scrambling_interactive_link
            // Each ID registered in this list has a matching case in InteractiveMouseClick. Keep
            // both places in step when adding or removing a clickable shape.
            this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_30"); //tx_encoder
            this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_32"); //tx_crc
            this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_33"); //tx_interleaver_open
            this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_35"); //tx_interleaver_delay
            this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_36"); //tx_rs
            this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_38"); //tx_scrambler
            this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_43"); //tx_tone_ordering
            this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_45"); //tx_power
            this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_55"); //tx_constelation
            this.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_0"); //tx_o_data
            this.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_1"); //tx_o_scrambling_in
            this.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_2"); //tx_o_scrambling_out
            this.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_3"); //tx_o_rs_out
            this.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_4"); //tx_o_interleaver_in
            this.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_5"); //tx_o_tone_ordering
            this.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_7"); //tx_o_constellation_enco
            this.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_8"); //tx_o_herm_in
            this.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_9"); //tx_o_herm_out
            this.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_10"); //tx_o_idft
            this.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_11"); //tx_o_dac10
            this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_58"); //tx_o_data_complex
            this.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_12"); //tx_o_constellation_enco_complex
            this.mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_13"); //tx_o_float2int_complex
            this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_40"); //tx_trellis_coder

            //Do not translate the "Multitext" used to display numeric values... it breaks their calculated location
            SetDoTranslation("MultiText_74", false);
            // All eight shapes excluded from translation are texts this class overwrites at run
            // time. SynchronizeDrawing writes ENABLED/DISABLED into 74, 78, 81, 90 and 113, and
            // UpdateValues writes CRC and counter values into 66, 71 and 72.
            SetDoTranslation("MultiText_78", false);
            SetDoTranslation("MultiText_81", false);
            SetDoTranslation("MultiText_90", false);
          	SetDoTranslation("MultiText_66",false);
            SetDoTranslation("MultiText_71", false);
            SetDoTranslation("MultiText_72", false);
            SetDoTranslation("MultiText_113", false);

            // prepare the DataTables
            PrepareTableHelpers();

            // display graphic object and table
            if ((AdslSettings.BncSource)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.BNC_SOURCE].Value == AdslSettings.BncSource.transmitter)
            {
                // The constellation output is shown only when the BNC source is the transmitter.
                // OnSettingChanged repeats the same choice whenever BNC_SOURCE changes later.
                ShowConstellationOutput(true);
            }
            else
            {
                ShowConstellationOutput(false);
            }

            // The click handler is attached only after PrepareTableHelpers has run, because most
            // of its cases index dataPoints through the fields filled there.
            mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);
            // Runs last, so every shape, table and editor reference set up above already exists
            // when the current UI culture's language is applied.
            SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
        }
        protected override void Dispose(bool disposing)
        {
            DestroyHandle();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Does nothing unless the constellation mode setting equals CSTL_MODE_ADSL. That is the
        /// same gate the DATAPOINT double-clicks in InteractiveMouseClick use.
        /// </summary>
        public void OpenInterleaverOutputDP()
        {
            // this method is called from the public settings datapoint... "tx_settings_constellation_display_mode"
            if ((int)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.CONSTELLATIONMODE].Value == AdslConstants.CSTL_MODE_ADSL)
            {
                ((AdslByteTableHelper)dataPoints[INTERL]).Show();
            }
        }
        /// <summary>
        /// Opens the bits-per-tone table read-only under the same ADSL-mode gate. DisplayMode is
        /// set before every Show, exactly as in the DATAPOINT_5 click case.
        /// </summary>
        public void OpenToneOrderingOutputDP()
        {
            if ((int)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.CONSTELLATIONMODE].Value == AdslConstants.CSTL_MODE_ADSL)
            {
                ((AdslToneTableHelper)dataPoints[BIT_TABLE]).DisplayMode = AdslToneTableForm.EditMode.ReadOnly;
                ((AdslToneTableHelper)dataPoints[BIT_TABLE]).Show();
            }
        }
        /// <summary>
        /// Rebuilds the drawing's switches and status labels from the module settings alone, so it
        /// can safely run any number of times, after any setting or language change. Each
        /// opened/closed setting shows one of two segments and hides the other. Each on/off setting
        /// writes the translated ENABLED or DISABLED text into its label.
        /// </summary>
        public void SynchronizeDrawing()
        {
            // boutons
            if ((OpenedClosedEnum)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.ENCODER_OPEN].Value == OpenedClosedEnum.Closed)
            {
                // Encoder closed shows Segment_58 and hides Segment_59, and opened reverses the
                // pair, so exactly one of the two is visible at a time.
                this.GetObject("Segment_58").IsVisible = true;
                this.GetObject("Segment_59").IsVisible = false;
            }
            else
            {
                this.GetObject("Segment_58").IsVisible = false;
                this.GetObject("Segment_59").IsVisible = true;
            }

            // The interleaver uses the same two-segment scheme with Segment_61 for closed and
            // Segment_62 for any other value.
            if ((OpenedClosedEnum)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.INTERLEAVER_OPEN].Value == OpenedClosedEnum.Closed)
            {
                this.GetObject("Segment_61").IsVisible = true;
                this.GetObject("Segment_62").IsVisible = false;
            }
            else
            {
                this.GetObject("Segment_61").IsVisible = false;
                this.GetObject("Segment_62").IsVisible = true;
            }

            // The label text is fetched through LVLanguage on every call rather than cached.
            // Calling this again after a language change, as OnTranslate does, therefore relabels
            // MultiText_81 for SCRIMBLER_ENABLE.
            if ((OnOffEnum)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.SCRIMBLER_ENABLE].Value == OnOffEnum.On)
            {
                ((LVMultiText)this.GetObject("MultiText_81")).Text = LVLanguage.GetText("LKEY2_9", System.Reflection.Assembly.GetExecutingAssembly()); //"ENABLED" 
            }
            else
            {
                ((LVMultiText)this.GetObject("MultiText_81")).Text = LVLanguage.GetText("LKEY2_10", System.Reflection.Assembly.GetExecutingAssembly()); //"DISABLED"
            }

            // DESCRIMBLER_ENABLE fills MultiText_74. This is the setting flipped from the drawing
            // by the RECTANGLE_22 click.
            if ((OnOffEnum)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.DESCRIMBLER_ENABLE].Value == OnOffEnum.On)
            {
                ((LVMultiText)this.GetObject("MultiText_74")).Text = LVLanguage.GetText("LKEY2_9", System.Reflection.Assembly.GetExecutingAssembly()); //"ENABLED" 
            }
            else
            {
                ((LVMultiText)this.GetObject("MultiText_74")).Text = LVLanguage.GetText("LKEY2_10", System.Reflection.Assembly.GetExecutingAssembly()); //"DISABLED"
            }

            // Besides its label, AUTO_BIT_TABLE swaps Segment_72 and Segment_73. It also moves the
            // second point of Segment_74 between the two fixed Y values below, one for On and one
            // for any other value.
            if ((OnOffEnum)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.AUTO_BIT_TABLE].Value == OnOffEnum.On)
            {
                ((LVMultiText)this.GetObject("MultiText_90")).Text = LVLanguage.GetText("LKEY2_9", System.Reflection.Assembly.GetExecutingAssembly()); //"ENABLED" 
                this.GetObject("Segment_72").IsVisible = false;
                this.GetObject("Segment_73").IsVisible = true;
                this.GetObject("Segment_74").Points[1].Y = 7.71061516f;
            }
            else
            {
                ((LVMultiText)this.GetObject("MultiText_90")).Text = LVLanguage.GetText("LKEY2_10", System.Reflection.Assembly.GetExecutingAssembly()); //"DISABLED"
                this.GetObject("Segment_72").IsVisible = true;
                this.GetObject("Segment_73").IsVisible = false;
                this.GetObject("Segment_74").Points[1].Y = 7.555F;
            }

            // RS_ENABLE fills MultiText_78. The RECTANGLE_35 click flips it.
            if ((OnOffEnum)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.RS_ENABLE].Value == OnOffEnum.On)
            {
                ((LVMultiText)this.GetObject("MultiText_78")).Text = LVLanguage.GetText("LKEY2_9", System.Reflection.Assembly.GetExecutingAssembly()); //"ENABLED" 
            }
            else
            {
                ((LVMultiText)this.GetObject("MultiText_78")).Text = LVLanguage.GetText("LKEY2_10", System.Reflection.Assembly.GetExecutingAssembly()); //"DISABLED"
            }

            // MSG_DATA fills MultiText_113. The RECTANGLE_58 click flips it.
            if ((OnOffEnum)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.MSG_DATA].Value == OnOffEnum.On)
            {
                ((LVMultiText)this.GetObject("MultiText_113")).Text = LVLanguage.GetText("LKEY2_9", System.Reflection.Assembly.GetExecutingAssembly()); //"ENABLED" 
            }
            else
            {
                ((LVMultiText)this.GetObject("MultiText_113")).Text = LVLanguage.GetText("LKEY2_10", System.Reflection.Assembly.GetExecutingAssembly()); //"DISABLED"
            }

            // setting value
            RefreshThreadSafe();
        }
        /// <summary>
        /// Builds the comma-separated code that selects which context-menu items apply: "Always",
        /// plus "Probes" when the click hit a probe or "Default" otherwise. For example, ProbeId 2
        /// gives "Always, Probes" and ProbeId -1 gives "Always, Default".
        /// </summary>
        protected override void DrawingContextMenuPop(object sender, EventArgs e)
        {
            // The base handler runs first. SetCode at the end then applies this class's code to
            // the menu.
            base.DrawingContextMenuPop(sender, e);

            string context = "Always";
            bool hasDefault = true;
            // The cast requires e to be an LVContextMenuPopEventArgs; any other argument type
            // throws InvalidCastException here.
            if (((LVContextMenuPopEventArgs)e).ProbeId != -1)
            {
                context += ", Probes";
                hasDefault = false;
            }
            if (hasDefault)
            {
                context += ", Default";
            }
            contextMenu.SetCode(context);
        }
        /// <summary>
        /// Creates the table helpers, each bound to the shared IIo object and to its own
        /// AdslParameter sources, and stores each Add index in the matching field. The result is
        /// DATA 0, SC_IN 1, SC_OUT 2, REED_SOL 3, INTERL 4, BIT_TABLE 5, CONST_ENCO 6, SYMBOLE 7,
        /// HERM_IN 8, HERM_OUT 9, IDFT 10, DAC10 11, FLOAT2INT 12 and EDIT_TABLE 13.
        /// </summary>
        protected void PrepareTableHelpers()
        {
            // One acquisition object, fetched from the module's factory as IRtmController and used
            // through IIo, is passed to every helper created below.
            IIo acqio = (IIo)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(IRtmController));

            // Starts from an empty list. From here on, the order of the Add calls alone decides
            // every index field.
            dataPoints = new ArrayList();

            //Datapoints are added here in the order in which they are shown in a pair of tables in AGT or Positioning mode sets
            DATA = dataPoints.Add(new AdslByteTableHelper(acqio,
                new AdslParameter[] {
                    AdslParameter.TX_O_DATA_0,
                    AdslParameter.TX_O_DATA_1,
                    AdslParameter.TX_O_DATA_2,
                    AdslParameter.TX_O_DATA_3
                }, "LKEY2_118" //"Scrambling In: tx_o_data" 
                , 450, 300, false));
            ((AdslByteTableHelper)dataPoints[DATA]).OpeningFile += new OpeningFile(Tx_Data_OpeningFile);

            // Each byte table reads its data from four numbered parameters, _0 to _3, of the same
            // stage.
            SC_IN = dataPoints.Add(new AdslByteTableHelper(acqio,
                new AdslParameter[] {
                    AdslParameter.TX_O_SCRAMBLING_IN_0,
                    AdslParameter.TX_O_SCRAMBLING_IN_1,
                    AdslParameter.TX_O_SCRAMBLING_IN_2,
                    AdslParameter.TX_O_SCRAMBLING_IN_3, }
                , "LKEY2_119", 360, 100, false)); //"Scrambling out: tx_o_scrambling_in"

            SC_OUT = dataPoints.Add(new AdslByteTableHelper(acqio,
                new AdslParameter[] {
                    AdslParameter.TX_O_SCRAMBLING_OUT_0,
                    AdslParameter.TX_O_SCRAMBLING_OUT_1,
                    AdslParameter.TX_O_SCRAMBLING_OUT_2,
                    AdslParameter.TX_O_SCRAMBLING_OUT_3
                }
                , "LKEY2_120", 360, 100, false)); //"Reed-Solomon In: tx_o_scrambling_out"

            // REED_SOL and INTERL pass one argument fewer than the three byte tables above,
            // leaving out the trailing false.
            REED_SOL = dataPoints.Add(new AdslByteTableHelper(acqio,
                new AdslParameter[] {
                    AdslParameter.TX_O_RS_OUT_0,
                    AdslParameter.TX_O_RS_OUT_1,
                    AdslParameter.TX_O_RS_OUT_2,
                    AdslParameter.TX_O_RS_OUT_3 },
                "LKEY2_121", 360, 100)); //"Reed-Solomon Out: tx_o_rs_out"

            INTERL = dataPoints.Add(new AdslByteTableHelper(acqio,
                new AdslParameter[] {
                AdslParameter.TX_O_INTERLEAVER_IN_0,
                AdslParameter.TX_O_INTERLEAVER_IN_1,
                AdslParameter.TX_O_INTERLEAVER_IN_2,
                AdslParameter.TX_O_INTERLEAVER_IN_3 },
                    "LKEY2_122", 360, 100)); //"Interleaver In: tx_o_interleaver_in"

            //In the AGT and Positioning mode sets, the numbers of bits per tone table is shown in its own table

            BIT_TABLE = dataPoints.Add(new AdslToneTableHelper(acqio,
                new AdslParameter[] {
                    AdslParameter.TX_O_TONE_ORDERING_LSB,
                    AdslParameter.TX_O_TONE_ORDERING_MSB },
                    "LKEY2_129")); //"Bits per tone: tx_o_tone_ordering".  98% of the table is always hidden by AdslConstellationViewer
                                             //which grows to fit inside it.  A table is used so that the TP flyouts about the bit distribution
                                             //and the One-Dimensional Constellation TP will work.

            CONST_ENCO = dataPoints.Add(new ConstellationTableHelper(acqio,
                new AdslParameter[] {
                    AdslParameter.TX_O_TONE_ORDERING_LSB,
                    AdslParameter.TX_O_TONE_ORDERING_MSB },
                "LKEY2_166", //"Constellation Encoder: tx_o_trellis, tx_o_constellation_enco"
                new AdslParameter[] {
                    AdslParameter.TX_O_TRELLIS_0,
                    AdslParameter.TX_O_TRELLIS_1,
                    AdslParameter.TX_O_TRELLIS_2,
                    AdslParameter.TX_O_TRELLIS_3 }));

            // SYMBOLE, HERM_IN, HERM_OUT and IDFT each take three translated column texts and one
            // row-label prefix. These texts are fetched once here, and OnTranslate later calls
            // Translate on each helper.
            SYMBOLE = dataPoints.Add(new AdslTableHelper(acqio,
                new AdslParameter[] {
                    AdslParameter.TX_O_CONSTELLATION_ENCO_0,
                    AdslParameter.TX_O_CONSTELLATION_ENCO_1,
                    AdslParameter.TX_O_CONSTELLATION_ENCO_2,
                    AdslParameter.TX_O_CONSTELLATION_ENCO_3 },
                "LKEY2_124", //Symbols: tx_o_constellation_enco

                           new string[] {
                    LVLanguage.GetText("LKEY2_171", System.Reflection.Assembly.GetExecutingAssembly()), //"Real", 
                    LVLanguage.GetText("LKEY2_174", System.Reflection.Assembly.GetExecutingAssembly()), //"Imaginary", 
                    LVLanguage.GetText("LKEY2_175", System.Reflection.Assembly.GetExecutingAssembly()) //"Symbol" 
                },

                    new string[] {
                    LVLanguage.GetText("LKEY2_173", System.Reflection.Assembly.GetExecutingAssembly()) + " " //"Tone " 
                }, 280, 375));

            // Unlike SYMBOLE, the row prefix here is passed without an appended space.
            HERM_IN = dataPoints.Add(new AdslTableHelper(acqio,
                new AdslParameter[] {
                    AdslParameter.TX_O_HERM_IN_0,
                    AdslParameter.TX_O_HERM_IN_1,
                    AdslParameter.TX_O_HERM_IN_2,
                    AdslParameter.TX_O_HERM_IN_3
                }, "LKEY2_125", //Hermitian symmetry in : tx_o_herm_in

                new string[] {
                    LVLanguage.GetText("LKEY2_171", System.Reflection.Assembly.GetExecutingAssembly()), //"Real", 
                    LVLanguage.GetText("LKEY2_174", System.Reflection.Assembly.GetExecutingAssembly()), //"Imaginary", 
                    LVLanguage.GetText("LKEY2_175", System.Reflection.Assembly.GetExecutingAssembly()) //"Symbol" 
                },

                new string[] {
                    LVLanguage.GetText("LKEY2_173", System.Reflection.Assembly.GetExecutingAssembly()) //"Tone " 
                }, 280, 375));

            HERM_OUT = dataPoints.Add(new AdslTableHelper(acqio,
                new AdslParameter[] {
                    AdslParameter.TX_O_HERM_OUT_0,
                    AdslParameter.TX_O_HERM_OUT_1,
                    AdslParameter.TX_O_HERM_OUT_2,
                    AdslParameter.TX_O_HERM_OUT_3 },
                "LKEY2_126", //Hermitian symmetry out : tx_o_herm_out

                new string[] {
                    LVLanguage.GetText("LKEY2_223", System.Reflection.Assembly.GetExecutingAssembly()), //"Text Mode", 
                    LVLanguage.GetText("LKEY2_174", System.Reflection.Assembly.GetExecutingAssembly()), //"Imaginary", 
                    LVLanguage.GetText("LKEY2_175", System.Reflection.Assembly.GetExecutingAssembly()) //"Symbol" 
                },

                new string[] {
                    LVLanguage.GetText("LKEY2_179", System.Reflection.Assembly.GetExecutingAssembly()) + " " //"Bin " 
                }, 280, 375));

            IDFT = dataPoints.Add(new AdslTableHelper(acqio,
                new AdslParameter[] {
                    AdslParameter.TX_O_IDFT_0,
                    AdslParameter.TX_O_IDFT_1,
                    AdslParameter.TX_O_IDFT_2,
                    AdslParameter.TX_O_IDFT_3
                }, "LKEY2_127", //IDFT : tx_o_idft
                new string[] {
                    LVLanguage.GetText("LKEY2_178", System.Reflection.Assembly.GetExecutingAssembly()), //"Converted", 
                    LVLanguage.GetText("LKEY2_174", System.Reflection.Assembly.GetExecutingAssembly()), //"Imaginary", 
                    LVLanguage.GetText("LKEY2_175", System.Reflection.Assembly.GetExecutingAssembly()) //"Symbol" 
                },
                new string[] {
                    LVLanguage.GetText("LKEY2_221", System.Reflection.Assembly.GetExecutingAssembly()) //"Sample " 
                }, 280, 375));

            // DAC10 gets only two column texts and explicit row labels from GetDP12FirstRow. It
            // also passes a sixth numeric argument, 120, which none of the other tables pass.
            DAC10 = dataPoints.Add(new AdslTableHelper(acqio,
                new AdslParameter[] {
                    AdslParameter.TX_O_DAC10_0,
                    AdslParameter.TX_O_DAC10_1,
                    AdslParameter.TX_O_DAC10_2,
                    AdslParameter.TX_O_DAC10_3
                }, "LKEY2_128", //Output : tx_o_dac10
           new string[] {
                    LVLanguage.GetText("LKEY2_222", System.Reflection.Assembly.GetExecutingAssembly()), //"Transmitted Signal"
                    LVLanguage.GetText("LKEY2_174", System.Reflection.Assembly.GetExecutingAssembly()), //"Binary"
                },
           GetDP12FirstRow(), 280, 375, 120));

            // FLOAT2INT is added after DAC10, so it sits at index 12, just before EDIT_TABLE.
            FLOAT2INT = dataPoints.Add(new AdslTableHelper(acqio,
                new AdslParameter[] {
                    AdslParameter.TX_O_FLOAT2INT_0,
                    AdslParameter.TX_O_FLOAT2INT_1,
                    AdslParameter.TX_O_FLOAT2INT_2,
                    AdslParameter.TX_O_FLOAT2INT_3
                }, "LKEY2_218",
                new string[] {
                    LVLanguage.GetText("LKEY2_176", System.Reflection.Assembly.GetExecutingAssembly()), //"Complex Binary", 
                    LVLanguage.GetText("LKEY2_174", System.Reflection.Assembly.GetExecutingAssembly()), //"Binary", 
                },
                new string[] {
                    LVLanguage.GetText("LKEY2_177", System.Reflection.Assembly.GetExecutingAssembly()), //"Bin" 			
                }, 200, 375));

            //these are only used by AdslConstellationViewer and don't show any data
            EDIT_TABLE = dataPoints.Add(new AdslToneTableHelper(acqio,
                new AdslParameter[] {
                    AdslParameter.TX_O_TONE_ORDERING_LSB,
                    AdslParameter.TX_O_TONE_ORDERING_MSB },
                    "LKEY2_132")); //"Tone Ordering: tx_i_tone_ordering"

            // Every helper, EDIT_TABLE included, reports user edits to UserModifyData. That
            // handler marks the module data dirty only in ADSL mode.
            for (int i = 0; i < dataPoints.Count; i++)
            {
                ((DataTableHelper)dataPoints[i]).UserModifyData += new EventHandler(UserModifyData);
            }

            // Runs after all helpers exist, because it indexes dataPoints through the fields set
            // above.
            AssignVariableName();
        }

        /// <summary>
        /// Returns 68 row labels for the DAC10 table. Row i reads Ti followed by S(i-4) wrapped
        /// into 0..63, so T0 to T3 carry S60 to S63, T4 carries S0 and T67 carries S63. The inner
        /// spaces shrink as the digit count grows, keeping the S part roughly aligned.
        /// </summary>
        protected string[] GetDP12FirstRow()
        {
            return new string[]{
               "T0         (S60)",
               "T1         (S61)",
               "T2         (S62)",
               "T3         (S63)",
               "T4           (S0)",
               "T5           (S1)",
               "T6           (S2)",
               "T7           (S3)",
               "T8           (S4)",
               "T9           (S5)",
               "T10         (S6)",
               "T11         (S7)",
               "T12         (S8)",
               "T13         (S9)",
               "T14       (S10)",
               "T15       (S11)",
               "T16       (S12)",
               "T17       (S13)",
               "T18       (S14)",
               "T19       (S15)",
               "T20       (S16)",
               "T21       (S17)",
               "T22       (S18)",
               "T23       (S19)",
               "T24       (S20)",
               "T25       (S21)",
               "T26       (S22)",
               "T27       (S23)",
               "T28       (S24)",
               "T29       (S25)",
               "T30       (S26)",
               "T31       (S27)",
               "T32       (S28)",
               "T33       (S29)",
               "T34       (S30)",
               "T35       (S31)",
               "T36       (S32)",
               "T37       (S33)",
               "T38       (S34)",
               "T39       (S35)",
               "T40       (S36)",
               "T41       (S37)",
               "T42       (S38)",
               "T43       (S39)",
               "T44       (S40)",
               "T45       (S41)",
               "T46       (S42)",
               "T47       (S43)",
               "T48       (S44)",
               "T49       (S45)",
               "T50       (S46)",
               "T51       (S47)",
               "T52       (S48)",
               "T53       (S49)",
               "T54       (S50)",
               "T55       (S51)",
               "T56       (S52)",
               "T57       (S53)",
               "T58       (S54)",
               "T59       (S55)",
               "T60       (S56)",
               "T61       (S57)",
               "T62       (S58)",
               "T63       (S59)",
               "T64       (S60)",
               "T65       (S61)",
               "T66       (S62)",
               "T67       (S63)",
            };
        }

        /// <summary>
        /// Closes each of the thirteen tables opened from the drawing; EDIT_TABLE is not in this
        /// list. As a public method, it depends on PrepareTableHelpers having filled dataPoints and
        /// the index fields.
        /// </summary>
        public void CloseDataPointTables()
        {
            ((AdslByteTableHelper)dataPoints[DATA]).Close();
            ((AdslByteTableHelper)dataPoints[SC_IN]).Close();
            ((AdslByteTableHelper)dataPoints[SC_OUT]).Close();
            ((AdslByteTableHelper)dataPoints[REED_SOL]).Close();
            ((AdslByteTableHelper)dataPoints[INTERL]).Close();
            ((AdslToneTableHelper)dataPoints[BIT_TABLE]).Close();
            ((ConstellationTableHelper)dataPoints[CONST_ENCO]).Close();
            ((AdslTableHelper)dataPoints[SYMBOLE]).Close();
            ((AdslTableHelper)dataPoints[HERM_IN]).Close();
            ((AdslTableHelper)dataPoints[HERM_OUT]).Close();
            ((AdslTableHelper)dataPoints[IDFT]).Close();
            ((AdslTableHelper)dataPoints[DAC10]).Close();
            ((AdslTableHelper)dataPoints[FLOAT2INT]).Close();
        }

        /// <summary>
        /// Sets the translated variable name of twelve tables, all but BIT_TABLE and EDIT_TABLE.
        /// Each cast must match the helper type created at that index in PrepareTableHelpers, or it
        /// throws InvalidCastException.
        /// </summary>
        protected void AssignVariableName()
        {
            // assign the tables title

            ((AdslByteTableHelper)dataPoints[DATA]).VariableName = LVLanguage.GetText("LKEY2_192"/*Scrambling In: tx_o_data*/, Assembly.GetExecutingAssembly());
            ((AdslByteTableHelper)dataPoints[SC_IN]).VariableName = LVLanguage.GetText("LKEY2_193"/*Scrambling out: tx_o_scrambling_in*/, Assembly.GetExecutingAssembly());
            ((AdslByteTableHelper)dataPoints[SC_OUT]).VariableName = LVLanguage.GetText("LKEY2_194"/*Reed-Solomon in: tx_o_scrambling_out*/, Assembly.GetExecutingAssembly());
            ((AdslByteTableHelper)dataPoints[REED_SOL]).VariableName = LVLanguage.GetText("LKEY2_195"/*Reed-Solomon out: tx_o_rs_out*/, Assembly.GetExecutingAssembly());
            ((AdslByteTableHelper)dataPoints[INTERL]).VariableName = LVLanguage.GetText("LKEY2_196"/*Interleaver in: tx_o_interleaver_in*/, Assembly.GetExecutingAssembly());
            ((ConstellationTableHelper)dataPoints[CONST_ENCO]).VariableName = LVLanguage.GetText("LKEY2_197"/*Constellation encoder: tx_o_trellis, tx_o_constellation_enco*/, Assembly.GetExecutingAssembly());
            ((AdslTableHelper)dataPoints[SYMBOLE]).VariableName = LVLanguage.GetText("LKEY2_198"/*Symbols: tx_o_constellation_enco*/, Assembly.GetExecutingAssembly());
            ((AdslTableHelper)dataPoints[HERM_IN]).VariableName = LVLanguage.GetText("LKEY2_199"/*Hermitian symmetry in: tx_o_herm_in*/, Assembly.GetExecutingAssembly());
            ((AdslTableHelper)dataPoints[HERM_OUT]).VariableName = LVLanguage.GetText("LKEY2_200"/*Hermitian symmetry out: tx_o_herm_out*/, Assembly.GetExecutingAssembly());
            ((AdslTableHelper)dataPoints[IDFT]).VariableName = LVLanguage.GetText("LKEY2_201"/*IDFT: tx_o_idft*/, Assembly.GetExecutingAssembly());
            ((AdslTableHelper)dataPoints[DAC10]).VariableName = LVLanguage.GetText("LKEY2_202"/*Output: tx_o_dac10*/, Assembly.GetExecutingAssembly());
            ((AdslTableHelper)dataPoints[FLOAT2INT]).VariableName = LVLanguage.GetText("LKEY2_219", Assembly.GetExecutingAssembly());
        }

        /// <summary>
        /// Binds the two test points in the drawing to TP numbers 1 and 3, with the oscilloscope as
        /// their instrument. Both are set before base.PrepareTps runs, so the base sees them
        /// configured.
        /// </summary>
        protected override void PrepareTps()
        {
            LVTestPoint tp;

            tp = (LVTestPoint)this.GetObject("TestPoint_1");
            tp.TP = 1;
            tp.Instruments = LVInstruments.OSCILLOSCOPE;

            tp = (LVTestPoint)this.GetObject("TestPoint_2");
            tp.TP = 3;
            tp.Instruments = LVInstruments.OSCILLOSCOPE;

            base.PrepareTps();
        }
        /// <summary>
        /// Each of the eleven settings subscribed in the constructor has a case here, and sender
        /// must be the LVSetting that changed. Display toggles only redraw. AUTO_BIT_TABLE and
        /// RS_ENABLE also ask the tone edit table to recheck its rules. The polynomial settings
        /// push their value into the matching editor.
        /// </summary>
        public void OnSettingChanged(object sender, EventArgs args)
        {
            switch (((LVSetting)sender).Id)
            {
                case AdslSettings.ENCODER_OPEN:
                case AdslSettings.INTERLEAVER_OPEN:
                case AdslSettings.SCRIMBLER_ENABLE:
                case AdslSettings.DESCRIMBLER_ENABLE:
                case AdslSettings.MSG_DATA:
                    SynchronizeDrawing();
                    break;
                case AdslSettings.AUTO_BIT_TABLE:
                case AdslSettings.RS_ENABLE:
                    SynchronizeDrawing();
                    ((AdslToneTableHelper)dataPoints[EDIT_TABLE]).CheckRules();
                    break;
                // The setting holds the polynomial as a binary string parsed in base 2, so
                // "100011101" gives 285. Convert.ToInt32 throws FormatException on any character
                // other than 0 or 1.
                case AdslSettings.RS_POLYNOM:
                    // change the polynom when the setting changed
                    RSPolynomialEditor.Polynomial = Convert.ToInt32(((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.RS_POLYNOM].Value.ToString(), 2);
                    SynchronizeDrawing();
                    break;
                // Same base-2 round trip as RS_POLYNOM, this time into the CRC polynomial editor.
                case AdslSettings.CRC_POLYNOM:
                    // change the polynom when the setting changed
                    CRCPolynomialEditor.Polynomial = Convert.ToInt32(((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.CRC_POLYNOM].Value.ToString(), 2);
                    SynchronizeDrawing();
                    break;
                // The settings data table is rebuilt first and the tx_o_data table refreshes
                // afterwards, so the refresh follows the rebuilt table.
                case AdslSettings.MSG_BYTE_COUNT:
                    // change the settings datatable when the setting changed
                    ((AdslSettings)MelvoTo.GetApp().CurrentModule.Settings).MsgDataTableChanged();
                    // also refresh the "scrambler in"/tx_o_data table
                    ((AdslByteTableHelper)dataPoints[DATA]).RefreshData();
                    break;
                // The value is read from the sender, which for this case is the BNC_SOURCE setting
                // itself.
                case AdslSettings.BNC_SOURCE:
                    if ((AdslSettings.BncSource)((LVSetting)sender).Value == AdslSettings.BncSource.transmitter)
                    {
                        ShowConstellationOutput(true);
                    }
                    else
                    {
                        ShowConstellationOutput(false);
                    }
                    break;
            }
        }

        #region Translation
        /// <summary>
        /// Retitles the two polynomial editors when the module form exists. It then redraws the
        /// drawing so the ENABLED/DISABLED labels come out in the new language. Finally, every
        /// table, EDIT_TABLE included, retranslates itself and refreshes if it is on screen.
        /// </summary>
        public override void OnTranslate(object paramSender, EventArgs paramEvent)
        {
            base.OnTranslate(paramSender, paramEvent);

            // translate the subclassed polynomial editor
            if (RSPolynomialEditor != null)
            {
                RSPolynomialEditor.Text = LVLanguage.GetText("LKEY2_23" /*RS polynomial*/, Assembly.GetExecutingAssembly());
            }
            if (CRCPolynomialEditor != null)
            {
                CRCPolynomialEditor.Text = LVLanguage.GetText("LKEY2_25" /*CRC polynomial*/, Assembly.GetExecutingAssembly());
            }

            // refresh the diagram
            this.SynchronizeDrawing();
            // refresh the tables
            for (int i = 0; i < dataPoints.Count; i++)
            {
                ((DataTableHelper)dataPoints[i]).Translate();
                ((DataTableHelper)dataPoints[i]).RefreshIfVisible();
            }
        }

        /// <summary>
        /// Returns the translation resource manager for this assembly, the same assembly that every
        /// LVLanguage.GetText call in this class names.
        /// </summary>
        public ResourceManager GetRessMgr()
        {
            return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
        }
        #endregion

        #region Properties
        /// <summary>
        /// Returns the RS polynomial editor held by the module's AdslModuleForm, or null while the
        /// module has no form. OnTranslate checks for that null. The cast throws if the form is of
        /// another type.
        /// </summary>
        public PolynomialEditor RSPolynomialEditor
        {
            get
            {
                if (((AdslModule)MelvoTo.GetApp().CurrentModule).ModuleForm != null)
                    return ((AdslModuleForm)((AdslModule)MelvoTo.GetApp().CurrentModule).ModuleForm).RSPolynomialEditor;

                return null;
            }
        }

        /// <summary>
        /// Same lookup as RSPolynomialEditor, for the CRC polynomial editor.
        /// </summary>
        public PolynomialEditor CRCPolynomialEditor
        {
            get
            {
                if (((AdslModule)MelvoTo.GetApp().CurrentModule).ModuleForm != null)
                    return ((AdslModuleForm)((AdslModule)MelvoTo.GetApp().CurrentModule).ModuleForm).CRCPolynomialEditor;

                return null;
            }
        }
        #endregion

        #region Code generated by the Windows Form Designer
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.languageProvider = new LVLanguagePropertyProvider(this.components);
            this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_283");
            this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_284");
            this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_285");
            this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_286");
            this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_287");
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(1292, 1015);
            this.DockPadding.All = 2;
            this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
            this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.Name = "AdslTransmitterDocument";
            this.mHelpProvider.SetShowHelp(this, true);
            this.Load += new System.EventHandler(this.OnLoad);

        }
        #endregion

        #region InteractiveObject handle
        /// <summary>
        /// Dispatches clicks on the registered shapes by shape ID. Setting toggles fire on a
        /// left-button press, while tables, the trellis coder and the constellation viewer open on
        /// a left double-click. The data-point tables additionally require displayMode to equal
        /// CSTL_MODE_ADSL. Toggles only write the setting; redrawing is left to OnSettingChanged,
        /// which the constructor subscribed to those settings.
        /// </summary>
        private void InteractiveMouseClick(object sender, EventArgs e)
        {
            LVInteractionEventArgs _eventArgs = (LVInteractionEventArgs)e;
            // Read once per click, before the switch, and used only by the DATAPOINT cases.
            int displayMode = (int)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.CONSTELLATIONMODE].Value;
            switch (_eventArgs.ID)
            {
                // Flips DESCRIMBLER_ENABLE: Off becomes On, and any other value becomes Off.
                case "RECTANGLE_22":
                    // tx_scrambling_interactive_link
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.Down)
                    {
                        if ((OnOffEnum)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.DESCRIMBLER_ENABLE].Value == OnOffEnum.Off)
                        {
                            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.DESCRIMBLER_ENABLE].Value = OnOffEnum.On;
                        }
                        else
                        {
                            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.DESCRIMBLER_ENABLE].Value = OnOffEnum.Off;
                        }
                    }
                    break;

                // Opens the trellis coder document through the application's main form, which must
                // be an AdslModuleForm for the cast to succeed.
                case "RECTANGLE_40":
                    // tx_trellis_coder
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.DoubleClick)
                    {
                        // show the subclassed trellis encoder document
                        ((AdslModuleForm)((LVApp)MelvoTo.GetApp()).MainForm).ShowTrellisCoderDoc();
                    }
                    break;
                // Flips ENCODER_OPEN: Closed becomes Opened, and any other value becomes Closed.
                case "RECTANGLE_30":
                    // tx_encoder
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.Down)
                    {
                        if ((OpenedClosedEnum)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.ENCODER_OPEN].Value == OpenedClosedEnum.Closed)
                        {
                            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.ENCODER_OPEN].Value = OpenedClosedEnum.Opened;
                        }
                        else
                        {
                            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.ENCODER_OPEN].Value = OpenedClosedEnum.Closed;
                        }
                    }
                    break;

                // Shows the CRC editor taken from the module form. OnLoad subscribed to its
                // PolynomialChanged event, so edits flow back into CRC_POLYNOM through
                // CRCPolynomial_ValueChanged.
                case "RECTANGLE_32":
                    // tx_crc
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.Down)
                    {
                        this.CRCPolynomialEditor.Show();
                    }
                    break;

                // Flips INTERLEAVER_OPEN with the same Closed/Opened rule as the encoder case.
                case "RECTANGLE_33":
                    // tx_interleaver_open
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.Down)
                    {
                        if ((OpenedClosedEnum)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.INTERLEAVER_OPEN].Value == OpenedClosedEnum.Closed)
                        {
                            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.INTERLEAVER_OPEN].Value = OpenedClosedEnum.Opened;
                        }
                        else
                        {
                            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.INTERLEAVER_OPEN].Value = OpenedClosedEnum.Closed;
                        }
                    }
                    break;
                // This case flips RS_ENABLE. Its change also makes the tone edit table recheck its
                // rules in OnSettingChanged.
                case "RECTANGLE_35":
                    // tx_interleaver_delay
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.Down)
                    {
                        if ((OnOffEnum)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.RS_ENABLE].Value == OnOffEnum.Off)
                        {
                            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.RS_ENABLE].Value = OnOffEnum.On;
                        }
                        else
                        {
                            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.RS_ENABLE].Value = OnOffEnum.Off;
                        }
                    }
                    break;

                // Shows the RS polynomial editor; its changes return through
                // RSPolynomial_ValueChanged.
                case "RECTANGLE_36":
                    // tx_rs
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.Down)
                    {
                        this.RSPolynomialEditor.Show();
                    }
                    break;

                // Flips SCRIMBLER_ENABLE: Off becomes On, and anything else becomes Off.
                case "RECTANGLE_38":
                    // tx_scrambler
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.Down)
                    {
                        if ((OnOffEnum)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.SCRIMBLER_ENABLE].Value == OnOffEnum.Off)
                        {
                            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.SCRIMBLER_ENABLE].Value = OnOffEnum.On;
                        }
                        else
                        {
                            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.SCRIMBLER_ENABLE].Value = OnOffEnum.Off;
                        }
                    }
                    break;

                // Flips MSG_DATA, whose label MultiText_113 is then refreshed by
                // SynchronizeDrawing.
                case "RECTANGLE_58":
                    // tx_o_data_complex
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.Down)
                    {
                        if ((OnOffEnum)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.MSG_DATA].Value == OnOffEnum.Off)
                        {
                            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.MSG_DATA].Value = OnOffEnum.On;
                        }
                        else
                        {
                            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.MSG_DATA].Value = OnOffEnum.Off;
                        }
                    }
                    break;

                // Opens the tone edit table in Edition mode. It is the only table opened for
                // editing from the drawing, and it is not gated on the constellation mode.
                case "RECTANGLE_43":
                    // tx_tone_ordering
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.Down)
                    {
                        ((AdslToneTableHelper)dataPoints[EDIT_TABLE]).DisplayMode = AdslToneTableForm.EditMode.Edition;
                        ((AdslToneTableHelper)dataPoints[EDIT_TABLE]).Show();
                    }
                    break;

                // Flips AUTO_BIT_TABLE. That also reroutes Segment_72/73 and makes the tone edit
                // table recheck its rules.
                case "RECTANGLE_45":
                    // tx_power
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.Down)
                    {
                        if ((OnOffEnum)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.AUTO_BIT_TABLE].Value == OnOffEnum.Off)
                        {
                            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.AUTO_BIT_TABLE].Value = OnOffEnum.On;
                        }
                        else
                        {
                            ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.AUTO_BIT_TABLE].Value = OnOffEnum.Off;
                        }
                    }
                    break;

                // Starts the module's constellation viewer with the transmitter source on a
                // double-click, whatever the constellation mode.
                case "RECTANGLE_55":
                    // tx_constelation
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.DoubleClick)
                    {
                        ((AdslModule)MelvoTo.GetApp().CurrentModule).StartConstellationViewer(ConstellationSource.TransmitterC1);
                    }
                    break;

                // Opens the tx_o_data byte table on a double-click in ADSL mode only. The cases
                // down to DATAPOINT_13 follow the same pattern, each for its own table.
                case "DATAPOINT_0":
                    // tx_o_data
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.DoubleClick && displayMode == AdslConstants.CSTL_MODE_ADSL)
                    {
                        ((AdslByteTableHelper)dataPoints[DATA]).Show();
                    }
                    break;
                case "DATAPOINT_1":
                    // tx_o_scrambling_in
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.DoubleClick && displayMode == AdslConstants.CSTL_MODE_ADSL)
                    {
                        ((AdslByteTableHelper)dataPoints[SC_IN]).Show();
                    }
                    break;
                case "DATAPOINT_2":
                    // tx_o_scrambling_out
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.DoubleClick && displayMode == AdslConstants.CSTL_MODE_ADSL)
                    {
                        ((AdslByteTableHelper)dataPoints[SC_OUT]).Show();
                    }
                    break;
                case "DATAPOINT_3":
                    // tx_o_rs_out
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.DoubleClick && displayMode == AdslConstants.CSTL_MODE_ADSL)
                    {
                        ((AdslByteTableHelper)dataPoints[REED_SOL]).Show();
                    }
                    break;
                case "DATAPOINT_4":
                    // tx_o_interleaver_in
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.DoubleClick && displayMode == AdslConstants.CSTL_MODE_ADSL)
                    {
                        ((AdslByteTableHelper)dataPoints[INTERL]).Show();
                    }
                    break;
                // Follows the same read-only bits-per-tone path as OpenToneOrderingOutputDP.
                case "DATAPOINT_5":
                    // tx_o_tone_ordering
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.DoubleClick && displayMode == AdslConstants.CSTL_MODE_ADSL)
                    {
                        ((AdslToneTableHelper)dataPoints[BIT_TABLE]).DisplayMode = AdslToneTableForm.EditMode.ReadOnly;
                        ((AdslToneTableHelper)dataPoints[BIT_TABLE]).Show();
                    }
                    break;
                // The constellation table is forced to read-only before every show.
                case "DATAPOINT_12":
                    // tx_o_constellation_enco_complex
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.DoubleClick && displayMode == AdslConstants.CSTL_MODE_ADSL)
                    {
                        ((ConstellationTableHelper)dataPoints[CONST_ENCO]).DisplayMode = ConstellationTableForm.EditMode.ReadOnly;
                        ((ConstellationTableHelper)dataPoints[CONST_ENCO]).Show();
                    }
                    break;
                case "DATAPOINT_7":
                    // tx_o_constellation_enco
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.DoubleClick && displayMode == AdslConstants.CSTL_MODE_ADSL)
                    {
                        ((AdslTableHelper)dataPoints[SYMBOLE]).Show();
                    }
                    break;
                case "DATAPOINT_8":
                    // tx_o_herm_in
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.DoubleClick && displayMode == AdslConstants.CSTL_MODE_ADSL)
                    {
                        ((AdslTableHelper)dataPoints[HERM_IN]).Show();
                    }
                    break;
                case "DATAPOINT_9":
                    // tx_o_herm_out
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.DoubleClick && displayMode == AdslConstants.CSTL_MODE_ADSL)
                    {
                        ((AdslTableHelper)dataPoints[HERM_OUT]).Show();
                    }
                    break;
                case "DATAPOINT_10":
                    // tx_o_idft
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.DoubleClick && displayMode == AdslConstants.CSTL_MODE_ADSL)
                    {
                        ((AdslTableHelper)dataPoints[IDFT]).Show();
                    }
                    break;
                case "DATAPOINT_11":
                    // tx_o_dac10
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.DoubleClick && displayMode == AdslConstants.CSTL_MODE_ADSL)
                    {
                        ((AdslTableHelper)dataPoints[DAC10]).Show();
                    }
                    break;
                case "DATAPOINT_13":
                    // tx_o_float2int_complex
                    if (_eventArgs.Button == MouseButton.Left && _eventArgs.Event == Windows.GuiComponents.MouseEvent.DoubleClick && displayMode == AdslConstants.CSTL_MODE_ADSL)
                    {
                        ((AdslTableHelper)dataPoints[FLOAT2INT]).Show();
                    }
                    break;
            }
        }

        #endregion

        /// <summary>
        /// Writes the CRC values and the frame counter from an AdslData into the drawing, or
        /// placeholders while displaysDisabled is set. It then requests a repaint unless the form
        /// is going away. While displays are disabled, data is not read at all.
        /// </summary>
        public void UpdateValues(AdslData data)
        {
            if (displaysDisabled)
            {
                //Do not show CRC data
                ((LVMultiText)this.GetObject("MultiText_66")).Text = "--";
                ((LVMultiText)this.GetObject("MultiText_71")).Text = "--";
                //Do not show EOM
                ((LVMultiText)this.GetObject("MultiText_72")).Text = "--";

                // All four indicator segments are hidden while displays are disabled.
                this.GetObject("SEGMENT_51").IsVisible = false;
                this.GetObject("SEGMENT_52").IsVisible = false;
                this.GetObject("SEGMENT_76").IsVisible = false;
                this.GetObject("SEGMENT_77").IsVisible = false;
            }
            else
            {
                // CRC values are shown as lower-case hex, padded to two digits, with an h suffix.
                // A TxCrcBuffer of 10 gives "a", padded to "0ah", and 255 gives "ffh". Longer
                // values are shown in full.
                string crcAfterStuffer = System.Convert.ToString(data.TxCrcBuffer, 16).ToLower();
                if (crcAfterStuffer.Length < 2)
                {
                    crcAfterStuffer = "0" + crcAfterStuffer;
                }
                ((LVMultiText)this.GetObject("MultiText_66")).Text = (crcAfterStuffer + "h");
                crcAfterStuffer = System.Convert.ToString(data.TxCrcCalc, 16).ToLower();
                if (crcAfterStuffer.Length < 2)
                {
                    crcAfterStuffer = "0" + crcAfterStuffer;
                }
                ((LVMultiText)this.GetObject("MultiText_71")).Text = (crcAfterStuffer + "h");
                // Cast to uint and formatted in base 10, so the label shows the counter in
                // decimal; a counter of 68 reads "68".
                uint frameCounter = (uint)data.TxFrameCounter;
                ((LVMultiText)this.GetObject("MultiText_72")).Text = System.Convert.ToString(frameCounter, 10);

                // some logic for the green lighting back "=== push & check on the figure ==="
                if (frameCounter == 0x00)
                {
                    // Counter 0 shows segments 51, 52 and 77 and hides 76.
                    this.GetObject("SEGMENT_51").IsVisible = true;
                    this.GetObject("SEGMENT_52").IsVisible = true;
                    this.GetObject("SEGMENT_76").IsVisible = false;
                    this.GetObject("SEGMENT_77").IsVisible = true;
                }
                else if (frameCounter == 0x44)
                {
                    // Counter 0x44, which is 68 decimal, shows 51 and 76 and hides 52 and 77.
                    this.GetObject("SEGMENT_51").IsVisible = true;
                    this.GetObject("SEGMENT_52").IsVisible = false;
                    this.GetObject("SEGMENT_76").IsVisible = true;
                    this.GetObject("SEGMENT_77").IsVisible = false;
                }
                else
                {
                    // Any other counter shows only 51 and 77.
                    this.GetObject("SEGMENT_51").IsVisible = true;
                    this.GetObject("SEGMENT_52").IsVisible = false;
                    this.GetObject("SEGMENT_76").IsVisible = false;
                    this.GetObject("SEGMENT_77").IsVisible = true;
                }
            }


            // No repaint is queued once the form is disposed or disposing.
            if (!this.IsDisposed && !this.Disposing)
            {
                RefreshThreadSafe();
            }
        }

        /// <summary>
        /// Repaints the document from any thread. Off the UI thread it queues itself through
        /// BeginInvoke and returns without waiting; on the UI thread it calls Refresh. Any
        /// exception, such as BeginInvoke failing because the window handle does not exist, is
        /// caught and ignored, so a refresh request never throws to its caller.
        /// </summary>
        public void RefreshThreadSafe()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    RefreshCallback rc = new RefreshCallback(RefreshThreadSafe);
                    this.BeginInvoke(rc);
                }
                else
                {
                    this.Refresh();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// A parameterless signature matching RefreshThreadSafe, used to queue it through
        /// BeginInvoke.
        /// </summary>
        private delegate void RefreshCallback();

        /// <summary>
        /// Runs on the form's Load event, after the constructor, and needs the module form to
        /// exist. Each table's form and both polynomial editors become owned forms of it, so they
        /// stay in front of it and close and minimize with it. It then subscribes to the editors'
        /// PolynomialChanged events and to the module form's ModeLive and UpdateData events.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            LVModuleForm mf = ((LVModule)((RaltaLia.CyriNia.CyriNiaModule)MelvoTo.GetApp().CurrentModule)).ModuleForm;
            for (int i = 0; i < dataPoints.Count; i++)
            {
                mf.AddOwnedForm(((DataTableHelper)dataPoints[i]).TableForm);
            }
            // add the subclassed polynomial editor
            mf.AddOwnedForm(RSPolynomialEditor);
            // add the subclassed polynomial editor
            mf.AddOwnedForm(CRCPolynomialEditor);

            // change the polynom when the polynome changed
            RSPolynomialEditor.PolynomialChanged += new PolynomialEditor.PolynomialChangedEvent(RSPolynomial_ValueChanged);
            CRCPolynomialEditor.PolynomialChanged += new PolynomialEditor.PolynomialChangedEvent(CRCPolynomial_ValueChanged);

            ((AdslModuleForm)mf).ModeLive += new EventHandler(AdslTransmitterDocument_ModeLive);
            ((AdslModuleForm)mf).UpdateData += new EventHandler(AdslTransmitterDocument_UpdateData);
        }

        /// <summary>
        /// RSPolynomial_ValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RSPolynomial_ValueChanged(object sender, PolynomialEditor.PolynomialChangedEventArgs e)
        {
            // Turns the editor value into a 9-character binary string: longer strings keep their
            // last 9 digits and shorter ones are zero-padded on the left. For example, 5 gives
            // "101" and then "000000101", 285 stays "100011101", and 1029 gives "10000000101", cut
            // to "000000101".
            string polynom = Convert.ToString(e.PolynomialValue, 2);
            if (polynom.Length > 9)
            {
                polynom = polynom.Substring(polynom.Length - 9, 9);
            }
            else if (polynom.Length < 9)
            {
                while (polynom.Length < 9)
                {
                    polynom = "0" + polynom;
                }
            }
            // The setting is written only when the string differs. When OnSettingChanged pushes
            // the value back into the editor, the same string is therefore not assigned again.
            if (((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.RS_POLYNOM].Value.ToString() != polynom)
            {
                ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.RS_POLYNOM].Value = polynom;
            }
        }

        /// <summary>
        /// CRCPolynomial_ValueChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CRCPolynomial_ValueChanged(object sender, PolynomialEditor.PolynomialChangedEventArgs e)
        {
            // Applies the same 9-digit binary normalisation as the RS handler, and the result is
            // written to CRC_POLYNOM.
            string polynom = Convert.ToString(e.PolynomialValue, 2);
            if (polynom.Length > 9)
            {
                polynom = polynom.Substring(polynom.Length - 9, 9);
            }
            else if (polynom.Length < 9)
            {
                while (polynom.Length < 9)
                {
                    polynom = "0" + polynom;
                }
            }
            // Compares strings, so the stored value must use the same 9-digit form for the
            // equality check to hold.
            if (((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.CRC_POLYNOM].Value.ToString() != polynom)
            {
                ((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.CRC_POLYNOM].Value = polynom;
            }
        }

        /// <summary>
        /// AdslTransmitterDocument_ModeLive
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdslTransmitterDocument_ModeLive(object sender, EventArgs e)
        {
            // flag for displays communication
            displaysDisabled = true;

            // hide table
            for (int i = 0; i < dataPoints.Count; i++)
            {
                // Every table except EDIT_TABLE is hidden, so a tone edit table the user opened
                // stays on screen.
                if (i != EDIT_TABLE)
                {
                    ((DataTableHelper)dataPoints[i]).Hide();
                }
            }
            // Clears the module's dirty-data flag only when a module form exists.
            AdslModuleForm amf = (AdslModuleForm)MelvoTo.GetApp().CurrentModule.ModuleForm;

            if (amf != null)
                amf.DirtyData(false);

            RefreshThreadSafe();
        }

        /// <summary>
        /// AdslTransmitterDocument_UpdateData
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AdslTransmitterDocument_UpdateData(object sender, EventArgs e)
        {
            // flag for displays communication
            displaysDisabled = false;

            // refresh the table when reaching a step
            for (int i = 0; i < dataPoints.Count; i++)
            {
                // ReShow is called on the same set of tables that ModeLive hides, all except
                // EDIT_TABLE.
                if (i != EDIT_TABLE)
                {
                    ((DataTableHelper)dataPoints[i]).ReShow();
                }
            }

            ((AdslModuleForm)MelvoTo.GetApp().CurrentModule.ModuleForm).DirtyData(false);
            RefreshThreadSafe();
        }

        /// <summary>
        /// A user edit in any table marks the module data dirty, but only in ADSL constellation
        /// mode; in other modes the flag is left as it is. ModeLive and UpdateData both clear it
        /// again.
        /// </summary>
        private void UserModifyData(object sender, EventArgs e)
        {
            if ((int)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings[AdslSettings.CONSTELLATIONMODE].Value == AdslConstants.CSTL_MODE_ADSL)
            {
                ((AdslModuleForm)MelvoTo.GetApp().CurrentModule.ModuleForm).DirtyData(true);
            }
        }

        /// <summary>
        /// Sets the message size from a data file opened into the tx_o_data table. A count under 1
        /// stores 0, a count above GetMaxDataSize warns and stores the maximum, and anything else
        /// is stored as is. With a maximum of 100, a 250-byte file warns and stores 100, while a
        /// 40-byte file stores 40.
        /// </summary>
        private void Tx_Data_OpeningFile(object sender, OpeningFileEventArgs e)
        {
            AdslSettings settings = (AdslSettings)((AdslModule)MelvoTo.GetApp().CurrentModule).Settings;
            if (e.ByteCount < 1)
            {
                settings[AdslSettings.MSG_BYTE_COUNT].Value = 0;
            }
            else if (e.ByteCount > settings.GetMaxDataSize())
            {
                System.Windows.Forms.MessageBox.Show(LVLanguage.GetText("LKEY2_160"/*Data file to big, only first {0} bytes loaded.*/, System.Reflection.Assembly.GetExecutingAssembly()),
                    LVLanguage.GetText("LKEY2_159"/*Warning*/, System.Reflection.Assembly.GetExecutingAssembly()), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                settings[AdslSettings.MSG_BYTE_COUNT].Value = settings.GetMaxDataSize();
            }
            else
            {
                settings[AdslSettings.MSG_BYTE_COUNT].Value = e.ByteCount;
            }
            // Runs after whichever branch was taken, so the settings data table is rebuilt for the
            // stored count in every case.
            settings.MsgDataTableChanged();
        }
    }
}
