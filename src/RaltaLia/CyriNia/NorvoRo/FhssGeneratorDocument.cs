namespace RaltaLia.CyriNia.NorvoRo
{
	using System;
	using System.Windows.Forms;

	using RaltaLia.Windows.Forms;
	using RaltaLia.Drawing;
	using RaltaLia.Windows.GuiComponents;
	using RaltaLia.Localization;

	public class FhssGeneratorDocument : TpDrawingCmDocument, ITranslatableContainer
	{
		private System.Windows.Forms.MenuItem gainMenuItem;
		private System.Windows.Forms.MenuItem gain2MenuItem;
		private System.ComponentModel.IContainer components;
		
		protected GainForm gain1Form;
		protected GainForm gain2Form;

		public FhssGeneratorDocument() 
			: base(MelvoTo.GetApp().CurrentModule.AcqFactory)
		{
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The form is registered with its language provider before the diagram loads, so the
			// later SetLanguage and OnTranslate calls can find it.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			// Display panel creation
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			mXmlRessource = @"RaltaLia.CyriNia.NorvoRo.Resources.XmlDiagrams.FhssGenerator.xml";
			
			mRessourcesFile = @"FhssGenerator_res";
			
			//Zooms
			mSchemasDisplayPanel.MaxPreviousViews = 200;
			// The panel needs the XML resource and resource file names set just above before
			// InitializeControl is called. The zoom bounds are applied afterwards.
			InitializeControl();
			mSchemasDisplayPanel.SetZoomBounds( 0.1f, 5);

			// GainForms shortcuts
			gain1Form = new GainForm();
			// The gain range is 0 to 1 in steps of 0.1, so the fine control has 11 positions.
			gain1Form.Text = LVLanguage.GetText("LKEY2_110", System.Reflection.Assembly.GetExecutingAssembly());
			gain1Form.Min = 0f;
			gain1Form.Max = 1f;
			gain1Form.FineStep = 0.1f;
			// The form starts from the stored setting. From then on the two stay in step through
			// gain1Form_ValueChanged and OnSettingChanged.
			gain1Form.Value = (float)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.OutputGain1].Value;
			gain1Form.ValueChanged += new KnobButtonChanged( gain1Form_ValueChanged );

			gain2Form = new GainForm();
			gain2Form.Text = LVLanguage.GetText("LKEY2_111", System.Reflection.Assembly.GetExecutingAssembly());
			gain2Form.Min = 0f;
			gain2Form.Max = 1f;
			gain2Form.FineStep = 0.1f;
			// Same start-up as gain 1, reading the OutputGain2 setting.
			gain2Form.Value = (float)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.OutputGain2].Value;
			gain2Form.ValueChanged += new KnobButtonChanged( gain2Form_ValueChanged );

			// Control generation
			Controls.Add(mSchemasDisplayPanel);
			
			// Cursors setup... must be defined programmaticaly in order not to have
			// alpha channel.
			
			mSchemasDisplayPanel.CursorPan = new System.Windows.Forms.Cursor(this.GetType(),"Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab =new System.Windows.Forms.Cursor(this.GetType(),"Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new System.Windows.Forms.Cursor(this.GetType(),"Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new System.Windows.Forms.Cursor(this.GetType(),"Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new System.Windows.Forms.Cursor(this.GetType(),"Resources.CursorPickHand.cur");
			//

			mSchemasDisplayPanel.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass1Ch1].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass2Ch1].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass3Ch1].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass4Ch1].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass5Ch1].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass1Ch2].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass2Ch2].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass3Ch2].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass4Ch2].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass5Ch2].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.SwitchCh1].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.SwitchCh2].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.OutputGain1].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.OutputGain2].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.HoppingRate].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.SequenceDelay].SettingChanged += new EventHandler(OnSettingChanged);
			// This runs after every SettingChanged subscription and before the interactive objects
			// are registered, so the first drawing already matches the stored settings and later
			// changes redraw it.
			SynchronizeDrawing();
			//Interactives elements
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_23"); //ShortDataSwitch1
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_22"); //ShortDataSwitch2
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_21"); //ShortDataSwitch3
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_20"); //ShortDataSwitch4
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_24"); //ShortDataSwitch5
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_32"); //ShortDataSwitch6
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_33"); //ShortDataSwitch7
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_34"); //ShortDataSwitch8
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_35"); //ShortDataSwitch9
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_36"); //ShortDataSwitch10
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_26"); //DisplayModeSwitch
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_40"); //DisplayModeSwitch3
			
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_44"); //P_N_BitPattern
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_17"); //ON_OFF_Data
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_30"); //ON_OFF_ALL
			mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_10"); //Generator 1 resistance adjustment
			mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_13"); //Generator 2 resistance adjustment
		
			// LanguagePropertyProvider change for MultiText object 
			base.SetDoTranslation("MultiText_65", false);
			base.SetDoTranslation("MultiText_64", false);
			base.SetDoTranslation("MultiText_63", false);
			base.SetDoTranslation("MultiText_62", false);
			base.SetDoTranslation("MultiText_81", false);
			base.SetDoTranslation("MultiText_103", false);
			base.SetDoTranslation("MultiText_104", false);
			base.SetDoTranslation("MultiText_105", false);
			base.SetDoTranslation("MultiText_106", false);
			base.SetDoTranslation("MultiText_107", false);
			base.SetDoTranslation("MultiText_85", false);
			base.SetDoTranslation("MultiText_111", false);
			base.SetDoTranslation("MultiText_126", false);
			// LanguagePropertyProvider change for MultiText object END 

			mSchemasDisplayPanel.InteractiveMouseClick += new System.EventHandler(this.InteractiveMouseClick);
			// The language is applied last, once every object exists and its translate flag is
			// set.
			base.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		public void OnSettingChanged(object sender, EventArgs args)
		{
			// This handler is subscribed to the sixteen settings hooked up in the constructor. Any
			// other id is ignored. A new setting must get both a subscription there and a case
			// here, or the diagram or form will not follow it.
			switch(((LVSetting)sender).Id) // switch on the id of the setting
			{
				// when a setting that influences the content of the document is changed
				case (int)FhssSettings.Setting.Bypass1Ch1:
				case (int)FhssSettings.Setting.Bypass2Ch1:
				case (int)FhssSettings.Setting.Bypass3Ch1:
				case (int)FhssSettings.Setting.Bypass4Ch1:
				case (int)FhssSettings.Setting.Bypass5Ch1:
				case (int)FhssSettings.Setting.Bypass1Ch2:
				case (int)FhssSettings.Setting.Bypass2Ch2:
				case (int)FhssSettings.Setting.Bypass3Ch2:
				case (int)FhssSettings.Setting.Bypass4Ch2:
				case (int)FhssSettings.Setting.Bypass5Ch2:
				case (int)FhssSettings.Setting.SwitchCh1:
				case (int)FhssSettings.Setting.SwitchCh2:
				case (int)FhssSettings.Setting.HoppingRate:
				case (int)FhssSettings.Setting.SequenceDelay:
					SynchronizeDrawing(); // synchronize the diagram with settings
					break;
				// Gain changes do not alter the diagram, so they only update the matching form and
				// skip SynchronizeDrawing.
				case (int)FhssSettings.Setting.OutputGain1:
					// This pushes a setting change, whether it came from the knob or from
					// elsewhere, into the form. gain1Form_ValueChanged skips equal values, so the
					// echo does not write the setting again.
					gain1Form.Value = (float)((LVSetting)sender).Value;
					break;
				case (int)FhssSettings.Setting.OutputGain2:
					gain2Form.Value = (float)((LVSetting)sender).Value;
					break;
			}
		}

		// override for translation.
		public override void OnTranslate(System.Object paramSender, System.EventArgs paramEvent)
		{		
			// The base class translates the diagram objects first. The form titles come next, then
			// SynchronizeDrawing rewrites the PN label in the new language.
			base.OnTranslate(paramSender, paramEvent);

			// translate forms
			if(gain1Form != null)
				gain1Form.Text = LVLanguage.GetText("LKEY2_110", System.Reflection.Assembly.GetExecutingAssembly());
			
			if(gain2Form != null)
				gain2Form.Text = LVLanguage.GetText("LKEY2_111", System.Reflection.Assembly.GetExecutingAssembly());
			
			// update the text and positions of drawing objects
			SynchronizeDrawing();
		}

		

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.gainMenuItem = new System.Windows.Forms.MenuItem();
			this.gain2MenuItem = new System.Windows.Forms.MenuItem();
			//
			// contextMenu
			//
			this.contextMenu.Codes = new string[] {
				"None",
				"Always",
				"Default",
				"Probes",
				"Gain1",
                "Gain2",
			};
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]{
	this.gainMenuItem,
	this.gain2MenuItem});
			//
			// languageProvider
			//
			this.languageProvider.SetTranslationID(this.panMenuItem,"LKEY2_123");
			this.languageProvider.SetTranslationID(this.zoomMenuItem,"LKEY2_124");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem,"LKEY2_125");
			this.languageProvider.SetTranslationID(this.homeMenuItem,"LKEY2_126");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem,"LKEY2_127");
			// 
			// gainMenuItem
			//
			this.codeProvider.SetCode(this.gainMenuItem,"Gain1");
			this.idProvider.SetId(this.gainMenuItem,"Gain1");
			this.gainMenuItem.Index = 7;
			this.gainMenuItem.Text = "Adjust Transmitter 1 Output Gain...";
			this.languageProvider.SetTranslationID(this.gainMenuItem,"LKEY2_112");
			//
			// gain2MenuItem
			//
			this.codeProvider.SetCode(this.gain2MenuItem,"Gain2");
			this.idProvider.SetId(this.gain2MenuItem,"Gain2");
			this.gain2MenuItem.Index = 8;
			this.gain2MenuItem.Text = "Adjust Transmitter 2 Output Gain...";
			this.languageProvider.SetTranslationID(this.gain2MenuItem,"LKEY2_113");
			// 
			// FhssGeneratorDocument
			// 
			//	FORM SIZE
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			//	HELP PROVIDER INITIALIZATION
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			//	USERCONTROL PROPERTIES
			this.Name = "FhssGeneratorDocument";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Load += new System.EventHandler(this.OnLoad);

		}
		#endregion
		//puts Test points (TP) on drawing (display)
		protected override void PrepareTps()
		{
			// LVTestPoint manual creation 
			LVTestPoint ctTestPoint1 = (LVTestPoint)base.GetObject("TestPoint_0");
			// Each drawing object gets a visible TP number from 1 to 21 and the instrument type
			// used to probe it. The base class runs afterwards, so these properties are set before
			// it prepares the points.
			ctTestPoint1.TP = 1;
			ctTestPoint1.Instruments=(LVInstruments.Differential);
			LVTestPoint ctTestPoint2 = (LVTestPoint)base.GetObject("TestPoint_27");
			ctTestPoint2.TP = 2;
			ctTestPoint2.Instruments=(LVInstruments.Differential);
			LVTestPoint ctTestPoint3 = (LVTestPoint)base.GetObject("TestPoint_37");
			ctTestPoint3.TP = 3;
			ctTestPoint3.Instruments=(LVInstruments.TraceSingle);
			LVTestPoint ctTestPoint4 = (LVTestPoint)base.GetObject("TestPoint_36");
			ctTestPoint4.TP = 4;
			ctTestPoint4.Instruments=(LVInstruments.Differential);
			LVTestPoint ctTestPoint5 = (LVTestPoint)base.GetObject("TestPoint_35");
			ctTestPoint5.TP = 5;
			ctTestPoint5.Instruments=(LVInstruments.Differential);
			LVTestPoint ctTestPoint6 = (LVTestPoint)base.GetObject("TestPoint_7");
			ctTestPoint6.TP = 6;
			ctTestPoint6.Instruments=(LVInstruments.TraceSingle);
			LVTestPoint ctTestPoint7 = (LVTestPoint)base.GetObject("TestPoint_38");
			ctTestPoint7.TP = 7;
			ctTestPoint7.Instruments=(LVInstruments.TraceSingle);
			LVTestPoint ctTestPoint8 = (LVTestPoint)base.GetObject("TestPoint_25");
			ctTestPoint8.TP = 8;
			ctTestPoint8.Instruments=(LVInstruments.TraceSingle);
			LVTestPoint ctTestPoint9 = (LVTestPoint)base.GetObject("TestPoint_24");
			ctTestPoint9.TP = 9;
			ctTestPoint9.Instruments=(LVInstruments.TraceSingle);
			LVTestPoint ctTestPoint10 = (LVTestPoint)base.GetObject("TestPoint_23");
			ctTestPoint10.TP = 10;
			ctTestPoint10.Instruments=(LVInstruments.TraceSingle);
			LVTestPoint ctTestPoint11 = (LVTestPoint)base.GetObject("TestPoint_11");
			ctTestPoint11.TP = 11;
			ctTestPoint11.Instruments=(LVInstruments.TraceSingle);
			LVTestPoint ctTestPoint12 = (LVTestPoint)base.GetObject("TestPoint_26");
			ctTestPoint12.TP = 12;
			ctTestPoint12.Instruments=(LVInstruments.TraceSingle);
			LVTestPoint ctTestPoint13 = (LVTestPoint)base.GetObject("TestPoint_30");
			ctTestPoint13.TP = 13;
			ctTestPoint13.Instruments=(LVInstruments.TraceSingle);
			LVTestPoint ctTestPoint14 = (LVTestPoint)base.GetObject("TestPoint_31");
			ctTestPoint14.TP = 14;
			ctTestPoint14.Instruments=(LVInstruments.TraceSingle);
			LVTestPoint ctTestPoint15 = (LVTestPoint)base.GetObject("TestPoint_32");
			ctTestPoint15.TP = 15;
			ctTestPoint15.Instruments=(LVInstruments.TraceSingle);
			LVTestPoint ctTestPoint16 = (LVTestPoint)base.GetObject("TestPoint_33");
			ctTestPoint16.TP = 16;
			ctTestPoint16.Instruments=(LVInstruments.TraceSingle);
			LVTestPoint ctTestPoint17 = (LVTestPoint)base.GetObject("TestPoint_34");
			ctTestPoint17.TP = 17;
			ctTestPoint17.Instruments=(LVInstruments.TraceSingle);
			LVTestPoint ctTestPoint18 = (LVTestPoint)base.GetObject("TestPoint_12");
			ctTestPoint18.TP = 18;
			ctTestPoint18.Instruments=(LVInstruments.Differential);
			LVTestPoint ctTestPoint19 = (LVTestPoint)base.GetObject("TestPoint_28");
			ctTestPoint19.TP = 19;
			ctTestPoint19.Instruments=(LVInstruments.Differential);
			LVTestPoint ctTestPoint20 = (LVTestPoint)base.GetObject("TestPoint_22");
			ctTestPoint20.TP = 20;
			ctTestPoint20.Instruments=(LVInstruments.Differential);
			LVTestPoint ctTestPoint21 = (LVTestPoint)base.GetObject("TestPoint_29");
			ctTestPoint21.TP = 21;
			ctTestPoint21.Instruments=(LVInstruments.Differential);
			base.PrepareTps();
		}

		//global context menus
		protected override void DrawingContextMenuPop(object sender, EventArgs e)
		{
			base.DrawingContextMenuPop(sender, e);
			string strContextCodes = "Always";
			bool useDefault = true;
			LVContextMenuPopEventArgs evpop = (LVContextMenuPopEventArgs)e;
			// A ProbeId of -1 means no probe was hit. Default items are only added when neither a
			// probe nor a gain knob was under the cursor.
			if (evpop.ProbeId != -1)
			{
				strContextCodes += ", Probes";
				useDefault = false;
			}
			for (int i = 0; i < evpop.ObjectId.Length; i++)
			{
				if (evpop.ObjectId[i] == "CIRCLE_10")
				{
					strContextCodes += ", Gain1";
					useDefault = false;
				}
				if (evpop.ObjectId[i] == "CIRCLE_13")
				{
					strContextCodes += ", Gain2";
					useDefault = false;
				}
			} 
			if (useDefault)
				strContextCodes += ", Default";
			// The codes string is built from entries in contextMenu.Codes, and only the menu items
			// tagged with these codes are shown.
			this.contextMenu.SetCode( strContextCodes );
		}

		/// <summary>
		/// Gain1 and Gain2 come from the menu items set up in InitializeComponent and open the same
		/// forms as right-clicking the knobs. Every other id goes to the base class.
		/// </summary>
		protected override void MenuItemClick(object sender, EventArgs e)
		{
			LVModuleMenuEventArgs ep = (LVModuleMenuEventArgs)e;

			switch(ep.Id)
			{
                case "Gain1":
					gain1Form.Show();
					break;
                case "Gain2":
					gain2Form.Show();
					break;
				default:
					base.MenuItemClick(sender, e);
					break;
			}

		}

		/// <summary>
		/// Shows one data path in one of three states. With Zero or One the path's segment and
		/// arrow are hidden and a fixed "0" or "1" label is shown. Any other state, including Data,
		/// shows the line and hides the label. The label text is only written in the two fixed
		/// states.
		/// </summary>
		protected void BypassSync(LVVectorObject seg, LVVectorObject tri, LVMultiText text, BypassState state)
		{
			// if all the data must be replaced by 0
				if (state == BypassState.Zero)
				{
					// hide the segment representing the data
					((LVVectorObject)seg).IsVisible = false;
					// hide the triangle representing the data
					((LVVectorObject)tri).IsVisible = false;
					// make visible the text representing the data at 0
					((LVVectorObject)text).IsVisible = true;
					text.Text = "0";
				}
				// otherwise if all the data must be replaced by 1
				else if(state == BypassState.One)
				{
					// hide the segment representing the data
					((LVVectorObject)seg).IsVisible = false;
					// hide the triangle representing the data
					((LVVectorObject)tri).IsVisible = false;
					// make visible the text representing the data at 1
					((LVVectorObject)text).IsVisible = true;
					text.Text = "1";
				}
				// in the other case, the data is transmitted all over the path
				else 
				{
					// display the segment representing the data
					((LVVectorObject)seg).IsVisible = true;
					// display the triangle representing the data
					((LVVectorObject)tri).IsVisible = true;
					// hide the text representing the fixed data
					((LVVectorObject)text).IsVisible = false;
				}
		}

		// Synchronize the drawing with the state of the settings of the module (must not change anything in the module states)
		public void SynchronizeDrawing()
		{
			// Rebuilds every dynamic part of the diagram from the module settings and writes
			// nothing back to them, so it can be called any number of times. It is called from the
			// constructor, OnSettingChanged and OnTranslate.
			BypassState bypass;
			LVVectorObject seg,tri;
			LVMultiText txt;

			// display the number of hops per bit
			switch((HopByBit)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.HoppingRate].Value)
			{
				// Both hop-count labels always show the same value. Any value other than _1 or _3
				// falls to the default and is shown as "5".
				case HopByBit._1:
				{
					txt = (LVMultiText)this.GetObject("MultiText_85");
					txt.Text = "1";
					txt = (LVMultiText)this.GetObject("MultiText_111");
					txt.Text = "1";
					break;
				}
				case HopByBit._3:
				{
					txt = (LVMultiText)this.GetObject("MultiText_85");
					txt.Text = "3";
					txt = (LVMultiText)this.GetObject("MultiText_111");
					txt.Text = "3";
					break;
				}
				//'5'
				default:
				{
					txt = (LVMultiText)this.GetObject("MultiText_85");
					txt.Text = "5";
					txt = (LVMultiText)this.GetObject("MultiText_111");
					txt.Text = "5";
					break;
				}
			}

			//update the Pn sequence just using the specified one
			int pn = (int)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.SequenceDelay].Value;
			txt = (LVMultiText)this.GetObject("MultiText_126");
			// The PN label key is derived from the setting value: keys LKEY2_79 to LKEY2_93 cover
			// SequenceDelay 0 to 14, so SequenceDelay 3 reads "LKEY2_82". Changing the wrap point at 14 in the
			// click handler means adding or removing keys in this range.
			txt.Text = LVLanguage.GetText("LKEY2_" + (pn+79).ToString(),System.Reflection.Assembly.GetExecutingAssembly());

			//
			// the paths representing the data must be updated according to the state of the related bypass
			//


			// get the objects related to the Bypass1 path
			seg = this.GetObject("Segment_66");
			tri = this.GetObject("Triangle_35");
			txt = (LVMultiText)this.GetObject("MultiText_65");
			// and adapt them according to the state of the bypass
			bypass = (BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass1Ch1].Value;
			// The Bypass1Ch1 to Bypass5Ch2 settings map in order onto ten segment, triangle and label
			// triples. The text labels here are the same ones excluded from translation in the
			// constructor.
			BypassSync(seg,tri,txt,bypass);
			
			// get the objects related to the Bypass2 path
			seg = this.GetObject("Segment_62");
			tri = this.GetObject("Triangle_31");
			txt = (LVMultiText)this.GetObject("MultiText_64");
			// and adapt them according to the state of the bypass
			bypass = (BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass2Ch1].Value;
			BypassSync(seg,tri,txt,bypass);
			
			// get the objects related to the Bypass3 path
			seg = this.GetObject("Segment_64");
			tri = this.GetObject("Triangle_33");
			txt = (LVMultiText)this.GetObject("MultiText_63");
			// and adapt them according to the state of the bypass
			bypass = (BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass3Ch1].Value;
			BypassSync(seg,tri,txt,bypass);
			
			// get the objects related to the Bypass4 path
			seg = this.GetObject("Segment_65");
			tri = this.GetObject("Triangle_34");
			txt = (LVMultiText)this.GetObject("MultiText_62");
			// and adapt them according to the state of the bypass
			bypass = (BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass4Ch1].Value;
			BypassSync(seg,tri,txt,bypass);
			
			// get the objects related to the Bypass5 path
			seg = this.GetObject("Segment_69");
			tri = this.GetObject("Triangle_37");
			txt = (LVMultiText)this.GetObject("MultiText_81");
			// and adapt them according to the state of the bypass
			bypass = (BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass5Ch1].Value;
			BypassSync(seg,tri,txt,bypass);
			
			// get the objects related to the Bypass6 path
			seg = this.GetObject("Segment_82");
			tri = this.GetObject("Triangle_47");
			txt = (LVMultiText)this.GetObject("MultiText_103");
			// and adapt them according to the state of the bypass
			bypass = (BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass1Ch2].Value;
			BypassSync(seg,tri,txt,bypass);
			
			// get the objects related to the Bypass7 path
			seg = this.GetObject("Segment_83");
			tri = this.GetObject("Triangle_48");
			txt = (LVMultiText)this.GetObject("MultiText_104");
			// and adapt them according to the state of the bypass
			bypass = (BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass2Ch2].Value;
			BypassSync(seg,tri,txt,bypass);
			
			// get the objects related to the Bypass8 path
			seg = this.GetObject("Segment_84");
			tri = this.GetObject("Triangle_49");
			txt = (LVMultiText)this.GetObject("MultiText_105");
			// and adapt them according to the state of the bypass
			bypass = (BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass3Ch2].Value;
			BypassSync(seg,tri,txt,bypass);
			
			// get the objects related to the Bypass9 path
			seg = this.GetObject("Segment_85");
			tri = this.GetObject("Triangle_50");
			txt = (LVMultiText)this.GetObject("MultiText_106");
			// and adapt them according to the state of the bypass
			bypass = (BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass4Ch2].Value;
			BypassSync(seg,tri,txt,bypass);
			
			// get the objects related to the Bypass10 path
			seg = this.GetObject("Segment_86");
			tri = this.GetObject("Triangle_51");
			txt = (LVMultiText)this.GetObject("MultiText_107");
			// and adapt them according to the state of the bypass
			bypass = (BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass5Ch2].Value;
			BypassSync(seg,tri,txt,bypass);

			// 
			// find the segments representing the external data switch (opened or closed) and display the one matching its state
			//
			seg = this.GetObject("Segment_41");
			// This reuses tri for a second segment. For each switch, exactly one of the two
			// segments is visible: the second when Closed, the first for any other value.
			tri = this.GetObject("Segment_42");
			// if it is closed. We set the visibility of the associated segment to false/true and do the opposite to the other one
			if((OpenedClosedEnum)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.SwitchCh1].Value == OpenedClosedEnum.Closed)
			{
				seg.IsVisible = false;
				tri.IsVisible = true;
			}
			// otherwise... 
			else
			{
				seg.IsVisible = true;
				tri.IsVisible = false;
			}

			// find the segments representing the generator output switch (opened or closed) and display the one matching its state
			seg = this.GetObject("Segment_74");
			// The inner switch uses the same two-segment rule as the outer switch above.
			tri = this.GetObject("Segment_75");
			// if it is closed. We must set the visibility of the associated segment to false/true and do the opposite to the other one
			if((OpenedClosedEnum)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.SwitchCh2].Value == OpenedClosedEnum.Closed)
			{
				seg.IsVisible = false;
				tri.IsVisible = true;
			}
			// otherwise...
			else
			{
				seg.IsVisible = true;
				tri.IsVisible = false;
			}
			// The visibility and text changes above are only seen once the panel is repainted.
			this.Refresh();
		}

		//Interactive click implementation
		private void InteractiveMouseClick(object sender, System.EventArgs e)
		{
			// UserDrawing evenement launched
			switch(((LVInteractionEventArgs)e).ID)
			{
				// Switch settings object 'ON_OFF_Data'
				case "RECTANGLE_17":
					// verify the interaction has been performed on the right part of the object.
					if (((LVInteractionEventArgs)e).Button == MouseButton.Right)
					{
						// when the mouse is clicked down
						if (((LVInteractionEventArgs)e).Event == MouseEvent.Down)
						{
							// change the value of the module settings according to its state = switch the diagram
							if((OpenedClosedEnum)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.SwitchCh1].Value == OpenedClosedEnum.Closed)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.SwitchCh1].Value = OpenedClosedEnum.Opened;
							else 
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.SwitchCh1].Value = OpenedClosedEnum.Closed;
						}
					}
					// All cases act only on a right-button press and ignore the release, so one
					// click changes a setting exactly once. The settings change fires
					// OnSettingChanged, which redraws the diagram.
					break;
				
				// Switch settings object 'DataGenerationSwitch'
				case "RECTANGLE_30":
					// verify the interaction has been performed on the right part of the object.
					if (((LVInteractionEventArgs)e).Button == MouseButton.Right)
					{
						// when the mouse is clicked down
						if (((LVInteractionEventArgs)e).Event == MouseEvent.Down)
						{
							// change the value of the module settings according to its state = switch the diagram
							if((OpenedClosedEnum)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.SwitchCh2].Value == OpenedClosedEnum.Closed)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.SwitchCh2].Value = OpenedClosedEnum.Opened;
							else
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.SwitchCh2].Value = OpenedClosedEnum.Closed;
						}
					}
					break;

				// ShortDataSwitch1
				case "RECTANGLE_23": 
					// verify the interaction has been performed on the right part of the object.
					if (((LVInteractionEventArgs)e).Button == MouseButton.Right)
					{
						// when the mouse is clicked down
						if (((LVInteractionEventArgs)e).Event == MouseEvent.Down)
						{
							
							// toggle the associated switch
							if((BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass1Ch1].Value == BypassState.Zero)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass1Ch1].Value = BypassState.One;  
							else if((BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass1Ch1].Value == BypassState.One)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass1Ch1].Value = BypassState.Data;  
							else 
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass1Ch1].Value = BypassState.Zero;  
						}
					}
					break;

				// ShortDataSwitch2
				case "RECTANGLE_22": 
					// verify the interaction has been performed on the right part of the object.
					if (((LVInteractionEventArgs)e).Button == MouseButton.Right)
					{
						// when the mouse is clicked down
						if (((LVInteractionEventArgs)e).Event == MouseEvent.Down)
						{
							
							// toggle the associated switch
							if((BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass2Ch1].Value == BypassState.Zero)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass2Ch1].Value = BypassState.One;  
							else if((BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass2Ch1].Value == BypassState.One)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass2Ch1].Value = BypassState.Data;  
							else 
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass2Ch1].Value = BypassState.Zero;  
						}
					}
					break;

				// ShortDataSwitch3
				case "RECTANGLE_21": 
					// verify the interaction has been performed on the right part of the object.
					if (((LVInteractionEventArgs)e).Button == MouseButton.Right)
					{
						// when the mouse is clicked down
						if (((LVInteractionEventArgs)e).Event == MouseEvent.Down)
						{
							
							// toggle the associated switch
							if((BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass3Ch1].Value == BypassState.Zero)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass3Ch1].Value = BypassState.One;  
							else if((BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass3Ch1].Value == BypassState.One)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass3Ch1].Value = BypassState.Data;  
							else 
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass3Ch1].Value = BypassState.Zero;  
						}
					}
					break;

				// ShortDataSwitch4
				case "RECTANGLE_20": 
					// verify the interaction has been performed on the right part of the object.
					if (((LVInteractionEventArgs)e).Button == MouseButton.Right)
					{
						// when the mouse is clicked down
						if (((LVInteractionEventArgs)e).Event == MouseEvent.Down)
						{
							
							// toggle the associated switch
							if((BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass4Ch1].Value == BypassState.Zero)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass4Ch1].Value = BypassState.One;  
							else if((BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass4Ch1].Value == BypassState.One)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass4Ch1].Value = BypassState.Data;  
							else 
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass4Ch1].Value = BypassState.Zero;  
						}
					}
					break;

				// ShortDataSwitch5
				case "RECTANGLE_24": 
					// verify the interaction has been performed on the right part of the object.
					if (((LVInteractionEventArgs)e).Button == MouseButton.Right)
					{
						// when the mouse is clicked down
						if (((LVInteractionEventArgs)e).Event == MouseEvent.Down)
						{
							
							// toggle the associated switch
							if((BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass5Ch1].Value == BypassState.Zero)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass5Ch1].Value = BypassState.One;  
							else if((BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass5Ch1].Value == BypassState.One)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass5Ch1].Value = BypassState.Data;  
							else 
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass5Ch1].Value = BypassState.Zero;  
						}
					}
					break;

				// ShortDataSwitch6
				case "RECTANGLE_32": 
					// verify the interaction has been performed on the right part of the object.
					if (((LVInteractionEventArgs)e).Button == MouseButton.Right)
					{
						// when the mouse is clicked down
						if (((LVInteractionEventArgs)e).Event == MouseEvent.Down)
						{
							
							// toggle the associated switch
							if((BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass1Ch2].Value == BypassState.Zero)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass1Ch2].Value = BypassState.One;  
							else if((BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass1Ch2].Value == BypassState.One)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass1Ch2].Value = BypassState.Data;  
							else 
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass1Ch2].Value = BypassState.Zero;  
						}
					}
					break;

				// ShortDataSwitch7
				case "RECTANGLE_33": 
					// verify the interaction has been performed on the right part of the object.
					if (((LVInteractionEventArgs)e).Button == MouseButton.Right)
					{
						// when the mouse is clicked down
						if (((LVInteractionEventArgs)e).Event == MouseEvent.Down)
						{
							
							// toggle the associated switch
							if((BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass2Ch2].Value == BypassState.Zero)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass2Ch2].Value = BypassState.One;  
							else if((BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass2Ch2].Value == BypassState.One)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass2Ch2].Value = BypassState.Data;  
							else 
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass2Ch2].Value = BypassState.Zero;  
						}
					}
					break;

				// ShortDataSwitch8
				case "RECTANGLE_34": 
					// verify the interaction has been performed on the right part of the object.
					if (((LVInteractionEventArgs)e).Button == MouseButton.Right)
					{
						// when the mouse is clicked down
						if (((LVInteractionEventArgs)e).Event == MouseEvent.Down)
						{
							
							// toggle the associated switch
							if((BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass3Ch2].Value == BypassState.Zero)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass3Ch2].Value = BypassState.One;  
							else if((BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass3Ch2].Value == BypassState.One)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass3Ch2].Value = BypassState.Data;  
							else 
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass3Ch2].Value = BypassState.Zero;  
						}
					}
					break;

				// ShortDataSwitch9
				case "RECTANGLE_35": 
					// verify the interaction has been performed on the right part of the object.
					if (((LVInteractionEventArgs)e).Button == MouseButton.Right)
					{
						// when the mouse is clicked down
						if (((LVInteractionEventArgs)e).Event == MouseEvent.Down)
						{
							
							// toggle the associated switch
							if((BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass4Ch2].Value == BypassState.Zero)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass4Ch2].Value = BypassState.One;  
							else if((BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass4Ch2].Value == BypassState.One)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass4Ch2].Value = BypassState.Data;  
							else 
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass4Ch2].Value = BypassState.Zero;  
						}
					}
					break;

				// ShortDataSwitch10
				case "RECTANGLE_36": 
					// verify the interaction has been performed on the right part of the object.
					if (((LVInteractionEventArgs)e).Button == MouseButton.Right)
					{
						// when the mouse is clicked down
						if (((LVInteractionEventArgs)e).Event == MouseEvent.Down)
						{
							
							// toggle the associated switch
							if((BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass5Ch2].Value == BypassState.Zero)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass5Ch2].Value = BypassState.One;  
							else if((BypassState)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass5Ch2].Value == BypassState.One)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass5Ch2].Value = BypassState.Data;  
							else 
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Bypass5Ch2].Value = BypassState.Zero;  
						}
					}
					break;

				// Gain 1 adjustment
				case "CIRCLE_10":
					// Display the gain Form
					// verify the interaction has been performed on the right part of the object.
					if (((LVInteractionEventArgs)e).Button == MouseButton.Right)
					{
						// when the mouse is clicked down
						if (((LVInteractionEventArgs)e).Event == MouseEvent.Down)
						{
							// Show is called on the one form instance built in the constructor, so
							// repeated clicks reuse it and keep its current value.
							gain1Form.Show();	
						}
					}
					break;
				
				// Gain 2 adjustment
				case "CIRCLE_13":
					// Display the gain Form
					// verify the interaction has been performed on the right part of the object.
					if (((LVInteractionEventArgs)e).Button == MouseButton.Right)
					{
						// when the mouse is clicked down
						if (((LVInteractionEventArgs)e).Event == MouseEvent.Down)
						{
							gain2Form.Show();	
						}
					}
					break;

				// DisplayMode Switch
				case "RECTANGLE_26": // DisplayModeSwitch
					// verify the interaction has been performed on the right part of the object.
					if (((LVInteractionEventArgs)e).Button == MouseButton.Right)
					{
						// when the mouse is clicked down
						if (((LVInteractionEventArgs)e).Event == MouseEvent.Down)
						{
							//toggle the associated switch
							if((HopByBit)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.HoppingRate].Value == HopByBit._1)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.HoppingRate].Value = HopByBit._3;  
							else if((HopByBit)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.HoppingRate].Value == HopByBit._3)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.HoppingRate].Value = HopByBit._5;  
							else 
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.HoppingRate].Value = HopByBit._1;  
						}
					}
					break;

				// DisplayMode Switch 3 bits
				case "RECTANGLE_40": 
					// verify the interaction has been performed on the right part of the object.
					if (((LVInteractionEventArgs)e).Button == MouseButton.Right)
					{
						// when the mouse is clicked down
						if (((LVInteractionEventArgs)e).Event == MouseEvent.Down)
						{
							//toggle the associated switch
							if((HopByBit)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.HoppingRate].Value == HopByBit._1)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.HoppingRate].Value = HopByBit._3;  
							else if((HopByBit)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.HoppingRate].Value == HopByBit._3)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.HoppingRate].Value = HopByBit._5;  
							else 
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.HoppingRate].Value = HopByBit._1;  
						}
					}
					break;
				
				
				case "RECTANGLE_44": // P_N_BitPattern preset
					// verify the interaction has been performed on the right part of the object.
					if (((LVInteractionEventArgs)e).Button == MouseButton.Right)
					{
						// when the mouse is clicked down
						if (((LVInteractionEventArgs)e).Event == MouseEvent.Down)
						{
							// select the next PN sequence
							int pn = (int)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.SequenceDelay].Value;
							// SequenceDelay cycles 0, 1, ... 14, then back to 0; that gives 15 sequences,
							// matching the LKEY2_79 to LKEY2_93 labels read in SynchronizeDrawing.
							if(pn == 14)
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.SequenceDelay].Value = 0;
							else
								MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.SequenceDelay].Value = pn+1;
						}
					}
				break;
			}
		}
	
		public System.Resources.ResourceManager GetRessMgr()
		{
			return RaltaLia.Localization.LVLanguage.GetTranslateResManager( System.Reflection.Assembly.GetExecutingAssembly() );
		}

		private void gain1Form_ValueChanged( KnobButtonEventArgs e )
		{
			// Only update value if really changed, to avoid notificaiton feedback
			if ( (float)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.OutputGain1].Value != e.Value )
				MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.OutputGain1].Value = e.Value;
		}

		private void gain2Form_ValueChanged( KnobButtonEventArgs e )
		{
			// Only update value if really changed, to avoid notificaiton feedback
			if ( (float)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.OutputGain2].Value != e.Value )
				MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.OutputGain2].Value = e.Value;
		}

		/// <summary>
		/// The forms become owned by the module window, which keeps them above it and minimises
		/// them with it. This waits until Load because ModuleForm is used here.
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e)
		{
			MelvoTo.GetApp().CurrentModule.ModuleForm.AddOwnedForm(gain1Form);
			MelvoTo.GetApp().CurrentModule.ModuleForm.AddOwnedForm(gain2Form);
		}
	}
}
