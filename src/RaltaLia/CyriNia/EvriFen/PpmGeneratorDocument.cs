/*
 * Shows an interactive diagram loaded from an embedded XML resource and keeps it in step with
 * three module settings: a gain, a duration and a PWM/PPM mode held in settings 0, 1 and 7. The
 * constructor builds two knob dialogs bound to settings 0 and 1, listens to SettingChanged on all
 * three settings, and registers three clickable shapes. Values flow both ways: a dialog's
 * ValueChanged writes its setting only when the value differs, and OnSettingChanged copies a
 * setting back into its dialog. Clicking a shape or a context-menu entry opens a dialog or flips
 * the mode, and the mode is then redrawn through SynchronizeDrawing. The dialogs are made owned by
 * the module form once this document loads.
 */
using System.ComponentModel;
using System.Windows.Forms;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.CyriNia;
using System.Drawing;
using RaltaLia.Drawing;
using RaltaLia.Windows.GuiComponents;
using System.Reflection;
using System;
using RaltaLia;

namespace RaltaLia.CyriNia.EvriFen {
	/// <summary>
	/// PpmGeneratorDocument definition
	/// </summary>
	public class PpmGeneratorDocument: TpDrawingCmDocument, ITranslatableContainer {

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Knob dialog for setting 0, limited to 0 to 1 and opened from CIRCLE_0 or the Gain menu
		/// entry.
		/// </summary>
		protected GainForm gainForm;
		protected DurationForm durationForm;
		private MenuItem gainMenuItem;
		private MenuItem durationMenuItem;

		public PpmGeneratorDocument(): base(MelvoTo.GetApp().CurrentModule.AcqFactory) {
			InitializeComponent();

			// The language provider is created in InitializeComponent, so it can only be
			// registered after that call.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			mXmlRessource = "RaltaLia.CyriNia.EvriFen.Resources.XmlDiagrams.PpmGenerator.xml";
			mRessourcesFile = "PpmGenerator_res";

			mSchemasDisplayPanel.MaxPreviousViews = 200;
			// These are the codes that DrawingContextMenuPop combines to pick which menu entries
			// are shown.
			contextMenu.Codes = new string[]{"None", "Always", "Default", "Probes", "Gain", "Duration"};

			InitializeControl();
			mSchemasDisplayPanel.SetZoomBounds(0.1f, 5);

			gainForm = new GainForm();
			gainForm.Text = LVLanguage.GetText("LKEY2_53", Assembly.GetExecutingAssembly());
			gainForm.Min = 0;
			gainForm.Max = 1;
			gainForm.FineStep = 0.1f;
			// Unboxing needs the exact type, so setting 0 must hold a float here and setting 1 an
			// int below, or the cast throws InvalidCastException.
			gainForm.Value = (float) MelvoTo.GetApp().CurrentModule.Settings[0].Value;
			gainForm.ValueChanged += new RaltaLia.Windows.Forms.KnobButtonChanged(this.gainForm_ValueChanged);

			durationForm = new DurationForm();
			durationForm.Text = LVLanguage.GetText("LKEY2_54", Assembly.GetExecutingAssembly());
			durationForm.Min = 3;
			durationForm.Max = 1000;
			durationForm.FineStep = 50;
			durationForm.Value = (int) MelvoTo.GetApp().CurrentModule.Settings[1].Value;
			durationForm.ValueChanged += new RaltaLia.Windows.Forms.KnobButtonChanged(this.durationForm_ValueChanged);

			Controls.Add(mSchemasDisplayPanel);

			mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");
			mSchemasDisplayPanel.BackColor = System.Drawing.Color.LightGoldenrodYellow; 

			MelvoTo.GetApp().CurrentModule.Settings[0].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[1].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[7].SettingChanged += new EventHandler(OnSettingChanged);
			// Draws the starting mode once; later mode changes arrive through OnSettingChanged for
			// setting 7.
			SynchronizeDrawing();

			// These three ids are the cases handled in InteractiveMouseClick.
			mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_0");
			mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_3");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_12");

			// Translation is turned off for this text because SynchronizeDrawing writes it from
			// the mode.
			SetDoTranslation("MultiText_37", false);

			mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		/// <summary>
		/// In PWM mode, Segment_19 is shown, Segment_20 is hidden and status text LKEY2_91 is used;
		/// any other mode gives the reverse with LKEY2_92, so exactly one segment is visible.
		/// </summary>
		public void SynchronizeDrawing() {
			LVMultiText status = (LVMultiText) GetObject("MultiText_37");
			LVVectorObject seg1 = GetObject("Segment_19");
			LVVectorObject seg2 = GetObject("Segment_20");
		
			if(((PpmSettings.Mode) MelvoTo.GetApp().CurrentModule.Settings[7].Value) == PpmSettings.Mode.PWM) {
				status.Text = LVLanguage.GetText("LKEY2_91", Assembly.GetExecutingAssembly());
				seg1.IsVisible = true;
				seg2.IsVisible = false;
			} else {
				status.Text = LVLanguage.GetText("LKEY2_92", Assembly.GetExecutingAssembly());
				seg1.IsVisible = false;
				seg2.IsVisible = true;
			}
			Refresh();
		}

		/// <summary>
		/// The sender must be an LVSetting; ids other than 0, 1 and 7 are ignored.
		/// </summary>
		public void OnSettingChanged(object sender, EventArgs args) {
			switch(((LVSetting) sender).Id) {
				case 0:
					gainForm.Value = (float) ((LVSetting) sender).Value;
					break;
				case 1:
					durationForm.Value = (int) ((LVSetting) sender).Value;
					break;
				case 7:
					SynchronizeDrawing();
					break;
			}
		}

		public override void OnTranslate(object paramSender, EventArgs paramEvent) {
			base.OnTranslate (paramSender, paramEvent);

			// The dialog fields stay null until the constructor creates them, so a translation
			// that runs before then skips them.
			if(gainForm != null) {				
				gainForm.Text = LVLanguage.GetText("LKEY2_53", Assembly.GetExecutingAssembly());
			}
			if(durationForm != null) {
				durationForm.Text = LVLanguage.GetText("LKEY2_54", Assembly.GetExecutingAssembly());
			}
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// The "Gain" and "Duration" codes and ids set here must match contextMenu.Codes,
		/// DrawingContextMenuPop and MenuItemClick.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.gainMenuItem = new MenuItem();
			this.durationMenuItem = new MenuItem();
			contextMenu.Codes = new string[]{"None", "Always", "Default", "Probes", "Gain", "Duration"};
			contextMenu.MenuItems.AddRange(new MenuItem[]{
															 this.gainMenuItem,
															 this.durationMenuItem				
														 });

			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_80");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_81");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_82");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_83");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_84");
			this.languageProvider.SetTranslationID(this.disconnectProbeMenuItem, "LKEY2_85");

			this.codeProvider.SetCode(gainMenuItem, "Gain");
			this.idProvider.SetId(gainMenuItem, "Gain");
			gainMenuItem.Index = 7;
			gainMenuItem.Text = "Adjust Gain...";
			this.languageProvider.SetTranslationID(this.gainMenuItem, "LKEY2_48");

			this.codeProvider.SetCode(durationMenuItem, "Duration");
			this.idProvider.SetId(durationMenuItem, "Duration");
			durationMenuItem.Index = 8;
			durationMenuItem.Text = "Adjust Duration...";
			this.languageProvider.SetTranslationID(this.durationMenuItem, "LKEY2_49");


			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.Name = "PpmGeneratorDocument";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Load += new System.EventHandler(this.OnLoad);
		}
		#endregion
		
		public System.Resources.ResourceManager GetRessMgr() {
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Gives five test points the numbers 1 to 5, each with oscilloscope and generator A,
		/// before the base preparation runs.
		/// </summary>
		protected override void PrepareTps() {
			LVTestPoint tp = (LVTestPoint) GetObject("TestPoint_0");
			tp.TP = 1;
			tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.GENERATOR_A;
			
			tp = (LVTestPoint) GetObject("TestPoint_7");
			tp.TP = 2;
			tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.GENERATOR_A;

			tp = (LVTestPoint) GetObject("TestPoint_5");
			tp.TP = 3;
			tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.GENERATOR_A;

			tp = (LVTestPoint) GetObject("TestPoint_8");
			tp.TP = 4;
			tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.GENERATOR_A;

			tp = (LVTestPoint) GetObject("TestPoint_6");
			tp.TP = 5;
			tp.Instruments = LVInstruments.OSCILLOSCOPE | LVInstruments.GENERATOR_A;

			base.PrepareTps();
		}

		/// <summary>
		/// Builds a comma-separated code list: no probe and no shape gives "Always, Default", a
		/// click on CIRCLE_3 gives "Always, Duration", and a probe plus CIRCLE_0 gives "Always,
		/// Probes, Gain".
		/// </summary>
		protected override void DrawingContextMenuPop(object sender, EventArgs e) {
			base.DrawingContextMenuPop(sender, e);
			
			string codes = "Always";

			bool defaultCode = true;

			// A ProbeId of -1 means no probe was hit.
			if (((LVContextMenuPopEventArgs) e).ProbeId != -1) {
				codes += ", Probes";
				defaultCode = false;
			}

			for (int i=0; i < ((LVContextMenuPopEventArgs) e).ObjectId.Length; i++) {
				if(((LVContextMenuPopEventArgs) e).ObjectId[i] == "CIRCLE_0") {
					codes += ", Gain";
					defaultCode = false;
				}
				if(((LVContextMenuPopEventArgs) e).ObjectId[i] == "CIRCLE_3") {
					codes += ", Duration";
					defaultCode = false;
				}
			}

			// Default is added only when neither a probe nor a known shape was found.
			if(defaultCode == true) {
				codes += ", Default";
			}
			
			contextMenu.SetCode(codes);
		}

		/// <summary>
		/// Ids other than Gain and Duration fall through to the base handling.
		/// </summary>
		protected override void MenuItemClick(object sender, EventArgs e) {
			switch (((LVModuleMenuEventArgs) e).Id) {
				case "Gain":
					gainForm.Show();
					break;
				case "Duration":
					durationForm.Show();
					break;
				default:
					base.MenuItemClick (sender, e);
					break;
			}
		}

		/// <summary>
		/// Only a left-button click acts; other buttons or events on the shapes do nothing.
		/// </summary>
		private void InteractiveMouseClick(object sender, EventArgs e) {
			switch(((LVInteractionEventArgs) e).ID) {
				case "CIRCLE_0":
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 
						((LVInteractionEventArgs) e).Event == MouseEvent.Click ) {
						gainForm.Show();
					}
					break;
				case "CIRCLE_3":
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 
						((LVInteractionEventArgs) e).Event == MouseEvent.Click ) {
						durationForm.Show();
					}
					break;
				case "RECTANGLE_12":
					if(((LVInteractionEventArgs) e).Button == MouseButton.Left && 
						((LVInteractionEventArgs) e).Event == MouseEvent.Click ) {
						// Any mode other than PWM switches to PWM. The redraw is not done here; it
						// waits on setting 7 raising SettingChanged.
						if(((PpmSettings.Mode) MelvoTo.GetApp().CurrentModule.Settings[7].Value) == PpmSettings.Mode.PWM) {
							MelvoTo.GetApp().CurrentModule.Settings[7].Value = PpmSettings.Mode.PPM;
						} else {
							MelvoTo.GetApp().CurrentModule.Settings[7].Value = PpmSettings.Mode.PWM;
						}
					}
					break;
			}
		}

		private void OnLoad(object sender, EventArgs e) {
			MelvoTo.GetApp().CurrentModule.ModuleForm.AddOwnedForm(this.gainForm);
			MelvoTo.GetApp().CurrentModule.ModuleForm.AddOwnedForm(this.durationForm);
		}

		private void gainForm_ValueChanged(KnobButtonEventArgs e) {
			// The inequality check keeps a value copied in by OnSettingChanged from being written
			// back to the same setting.
			if(((float) MelvoTo.GetApp().CurrentModule.Settings[0].Value) != e.Value) {
				MelvoTo.GetApp().CurrentModule.Settings[0].Value = e.Value;
			}
		}

		private void durationForm_ValueChanged(KnobButtonEventArgs e) {
			// The knob value is cast to int before both the comparison and the write, so any
			// fractional part is dropped.
			if(((int) MelvoTo.GetApp().CurrentModule.Settings[1].Value) != (int) e.Value) {
				MelvoTo.GetApp().CurrentModule.Settings[1].Value = (int) e.Value;
			}
		}
	}
}
