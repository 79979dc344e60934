/*
 * Shows an interactive block diagram on a zoomable panel and keeps it in step with the current
 * module's settings. Clicks on named diagram objects either flip a switch setting or open one of
 * three knob forms, for the level and two gains. Menu items do the same for the knob forms. The UI
 * never redraws itself directly: it writes to a setting, the setting raises SettingChanged, and
 * OnSettingChanged then updates the knob forms, the switch drawings (through SynchronizeDrawing)
 * or the noise switch's enabled look. DrawingContextMenuPop builds the context-menu code from the
 * probe and the objects under the click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using RaltaLia.Windows.Forms;
using RaltaLia.CyriNia;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Localization;
using RaltaLia.Drawing;

namespace RaltaLia.CyriNia.FendeTor
{
	/// <summary>
	/// Summary description for DsssGenerator.
	/// </summary>
	public class DsssGeneratorDocument : RaltaLia.CyriNia.TpDrawingCmDocument, ITranslatableContainer
	{
		/// <summary>
		/// These three items are added to the context menu in InitializeComponent; their ids
		/// "Level", "Gain1" and "Gain2" are what MenuItemClick switches on, and their codes match
		/// the ones DrawingContextMenuPop appends.
		/// </summary>
		private System.Windows.Forms.MenuItem gain1MenuItem;
		private System.Windows.Forms.MenuItem gain2MenuItem;
		private System.Windows.Forms.MenuItem levelMenuItem;
		/// <summary>
		/// Container that owns languageProvider, created in InitializeComponent.
		/// </summary>
		private System.ComponentModel.IContainer components;
		///<summary>
		/// El nivel
		///</summary>
		protected RaltaLia.CyriNia.LevelForm levelForm;
		///<summary>
		/// La ganancia 1
		///</summary>
		protected RaltaLia.CyriNia.GainForm gain1Form;
		///<summary>
		/// La ganancia 2
		///</summary>
		protected RaltaLia.CyriNia.GainForm gain2Form;
		
		///<summary>
		/// Crea una nueva instancia del document
		///</summary>
		public DsssGeneratorDocument() : base( MelvoTo.GetApp().CurrentModule.AcqFactory )
		{
			// Must run first: it creates languageProvider, which the next line registers, and it
			// fills the context menu's code list and items.
			InitializeComponent();

			LVLanguage.LanguagePropertyProviderHashtable.Add(this,languageProvider);

			// The display panel, diagram resource name and resource file name are all assigned
			// before InitializeControl is called. Diagram objects are looked up by name only after
			// that call.
			mSchemasDisplayPanel = new RaltaLia.Windows.GuiComponents.LVInteractiveDisplayPanel( true );
			mXmlRessource = "RaltaLia.CyriNia.FendeTor.Resources.XmlDiagrams.DsssGenerator.xml";
			mRessourcesFile = "DsssGenerator_res";

			mSchemasDisplayPanel.MaxPreviousViews = 200;

			this.InitializeControl();
			this.mSchemasDisplayPanel.SetZoomBounds( 0.1f, 5 );

 			// INTERNAL FORMS
			//----------------

			// Level
			this.levelForm = new RaltaLia.CyriNia.LevelForm();
			// Level knob runs from 0 to 375 with a fine step of 10. Its start value is unboxed
			// from the LEVEL setting, so that setting must hold a boxed int, or the cast throws
			// InvalidCastException.
			this.levelForm.Text = LVLanguage.GetText("LKEY2_126",Assembly.GetExecutingAssembly());
			this.levelForm.Min = 0;
			this.levelForm.Max = 375;
			this.levelForm.FineStep = 10;
			this.levelForm.Value = (int)MelvoTo.GetApp().CurrentModule.Settings[DsssModule.LEVEL].Value;
			// The handler writes the knob value back to the setting. That fires OnSettingChanged,
			// which sets the knob again; the inequality check in the handler stops the round trip
			// there.
			this.levelForm.ValueChanged += new RaltaLia.Windows.Forms.KnobButtonChanged(this.levelForm_ValueChanged);

			// Gain 1
			this.gain1Form = new RaltaLia.CyriNia.GainForm();
			this.gain1Form.Text = LVLanguage.GetText("LKEY2_81",Assembly.GetExecutingAssembly());
			this.gain1Form.Min = 0;
			this.gain1Form.Max = 1;
			this.gain1Form.FineStep = 0.1f;
			// Gain knobs run from 0 to 1 in fine steps of 0.1. Unboxing with (float) requires the
			// GAIN1 and GAIN2 settings to hold boxed floats.
			this.gain1Form.Value = (float)MelvoTo.GetApp().CurrentModule.Settings[DsssModule.GAIN1].Value;
			this.gain1Form.ValueChanged += new KnobButtonChanged(this.gain1Form_ValueChanged);

			// Gain 2
			this.gain2Form = new RaltaLia.CyriNia.GainForm();
			this.gain2Form.Text = LVLanguage.GetText("LKEY2_82",Assembly.GetExecutingAssembly());
			this.gain2Form.Min = 0;
			this.gain2Form.Max = 1;
			this.gain2Form.FineStep = 0.1f;
			this.gain2Form.Value = (float)MelvoTo.GetApp().CurrentModule.Settings[DsssModule.GAIN2].Value;
			this.gain2Form.ValueChanged += new KnobButtonChanged(this.gain2Form_ValueChanged);
			

		    this.Controls.Add( mSchemasDisplayPanel );

			// base.GetType() returns the runtime type, DsssGeneratorDocument. Cursor(Type, string)
			// therefore looks each file up as an embedded resource in this assembly, prefixed with
			// this class's namespace.
			mSchemasDisplayPanel.CursorPan = new Cursor(base.GetType(),"Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab  = new Cursor(base.GetType(),"Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom  = new Cursor(base.GetType(),"Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow  = new Cursor(base.GetType(),"Resources.CursorZoomWindow.cur");
			
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(base.GetType(),"Resources.CursorPickHand.cur");

			 mSchemasDisplayPanel.BackColor = Color.LightGoldenrodYellow;

			// All eight settings share one handler, and OnSettingChanged tells them apart by the
			// sender's Id. A setting added here also needs a case there.
			MelvoTo.GetApp().CurrentModule.Settings[DsssModule.GAIN1].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[DsssModule.GAIN2].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[DsssModule.ADD_NOISE].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[DsssModule.SWITCH_B].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[DsssModule.SWITCH_C].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[DsssModule.LINK_2].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[DsssModule.LEVEL].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[DsssModule.CHIP_RATE].SettingChanged += new EventHandler(OnSettingChanged);


			// Draws the switch positions and On/Off texts from the current values before the
			// document is first shown.
			SynchronizeDrawing();

			// Only these seven objects raise InteractiveMouseClick. The circles open knob forms
			// and the rectangles toggle switches. The same names are matched in
			// InteractiveMouseClick and DrawingContextMenuPop.
			this.mSchemasDisplayPanel.InteractiveObjects.Add( "CIRCLE_0" );
			this.mSchemasDisplayPanel.InteractiveObjects.Add( "CIRCLE_14" );
			this.mSchemasDisplayPanel.InteractiveObjects.Add( "CIRCLE_18" );

			this.mSchemasDisplayPanel.InteractiveObjects.Add( "RECTANGLE_17" );
			this.mSchemasDisplayPanel.InteractiveObjects.Add( "RECTANGLE_18" );
			this.mSchemasDisplayPanel.InteractiveObjects.Add( "RECTANGLE_21" );
			this.mSchemasDisplayPanel.InteractiveObjects.Add( "RECTANGLE_22" );

			// These two texts are not translated from the diagram. SynchronizeDrawing fills them
			// with On/Off text, and OnTranslate calls it again after each language change.
			this.SetDoTranslation("MultiText_63",false);
			this.SetDoTranslation("MultiText_66",false);

			this.mSchemasDisplayPanel.InteractiveMouseClick +=new EventHandler(InteractiveMouseClick);
			// Applies the current UI culture once, at the end of construction, when the knob forms
			// already exist.
			this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);


		}

		/// <summary>
		/// Sincroniza el dibujo con los ajustes
		/// </summary>
		public void SynchronizeDrawing()
		{
			// Each switch is drawn as two alternative segments, and exactly one of them is made
			// visible. For SWITCH_B, Closed shows Segment_42 and hides Segment_41; any other
			// value, such as Opened, shows Segment_41 instead.
			LVVectorObject scattered_on;
			LVVectorObject scattered_off;

			// Scattered Open/Close
			scattered_on = base.GetObject( "Segment_41" );
			scattered_off = base.GetObject( "Segment_42" );
			if( (OpenedClosedEnum)MelvoTo.GetApp().CurrentModule.Settings[DsssModule.SWITCH_B].Value == OpenedClosedEnum.Closed )
			{
				scattered_on.IsVisible = false;
				scattered_off.IsVisible = true;
			}
			else
			{
				scattered_on.IsVisible = true;
				scattered_off.IsVisible = false;
			}

			// Sca Sam Open/Close
			scattered_on = base.GetObject( "Segment_43" );
			scattered_off = base.GetObject( "Segment_44" );
			if( (OpenedClosedEnum)MelvoTo.GetApp().CurrentModule.Settings[DsssModule.SWITCH_C].Value == OpenedClosedEnum.Closed )
			{
				scattered_on.IsVisible = false;
				scattered_off.IsVisible = true;
			}
			else
			{
				scattered_on.IsVisible = true;
				scattered_off.IsVisible = false;
			}

			// Override noise
			LVMultiText multiText = (LVMultiText)base.GetObject( "MultiText_63" );
			if( (OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[DsssModule.ADD_NOISE].Value == OnOffEnum.On )
			{
				multiText.Text = LVLanguage.GetText("LKEY2_83",Assembly.GetExecutingAssembly()); //"On";
			}
			else
			{
				multiText.Text = LVLanguage.GetText("LKEY2_84",Assembly.GetExecutingAssembly()); //"Off";
			}

			// Link 2
			multiText = (LVMultiText)base.GetObject( "MultiText_66" );
			if( (OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[DsssModule.LINK_2].Value == OnOffEnum.On )
			{
				multiText.Text = LVLanguage.GetText("LKEY2_83",Assembly.GetExecutingAssembly()); //"On";
			}
			else
			{
				multiText.Text = LVLanguage.GetText("LKEY2_84",Assembly.GetExecutingAssembly()); //"Off";
			}
			
			// Refresh the Document
			this.Refresh();
			
		}

		/// <summary>
		/// Manejador de evento del settings
		/// </summary>
		/// <param name="sender">El setting changed</param>
		/// <param name="args">Los argumentos</param>
		public void OnSettingChanged(Object sender, EventArgs args)
		{
			// Every id subscribed in the constructor has a case here; the text switches redraw,
			// and the knob settings only push their value into the matching form.
			switch( ((LVSetting)sender).Id )
			{
				case DsssModule.CHIP_RATE:
					LVRectangle noiseRectangle = (LVRectangle)base.GetObject( "RECTANGLE_21" );
					LVMultiText controlText = (LVMultiText)base.GetObject( "MultiText_63" );
					// At chip rate _8 the noise switch is drawn enabled, with black text and
					// border and a white fill. At any other rate it is greyed (RGB 75 and 210) and
					// ADD_NOISE is forced Off through the setting. The RECTANGLE_21 click handler
					// checks the same rate before toggling.
					if ( (ChipRate)((LVSetting)sender).Value == ChipRate._8 )
					{
						controlText.FillColor = Color.FromArgb(0,0,0);
						noiseRectangle.BorderColor = Color.FromArgb(0,0,0);
						noiseRectangle.FillColor = Color.FromArgb(255,255,255);
					}
					else
					{
						controlText.FillColor = Color.FromArgb(75,75,75);
						noiseRectangle.BorderColor = Color.FromArgb(75,75,75);
						noiseRectangle.FillColor = Color.FromArgb(210,210,210);	
						MelvoTo.GetApp().CurrentModule.Settings[DsssModule.ADD_NOISE].Value = OnOffEnum.Off;
					}
					this.Refresh();
					break;
				case DsssModule.LEVEL:
					// If the knob raises ValueChanged here, its handler finds the setting already
					// equal and writes nothing back.
					this.levelForm.Value = (int)((LVSetting)sender).Value;
					break;
				case DsssModule.GAIN1:
					this.gain1Form.Value = (float)((LVSetting)sender).Value;
					break;
				case DsssModule.GAIN2:
					this.gain2Form.Value = (float)((LVSetting)sender).Value;
					break;
				case DsssModule.SWITCH_B:
					this.SynchronizeDrawing();
					break;
				case DsssModule.SWITCH_C:
					this.SynchronizeDrawing();
					break;
				case DsssModule.ADD_NOISE:
					this.SynchronizeDrawing();
					break;
				case DsssModule.LINK_2:
					this.SynchronizeDrawing();
					break;
			}
			
		}

		/// <summary>
		/// Traduce el documento
		/// </summary>
		/// <param name="paramSender">el sender</param>
		/// <param name="paramEvent">los args</param>

		public override void OnTranslate(object paramSender, EventArgs paramEvent)
		{
			// The base translation runs first. The null checks let this run before the constructor
			// has created the knob forms.
			base.OnTranslate (paramSender, paramEvent);

			if (this.levelForm!=null)
				this.levelForm.Text = LVLanguage.GetText("LKEY2_126",Assembly.GetExecutingAssembly());
			if (this.gain1Form!=null)
				this.gain1Form.Text = LVLanguage.GetText("LKEY2_81",Assembly.GetExecutingAssembly());
			if (this.gain2Form!=null)
				this.gain2Form.Text = LVLanguage.GetText("LKEY2_82",Assembly.GetExecutingAssembly());
			// Re-reads the On/Off texts in the new language, since MultiText_63 and MultiText_66
			// are excluded from translation.
			this.SynchronizeDrawing();
		}


		/// <summary>
		/// Prepara los TPs
		/// </summary>
		protected override void PrepareTps()
		{
		  // Maps diagram test-point objects to TP numbers 1 to 18. The object names are not in
		  // numeric order, so the numbering comes from this table (TestPoint_0 is 1, TestPoint_30
		  // is 2, TestPoint_6 is 18). Every point gets the standard measurement system, and
		  // base.PrepareTps runs only after all eighteen are set.
		  LVTestPoint tp = (LVTestPoint)this.GetObject("TestPoint_0");
		  tp.TP = 1;
		  tp.Instruments = LVInstruments.StandardMeasurementSystem;

		  LVTestPoint tp2 = (LVTestPoint)this.GetObject("TestPoint_30");
		  tp2.TP = 2;
		  tp2.Instruments = LVInstruments.StandardMeasurementSystem;

		  LVTestPoint tp3 = (LVTestPoint)this.GetObject("TestPoint_29");
		  tp3.TP = 3;
		  tp3.Instruments = LVInstruments.StandardMeasurementSystem;

		  LVTestPoint tp4 = (LVTestPoint)this.GetObject("TestPoint_11");
		  tp4.TP = 4;
		  tp4.Instruments = LVInstruments.StandardMeasurementSystem;

		  LVTestPoint tp5 = (LVTestPoint)this.GetObject("TestPoint_28");
		  tp5.TP = 5;
		  tp5.Instruments = LVInstruments.StandardMeasurementSystem;

		  LVTestPoint tp6 = (LVTestPoint)this.GetObject("TestPoint_32");
		  tp6.TP = 6;
		  tp6.Instruments = LVInstruments.StandardMeasurementSystem;

		  LVTestPoint tp7 = (LVTestPoint)this.GetObject("TestPoint_8");
		  tp7.TP = 7;
		  tp7.Instruments = LVInstruments.StandardMeasurementSystem;

		  LVTestPoint tp8 = (LVTestPoint)this.GetObject("TestPoint_27");
		  tp8.TP = 8;
		  tp8.Instruments = LVInstruments.StandardMeasurementSystem;

		  LVTestPoint tp9 = (LVTestPoint)this.GetObject("TestPoint_31");
		  tp9.TP = 9;
		  tp9.Instruments = LVInstruments.StandardMeasurementSystem;

		  LVTestPoint tp10 = (LVTestPoint)this.GetObject("TestPoint_10");
		  tp10.TP = 10;
		  tp10.Instruments = LVInstruments.StandardMeasurementSystem;

		  LVTestPoint tp11 = (LVTestPoint)this.GetObject("TestPoint_26");
		  tp11.TP = 11;
		  tp11.Instruments = LVInstruments.StandardMeasurementSystem;

		  LVTestPoint tp12 = (LVTestPoint)this.GetObject("TestPoint_24");
		  tp12.TP = 12;
		  tp12.Instruments = LVInstruments.StandardMeasurementSystem;

		  LVTestPoint tp13 = (LVTestPoint)this.GetObject("TestPoint_25");
		  tp13.TP = 13;
		  tp13.Instruments = LVInstruments.StandardMeasurementSystem;

		  LVTestPoint tp14 = (LVTestPoint)this.GetObject("TestPoint_20");
		  tp14.TP = 14;
		  tp14.Instruments = LVInstruments.StandardMeasurementSystem;

		  LVTestPoint tp15 = (LVTestPoint)this.GetObject("TestPoint_21");
		  tp15.TP = 15;
		  tp15.Instruments = LVInstruments.StandardMeasurementSystem;

		  LVTestPoint tp16 = (LVTestPoint)this.GetObject("TestPoint_23");
		  tp16.TP = 16;
		  tp16.Instruments = LVInstruments.StandardMeasurementSystem;

		  LVTestPoint tp17 = (LVTestPoint)this.GetObject("TestPoint_22");
		  tp17.TP = 17;
		  tp17.Instruments = LVInstruments.StandardMeasurementSystem;

		  LVTestPoint tp18 = (LVTestPoint)this.GetObject("TestPoint_6");
		  tp18.TP = 18;
		  tp18.Instruments = LVInstruments.StandardMeasurementSystem;
		  

			base.PrepareTps ();
		}

		/// <summary>
		/// Ocurre cuando el context menu aparece
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event</param>
		protected override void DrawingContextMenuPop(object sender, System.EventArgs e)
		{
			base.DrawingContextMenuPop (sender, e);
			
			// The code always contains "Always", and each part added later must appear in the
			// Codes list set in InitializeComponent. For example, a right-click on CIRCLE_0 with
			// no probe gives "Always, Gain1"; a click on empty space gives "Always, Default".
			string code = "Always"; // 'always' is the context
			bool defaultContext = true;
			// A ProbeId of -1 means no probe was hit.
			if(((LVContextMenuPopEventArgs)e).ProbeId != -1)
			{
				code += ", Probes";
				defaultContext = false;
			}

			// A circle listed twice in ObjectId appends its part twice.
			for(int i=0; i<((LVContextMenuPopEventArgs)e).ObjectId.Length; i++)
			{
				switch(((LVContextMenuPopEventArgs)e).ObjectId[i])
				{
					case "CIRCLE_18":
						code += ", Level";
						defaultContext = false;
						break;
					case "CIRCLE_0":
						code += ", Gain1";
						defaultContext = false;
						break;
					case "CIRCLE_14":
						code += ", Gain2";
						defaultContext = false;
						break;
				}
			}

			if(defaultContext == true) // no context has be found, it's the default one.
			{
				code += ", Default";
			}

			this.contextMenu.SetCode(code);

			// Debug.WriteLine is conditional on DEBUG, so release builds drop this line.
			System.Diagnostics.Debug.WriteLine(this.contextMenu.Code);
		}

		/// <summary>
		/// Clic en el item menú
		/// </summary>
		/// <param name="sender">sender</param>
		/// <param name="e">event</param>
		protected override void MenuItemClick(object sender, System.EventArgs e)
		{
			// The ids come from idProvider in InitializeComponent. Any other id, such as a pan or
			// zoom item, is handled by the base class.
			switch(((LVModuleMenuEventArgs)e).Id)
			{
				case "Level":
					this.levelForm.Show();
					break;
				case "Gain1":
					this.gain1Form.Show();
					break;
				case "Gain2":
					this.gain2Form.Show();
					break;
				default:
					base.MenuItemClick(sender, e);
					break;
			}
		}

		/// <summary>
		/// Manejador de Evento de Ratón
		/// </summary>
		/// <param name="sender">el sender</param>
		/// <param name="e">los argumentos</param>
		
		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			// Only a left-button press acts; other buttons and mouse events fall through. The
			// handlers only change settings, and the drawing updates later through
			// OnSettingChanged.
			switch(((LVInteractionEventArgs)e).ID)
			{
				case "RECTANGLE_17":	// Scattered On/Off Switch
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left &&
						((LVInteractionEventArgs)e).Event == MouseEvent.Down)
					{
						if( (OpenedClosedEnum)MelvoTo.GetApp().CurrentModule.Settings[DsssModule.SWITCH_B].Value == OpenedClosedEnum.Opened )
							MelvoTo.GetApp().CurrentModule.Settings[DsssModule.SWITCH_B].Value = OpenedClosedEnum.Closed;
						else
							MelvoTo.GetApp().CurrentModule.Settings[DsssModule.SWITCH_B].Value = OpenedClosedEnum.Opened;
					}
					break;

				case "RECTANGLE_18":	// Sca Sam On/Off Switch
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left &&
						((LVInteractionEventArgs)e).Event == MouseEvent.Down)
					{
						if( (OpenedClosedEnum)MelvoTo.GetApp().CurrentModule.Settings[DsssModule.SWITCH_C].Value == OpenedClosedEnum.Opened )
							MelvoTo.GetApp().CurrentModule.Settings[DsssModule.SWITCH_C].Value = OpenedClosedEnum.Closed;
						else
							MelvoTo.GetApp().CurrentModule.Settings[DsssModule.SWITCH_C].Value = OpenedClosedEnum.Opened;
					}
					break;

				case "RECTANGLE_21":	// Add Noise On/Off Switch
					// The noise switch toggles only when CHIP_RATE is _8. At other rates the click
					// is ignored, which matches the greyed look set in OnSettingChanged.
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left &&
						((LVInteractionEventArgs)e).Event == MouseEvent.Down &&
						(ChipRate)MelvoTo.GetApp().CurrentModule.Settings[DsssModule.CHIP_RATE].Value == ChipRate._8)
					{
						if( (OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[DsssModule.ADD_NOISE].Value == OnOffEnum.On )
							MelvoTo.GetApp().CurrentModule.Settings[DsssModule.ADD_NOISE].Value = OnOffEnum.Off;
						else
							MelvoTo.GetApp().CurrentModule.Settings[DsssModule.ADD_NOISE].Value = OnOffEnum.On;
					}
					break;

				case "RECTANGLE_22":	// Link 2 On/Off Switch
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left &&
						((LVInteractionEventArgs)e).Event == MouseEvent.Down)
					{
						if( (OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[DsssModule.LINK_2].Value == OnOffEnum.On )
							MelvoTo.GetApp().CurrentModule.Settings[DsssModule.LINK_2].Value = OnOffEnum.Off;
						else
							MelvoTo.GetApp().CurrentModule.Settings[DsssModule.LINK_2].Value = OnOffEnum.On;
					}
					break;

				// Circles only open their knob form; the value changes when the knob is turned.
				case "CIRCLE_0":		// Gain 1 control Open knob
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left &&
						((LVInteractionEventArgs)e).Event == MouseEvent.Down)
					{
						this.gain1Form.Show();
					}
					break;

				case "CIRCLE_14":		// Gain 2 control Open Knob
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left &&
						((LVInteractionEventArgs)e).Event == MouseEvent.Down)
					{
						this.gain2Form.Show();
					}
					break;

				case "CIRCLE_18":		// Level control Open Knob
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left &&
						((LVInteractionEventArgs)e).Event == MouseEvent.Down)
					{
						this.levelForm.Show();
					}
					break;
			}
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider(this.components);
			this.gain1MenuItem = new System.Windows.Forms.MenuItem();
			this.gain2MenuItem = new System.Windows.Forms.MenuItem();
			this.levelMenuItem = new System.Windows.Forms.MenuItem();
			// 
			// contextMenu
			// 
			this.contextMenu.Codes = new string[] {
				"None",
				"Always",
				"Default",
				"Probes",
				"Level",
				"Gain1",
				"Gain2"};
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.levelMenuItem,
				this.gain1MenuItem,
				this.gain2MenuItem});
			// 
			// panMenuItem
			// 
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_139");
			// 
			// zoomMenuItem
			// 
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_140");
			// 
			// zoomWindowMenuItem
			// 
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_141");
			// 
			// homeMenuItem
			// 
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_142");
			// 
			// PreviousViewMenuItem
			// 
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_143");
			// 
			// gain1MenuItem
			// 
			this.codeProvider.SetCode(this.gain1MenuItem, "Gain1");
			this.idProvider.SetId(this.gain1MenuItem, "Gain1");
			this.gain1MenuItem.Index = 8;
			this.gain1MenuItem.Text = "Adjust Channel 1 Gain...";
			this.languageProvider.SetTranslationID(this.gain1MenuItem, "LKEY2_87");
			// 
			// gain2MenuItem
			// 
			this.codeProvider.SetCode(this.gain2MenuItem, "Gain2");
			this.idProvider.SetId(this.gain2MenuItem, "Gain2");
			this.gain2MenuItem.Index = 9;
			this.gain2MenuItem.Text = "Adjust Channel 2 Gain...";
			this.languageProvider.SetTranslationID(this.gain2MenuItem, "LKEY2_88");
			// 
			// levelMenuItem
			// 
			this.codeProvider.SetCode(this.levelMenuItem, "Level");
			this.idProvider.SetId(this.levelMenuItem, "Level");
			this.levelMenuItem.Index = 7;
			this.levelMenuItem.Text = "Adjust Syncronization Level...";
			this.languageProvider.SetTranslationID(this.levelMenuItem, "LKEY2_127");
			// 
			// DsssGeneratorDocument
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.HelpKeyword = "Html/Diagrams.htm";
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "DsssGeneratorDocument";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Load += new System.EventHandler(this.OnLoad);
		}
		#endregion
		
		/// <summary>
		/// Obtener Ressource Mgr
		/// </summary>
		/// <returns>resource manager de las traducciones</returns>
		public System.Resources.ResourceManager GetRessMgr()
		{
			// Returns the translation resource manager for this assembly, not the caller's.
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

		private void levelForm_ValueChanged(KnobButtonEventArgs e)
		{
			// Writes only when the value differs. This breaks the knob, setting, OnSettingChanged,
			// knob cycle after one pass.
			if((int)MelvoTo.GetApp().CurrentModule.Settings[DsssModule.LEVEL].Value != (int)e.Value)
            {
				MelvoTo.GetApp().CurrentModule.Settings[DsssModule.LEVEL].Value = (int)e.Value;
			}
		}

		private void gain1Form_ValueChanged(KnobButtonEventArgs e)
		{
			// Exact float comparison: any difference in the knob value, however small, is written
			// to the setting.
			if((float)MelvoTo.GetApp().CurrentModule.Settings[DsssModule.GAIN1].Value != e.Value)
			{
				MelvoTo.GetApp().CurrentModule.Settings[DsssModule.GAIN1].Value = e.Value;
			}
		}

		private void gain2Form_ValueChanged(KnobButtonEventArgs e)
		{
			if((float)MelvoTo.GetApp().CurrentModule.Settings[DsssModule.GAIN2].Value != e.Value)
			{
				MelvoTo.GetApp().CurrentModule.Settings[DsssModule.GAIN2].Value = e.Value;
			}
		}
		
        /// <summary>
        /// Wired to Load in InitializeComponent. Making the knob forms owned by the module form
        /// keeps them above it and closes or minimizes them along with it.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            // Forms
            ((Form)MelvoTo.GetApp().CurrentModule.ModuleForm).AddOwnedForm(this.levelForm);
            ((Form)MelvoTo.GetApp().CurrentModule.ModuleForm).AddOwnedForm(this.gain1Form);
			((Form)MelvoTo.GetApp().CurrentModule.ModuleForm).AddOwnedForm(this.gain2Form);
        }
	}
}
