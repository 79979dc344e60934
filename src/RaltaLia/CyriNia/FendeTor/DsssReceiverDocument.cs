/*
 * Shows the spread spectrum receiver as an interactive diagram whose texts, colors and visible
 * wires follow module settings. The constructor loads the diagram, subscribes OnSettingChanged to
 * settings 0, 1, 2, 14, 29 and 30, draws the initial state and starts a 500 ms timer. Left clicks
 * on four rectangles write settings 0, 1, 2 and 31. When a subscribed setting reports a change,
 * OnSettingChanged redraws through SynchronizeDrawing or recolors parts directly. Each timer tick
 * reads a sync flag and a float word from the RTM controller into settings 29 and 30, which drive
 * the LED and the offset text, while PrepareTps binds thirteen test points to receiver pins for
 * the oscilloscope.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Threading;

using RaltaLia;
using RaltaLia.Drawing;
using RaltaLia.CyriNia;
using RaltaLia.CyriNia.FendeTor;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Localization;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Windows.Forms;

namespace RaltaLia.CyriNia.FendeTor
{
	/// <summary>
	/// Interface for setting up the spread spectrum receiver.
	/// </summary>
	public class DsssReceiverDocument : TpDrawingCmDocument, ITranslatableContainer
	{
		#region Attributes

		/// <summary>
		/// Container created in InitializeComponent; it holds the language provider and the polling
		/// timer.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Polls the receiver through OnTick and is stopped in Dispose.
		/// </summary>
		System.Windows.Forms.Timer timer;

		#endregion


		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		public DsssReceiverDocument() : base(MelvoTo.GetApp().CurrentModule.AcqFactory)
		{
			InitializeComponent();

			// The provider is created in InitializeComponent, so that call must come first; the
			// shared table is keyed by this document.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			// Create the drawing document's elements
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			// Embedded diagram and resource file names, both assigned before InitializeControl
			// runs.
			mXmlRessource = "RaltaLia.CyriNia.FendeTor.Resources.XmlDiagrams.DsssReceiver.xml";
			mRessourcesFile = "DsssReceiver_res";
			mSchemasDisplayPanel.MaxPreviousViews = 200;
			InitializeControl();
			// The zoom factor is held between 0.1 and 5.0.
			this.mSchemasDisplayPanel.SetZoomBounds(0.1f, 5.0f);
			Controls.Add(this.mSchemasDisplayPanel);  
            
			// Cursor(Type, string) loads each cursor from an embedded resource named relative to
			// this type's namespace.
			this.mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			this.mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			this.mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
			this.mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
            this.mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");

            this.mSchemasDisplayPanel.BackColor = System.Drawing.Color.LightCyan;
            
            // Setup setting change events
            MelvoTo.GetApp().CurrentModule.Settings[1].SettingChanged +=new System.EventHandler(this.OnSettingChanged);
            MelvoTo.GetApp().CurrentModule.Settings[2].SettingChanged +=new System.EventHandler(this.OnSettingChanged);
            MelvoTo.GetApp().CurrentModule.Settings[29].SettingChanged +=new System.EventHandler(this.OnSettingChanged);
            MelvoTo.GetApp().CurrentModule.Settings[0].SettingChanged +=new System.EventHandler(this.OnSettingChanged);
            MelvoTo.GetApp().CurrentModule.Settings[30].SettingChanged += new System.EventHandler(this.OnSettingChanged);

            // Setting 14 is watched even though SynchronizeDrawing never reads it; its handler
            // greys or enables the DSP control.
            MelvoTo.GetApp().CurrentModule.Settings[14].SettingChanged += new System.EventHandler(this.OnSettingChanged);
            
			// Change events cover only later changes, so the current settings are drawn once here.
			SynchronizeDrawing();

			// SynchronizeDrawing does not handle the LED, so its starting color comes from setting
			// 29: bright green when true, dark green when false.
			LVEllipse led = (LVEllipse)GetObject("CIRCLE_14");
			if ((bool)MelvoTo.GetApp().CurrentModule.Settings[29].Value)
				led.FillColor = Color.FromArgb(0,255,0);
			else
				led.FillColor = Color.FromArgb(0,64,0);

			// Only these four rectangles raise InteractiveMouseClick, and their IDs must match its
			// case labels.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_21");
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_24");
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_33");
            mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_38");
			
			// SynchronizeDrawing fills these three texts from settings, so they are excluded from
			// automatic translation and OnTranslate fetches them again in the new language.
			SetDoTranslation("MultiText_63", false);
			SetDoTranslation("MultiText_66", false);
			SetDoTranslation("MultiText_87", false);	
			            
            mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(this.InteractiveMouseClick);

			timer = new System.Windows.Forms.Timer(this.components);
			// Two ticks per second keep the LED and the offset text at most about half a second
			// behind the receiver.
			timer.Interval = 500;
			timer.Tick += new EventHandler(this.OnTick);

			timer.Start();

			// Applies the current thread's UI culture name, for example "en-US", to the
			// translatable items.
			this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		protected override void Dispose( bool disposing )
		{
			// The timer is stopped before the base disposal so that OnTick no longer runs against
			// a disposed drawing.
			timer.Stop();
			base.Dispose(disposing);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Updates the drawings according to the current receiver state.
		/// </summary>
		public void SynchronizeDrawing()
		{
			// Each text is looked up by its drawing ID and filled from one setting; setting 2 at
			// On picks LKEY2_83, and any other value picks LKEY2_84.
			LVMultiText multi = (LVMultiText)GetObject("MultiText_63");
			if ((OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[2].Value == OnOffEnum.On)
				multi.Text = LVLanguage.GetText("LKEY2_83", Assembly.GetExecutingAssembly());
			else
				multi.Text = LVLanguage.GetText("LKEY2_84", Assembly.GetExecutingAssembly());


            // Channel _1 shows Segment_71 and hides Segment_72, and any other value does the
            // reverse, so exactly one path is visible.
            LVPolyline pl71 = (LVPolyline)GetObject("Segment_71");
            LVPolyline pl72 = (LVPolyline)GetObject("Segment_72");
            multi = (LVMultiText)GetObject("MultiText_66");
			if ((ChannelSelect)MelvoTo.GetApp().CurrentModule.Settings[1].Value == ChannelSelect._1)
            {
				multi.Text = LVLanguage.GetText("LKEY2_79", Assembly.GetExecutingAssembly());
                pl71.IsVisible = true;
                pl72.IsVisible = false;
            }
			else
            {
				multi.Text = LVLanguage.GetText("LKEY2_80", Assembly.GetExecutingAssembly());                
                pl71.IsVisible = false;
                pl72.IsVisible = true;
            }			

			multi = (LVMultiText)GetObject("MultiText_87");
			// Zero chip and half chip have their own texts, and every other delay value falls
			// through to LKEY2_120.
			if ((ChipDelay)MelvoTo.GetApp().CurrentModule.Settings[0].Value == ChipDelay.ZeroChip)
				multi.Text = LVLanguage.GetText("LKEY2_118", Assembly.GetExecutingAssembly());
			else if ((ChipDelay)MelvoTo.GetApp().CurrentModule.Settings[0].Value == ChipDelay.HalfChip)
				multi.Text = LVLanguage.GetText("LKEY2_119", Assembly.GetExecutingAssembly());
			else
				multi.Text = LVLanguage.GetText("LKEY2_120", Assembly.GetExecutingAssembly());

			multi = (LVMultiText)GetObject("MultiText_98");
			// Setting 30 must hold a boxed float. The format always shows at least one integer
			// digit and two decimals, so 0.5 gives "0.50" and 1234.5 gives "1234.50".
			multi.Text = ((float)MelvoTo.GetApp().CurrentModule.Settings[30].Value).ToString("###0.00");

            
			// A single repaint covers all the updates above.
			Refresh();
		}

		/// <summary>
		/// Updates the drawing when a module setting changes.
		/// </summary>
		public void OnSettingChanged(object sender, EventArgs args)
		{			
			// The sender must be an LVSetting, and its Id selects the part of the drawing to
			// update; IDs not listed here are ignored.
			switch (((LVSetting)sender).Id)
			{
                // Chip Rate
                case 14:     
                    LVRectangle rect21 = (LVRectangle)GetObject("RECTANGLE_21");
                    LVMultiText multi63 = (LVMultiText)GetObject("MultiText_63");
                    // Only chip rate _8 leaves the DSP control (RECTANGLE_21 and MultiText_63) in
                    // normal black and white; every other rate greys it out.
                    if ((ChipRate)((LVSetting)sender).Value == ChipRate._8)
                    {
                        multi63.FillColor = Color.FromArgb(0, 0, 0);
                        rect21.BorderColor = Color.FromArgb(0, 0, 0);
                        rect21.FillColor = Color.FromArgb(255, 255, 255);
                    }
                    else
                    {
                        multi63.FillColor = Color.FromArgb(75, 75, 75);
                        rect21.BorderColor = Color.FromArgb(75, 75, 75);
                        rect21.FillColor = Color.FromArgb(210, 210, 210);
                        // Leaving rate _8 also forces DSP enable off. The click handler toggles
                        // setting 2 only while the rate is _8, so it stays off until that rate
                        // returns.
                        MelvoTo.GetApp().CurrentModule.Settings[2].Value = OnOffEnum.Off;
                    }
                    Refresh();
                    break;

                // DSP Enable
				case 2:      
                    // Cases 2, 1, 0 and 30 all rewrite every code-set text and wire, and the
                    // redraw includes a Refresh.
                    SynchronizeDrawing();
					break;

                // Channel Select
                case 1:
                    SynchronizeDrawing();
                    break;

                // Chip Delay
                case 0:
                    SynchronizeDrawing();
                    break;
                
                // PPM Offset
                case 30:
                    SynchronizeDrawing();
                    break;

                // Led
				case 29:      
					// No Refresh is made here. OnTick, which writes this setting every tick,
					// repaints after the write.
					LVEllipse led = (LVEllipse)GetObject("CIRCLE_14");
					if ((bool)((LVSetting)sender).Value)
						led.FillColor = Color.FromArgb(0,255,0);
					else
						led.FillColor = Color.FromArgb(0,64,0);
					break;
			}
		}


		public override void OnTranslate(object paramSender, EventArgs paramEvent)
		{
			base.OnTranslate(paramSender, paramEvent);
			// After the base retranslates, this fetches the three untranslated texts again in the
			// new language.
			SynchronizeDrawing();
		}
		#endregion


		#region Events

		/// <summary>
		/// Called when the contextual menu pops in the drawing-
		/// </summary>
		/// <remarks>
		/// Displays the appropriate help page.
		/// </remarks>
		/// <param name="sender">Sender object.</param>
		/// <param name="e">Event parameters.</param>
		protected override void DrawingContextMenuPop(object sender, EventArgs e)
		{
			base.DrawingContextMenuPop (sender, e);

			// Builds the menu visibility code: "Always, Probes" when the menu opened over a probe
			// (ProbeId other than -1), otherwise "Always, Default".
			string visibilities = "Always";
			bool   default_      = true;
			if (((LVContextMenuPopEventArgs)e).ProbeId != -1)
			{
				visibilities += ", Probes";
				default_      = false;
			}

			if (default_ == true)
				visibilities += ", Default";

			contextMenu.SetCode(visibilities);
		}

		#endregion

        /// <summary>
        /// Binds each test point in the diagram to a receiver pin and marks it for the
        /// oscilloscope.
        /// </summary>
        protected override void PrepareTps()
        {
            //PF_IN
            LVTestPoint tp30 = (LVTestPoint)GetObject("TestPoint_30");
            tp30.TP = (int)TpPin._PF_IN;
            tp30.Instruments = LVInstruments.OSCILLOSCOPE;

            //PF_OUT
            LVTestPoint tp0 = (LVTestPoint)GetObject("TestPoint_0");
            tp0.TP = (int)TpPin._PF_OUT;
            tp0.Instruments = LVInstruments.OSCILLOSCOPE;

            // CG
            LVTestPoint tp31 = (LVTestPoint)GetObject("TestPoint_31");
            tp31.TP = (int)TpPin._CG_OUT;
            tp31.Instruments = LVInstruments.OSCILLOSCOPE;

            //GR
            LVTestPoint tp32 = (LVTestPoint)GetObject("TestPoint_32");
            tp32.TP = (int)TpPin._RECEIVE_RESET;
            tp32.Instruments = LVInstruments.OSCILLOSCOPE;

            //I
            LVTestPoint tp24 = (LVTestPoint)GetObject("TestPoint_24");
            tp24.TP = (int)TpPin._I;
            tp24.Instruments = LVInstruments.OSCILLOSCOPE;

            //DI_IN
            LVTestPoint tp10 = (LVTestPoint)GetObject("TestPoint_10");
            tp10.TP = (int)TpPin._DI_IN;
            tp10.Instruments = LVInstruments.OSCILLOSCOPE;

            //M_IN
            LVTestPoint tp12 = (LVTestPoint)GetObject("TestPoint_12");
            tp12.TP = (int)TpPin._M_IN;
            tp12.Instruments = LVInstruments.OSCILLOSCOPE;

            //M
            LVTestPoint tp28 = (LVTestPoint)GetObject("TestPoint_28");
            tp28.TP = (int)TpPin._M_OUT;
            tp28.Instruments = LVInstruments.OSCILLOSCOPE;

            //Q
            LVTestPoint tp25 = (LVTestPoint)GetObject("TestPoint_25");
            tp25.TP = (int)TpPin._Q;
            tp25.Instruments = LVInstruments.OSCILLOSCOPE;

            //SE
            LVTestPoint tp26 = (LVTestPoint)GetObject("TestPoint_26");
            tp26.TP = (int)TpPin._SE;
            tp26.Instruments = LVInstruments.OSCILLOSCOPE;

            //SE_OUT
            LVTestPoint tp29 = (LVTestPoint)GetObject("TestPoint_29");
            tp29.TP = (int)TpPin._SE_OUT;
            tp29.Instruments = LVInstruments.OSCILLOSCOPE;

            //SS_IN
            LVTestPoint tp33 = (LVTestPoint)GetObject("TestPoint_33");
            tp33.TP = (int)TpPin._SS_IN;
            tp33.Instruments = LVInstruments.OSCILLOSCOPE;

            //TD_OUT
            LVTestPoint tp27 = (LVTestPoint)GetObject("TestPoint_27");
            tp27.TP = (int)TpPin._TD_OUT;
            tp27.Instruments = LVInstruments.OSCILLOSCOPE;

            // The base call comes only after all thirteen points are configured.
            base.PrepareTps();
        }

        // InteractiveMouseClick(object sender, EventArgs e)
        private void InteractiveMouseClick(object sender, EventArgs e)
        {
             // Each action runs only on a left-button release; other mouse events on these
             // rectangles change nothing.
             switch (((LVInteractionEventArgs)e).ID)
             {
                // Sources
                 case "RECTANGLE_24":
                    if ((((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.Up))
                    {
                        // Toggles the channel between _1 and _2, and any value other than _1
                        // becomes _1.
                        if (((ChannelSelect)MelvoTo.GetApp().CurrentModule.Settings[1].Value) == ChannelSelect._1)
                            MelvoTo.GetApp().CurrentModule.Settings[1].Value = ChannelSelect._2;
                        else
                            MelvoTo.GetApp().CurrentModule.Settings[1].Value = ChannelSelect._1;
                    }
                    break;

                     case "RECTANGLE_21":
                    // DSP enable can be toggled only while the chip rate is _8, which matches the
                    // greyed look set in OnSettingChanged.
                    if ((((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.Up) && 
                        ((ChipRate)MelvoTo.GetApp().CurrentModule.Settings[14].Value == ChipRate._8))
                    {
                        if ((OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[2].Value == OnOffEnum.On )
                            MelvoTo.GetApp().CurrentModule.Settings[2].Value = OnOffEnum.Off;
                        else
                            MelvoTo.GetApp().CurrentModule.Settings[2].Value = OnOffEnum.On;
                    }
                    break;

                // Chip Delay
                case "RECTANGLE_33":
                    if ((((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.Up))
					{
						// Cycles the delay from zero to half to one chip and back to zero; any
						// other value resets to zero.
						if ((ChipDelay)MelvoTo.GetApp().CurrentModule.Settings[0].Value == ChipDelay.ZeroChip)
                            MelvoTo.GetApp().CurrentModule.Settings[0].Value = ChipDelay.HalfChip;
                        else if ((ChipDelay)MelvoTo.GetApp().CurrentModule.Settings[0].Value == ChipDelay.HalfChip)
							MelvoTo.GetApp().CurrentModule.Settings[0].Value = ChipDelay.OneChip;
						else
							MelvoTo.GetApp().CurrentModule.Settings[0].Value = ChipDelay.ZeroChip;
					}
                    break;
                 
                // Sync Reset
                 case "RECTANGLE_38":
                     LVRectangle rect38 = (LVRectangle)GetObject("RECTANGLE_38");
                     if ((((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.Up))
                     {
                         // Flashes the button: Refresh paints light gray, 1 is written to setting
                         // 31, and white is restored without a repaint, so it shows at the next
                         // refresh, at the latest the next timer tick.
                         rect38.FillColor = Color.LightGray;
                         Refresh();
                         MelvoTo.GetApp().CurrentModule.Settings[31].Value = 1;
                         rect38.FillColor = Color.White;
                     }
                     break ;
            }
        }

		/// <summary>
		/// Updates the LED and the PPM offset from the receiver's signals.
		/// </summary>
		/// <param name="sender">Sender object.</param>
		/// <param name="e">Event parameters.</param>
		private void OnTick(object sender, EventArgs e)
		{
			bool pakGot = false;
            float ppmOffset = 0;
			// The RTM controller is obtained as IIo. When there is none, both values keep their
			// defaults of false and 0 and are still written below.
			IIo tpOut = (IIo)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(IRtmController));
			if (tpOut != null)
			{
				// Any nonzero Led_Sync reading counts as sync.
				if ((uint)tpOut.Read(DsssParameter.Led_Sync) == 0)
					pakGot = false;
				else
					pakGot = true;

                uint bits = (uint)tpOut.Read(DsssParameter.Ber);
                // The Ber word is reinterpreted bit for bit as an IEEE single rather than
                // converted: bits 0x3F800000 give 1.0f, where a numeric cast would give
                // 1065353216.
                ppmOffset = BitConverter.ToSingle(BitConverter.GetBytes(bits), 0);
			}
			// OnSettingChanged maps these two settings to the LED color and, through
			// SynchronizeDrawing, to MultiText_98.
			MelvoTo.GetApp().CurrentModule.Settings[29].Value = pakGot;
            MelvoTo.GetApp().CurrentModule.Settings[30].Value = ppmOffset;

			Refresh();
		}
		
		#region InitializeComponent

		/// <summary>
		/// Creates the components container and the language provider, gives the inherited menu
		/// items their translation keys, and sets the size and help topic.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider(this.components);

            // panMenuItem
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_139");

            // zoomMenuItem
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_140");

            // zoomWindowMenuItem
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_141");

            // homeMenuItem
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_142");

            // PreviousViewMenuItem
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_143");

			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "DsssReceiverDocument";
			this.mHelpProvider.SetShowHelp(this, true);
		}
		#endregion

		/// <summary>
		/// Returns the translation resource manager of the assembly that holds this class.
		/// </summary>
		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}
	}
}
