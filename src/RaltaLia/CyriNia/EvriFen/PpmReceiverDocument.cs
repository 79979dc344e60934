/*
 * Shows a PPM receiver diagram and keeps its knob windows, context menu and PWM/PPM drawing in
 * step with three module settings. The constructor loads the diagram, builds a gain knob and a
 * frequency knob seeded from the ReceiverGain and FilterFreq settings, and subscribes
 * OnSettingChanged to those two settings and to Mode. Knob moves flow into the settings through
 * the ValueChanged handlers. Setting changes flow back into the knobs, or, for Mode, into
 * SynchronizeDrawing. Clicks on CIRCLE_1, CIRCLE_4 and RECTANGLE_12, or the Gain and Frequency
 * menu items, open a knob window or toggle Mode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using RaltaLia.Drawing;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using System.Resources;
using System.Threading;
using System.Reflection;
using RaltaLia.Acq.Rtm;
using RaltaLia.Acq;


namespace RaltaLia.CyriNia.EvriFen
{
	public class PpmReceiverDocument : RaltaLia.CyriNia.TpDrawingCmDocument, ITranslatableContainer
	{
		private System.Windows.Forms.MenuItem gainMenuItem;
		private System.Windows.Forms.MenuItem freqMenuItem;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Knob windows are created once in the constructor and shown again on each request rather
		/// than rebuilt. OnLoad makes the module form their owner.
		/// </summary>
		protected CyriNia.GainForm gainForm;
		protected CyriNia.FrequencyForm frequencyForm;

		#region Constructors
		/// <summary>
		/// The base document receives the current module's acquisition factory.
		/// </summary>
		public PpmReceiverDocument() : base( MelvoTo.GetApp().CurrentModule.AcqFactory )
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			this.mSchemasDisplayPanel = new LVInteractiveDisplayPanel( true );
			this.mXmlRessource = "RaltaLia.CyriNia.EvriFen.Resources.XmlDiagrams.PpmReceiver.xml";
			this.mRessourcesFile = "PpmReceiver_res";
			this.mSchemasDisplayPanel.MaxPreviousViews = 200;
			// Every code that DrawingContextMenuPop passes to SetCode must be listed here. "Gain"
			// and "Frequency" match the codes given to the two menu items in InitializeComponent.
			contextMenu.Codes = new string[]{ "None", "Always", "Default", "Probes", "Gain", "Frequency"};
			InitializeControl();
			
			this.mSchemasDisplayPanel.SetZoomBounds(0.1f, 5);
			gainForm = new GainForm();
			gainForm.Text = LVLanguage.GetText( "LKEY2_55", Assembly.GetExecutingAssembly() );
			// The 0 to 10 range mirrors the domain validator on ReceiverGain in PpmSettings, so
			// the knob cannot propose a value the setting rejects.
			gainForm.Min = 0.0f;
			gainForm.Max = 10.0f;
			gainForm.FineStep = 1.0f;
			// The setting holds a boxed float (its default is 0.0f), so unboxing with (float) must
			// match that exact type.
			gainForm.Value = ( float ) MelvoTo.GetApp().CurrentModule.Settings[ (int) PpmSettings.Setting.ReceiverGain ].Value;
			gainForm.ValueChanged += new KnobButtonChanged( gainForm_ValueChanged );

			frequencyForm = new FrequencyForm();
			frequencyForm.Text = LVLanguage.GetText( "LKEY2_58", Assembly.GetExecutingAssembly() );
			// The 300 to 8000 range mirrors the FilterFreq domain validator. The setting is an
			// int, hence the (int) unboxing below.
			frequencyForm.Min = 300;
			frequencyForm.Max = 8000;
			frequencyForm.FineStep = 100;
			frequencyForm.Value = ( int ) MelvoTo.GetApp().CurrentModule.Settings[ (int) PpmSettings.Setting.FilterFreq ].Value;
			frequencyForm.ValueChanged += new KnobButtonChanged( frequencyForm_ValueChanged );
			this.Controls.Add( this.mSchemasDisplayPanel );

			this.mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			this.mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			this.mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
			this.mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			this.mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");
			this.mSchemasDisplayPanel.BackColor = System.Drawing.Color.LightCyan;

			MelvoTo.GetApp().CurrentModule.Settings[ (int) PpmSettings.Setting.ReceiverGain ].SettingChanged += new EventHandler( OnSettingChanged );
			MelvoTo.GetApp().CurrentModule.Settings[ (int) PpmSettings.Setting.FilterFreq ].SettingChanged += new EventHandler( OnSettingChanged );
			MelvoTo.GetApp().CurrentModule.Settings[ (int) PpmSettings.Setting.Mode ].SettingChanged += new EventHandler( OnSettingChanged );

			// Applies the stored Mode to the diagram before it is first shown.
			SynchronizeDrawing();
			this.mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(this.InteractiveMouseClick);
			// Registers the three ids that InteractiveMouseClick handles.
			this.mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_1");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_4");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_12");

			SetDoTranslation("MultiText_33", false);
			this.SetLanguage( Thread.CurrentThread.CurrentUICulture.Name );
		}
		#endregion Constructors

		#region OnTranslate
		/// <summary>
		/// After the base translation, this re-applies the gain window title. The null check guards
		/// against a call while gainForm is still unassigned.
		/// </summary>
		public override void OnTranslate(object paramSender, System.EventArgs paramEvent)
		{
			base.OnTranslate( paramSender, paramEvent );
			
			if( gainForm != null )
			{
				gainForm.Text = LVLanguage.GetText( "LKEY2_55", Assembly.GetExecutingAssembly() );
			}
		}
		#endregion OnTranslate

		/// <summary>
		/// Shows the PWM segment and the PWM label when Mode is PWM. Any other mode shows the PPM
		/// segment and label, so exactly one of the two segments is visible.
		/// </summary>
		public void SynchronizeDrawing()
		{
			LVMultiText receptorLight = ( ( LVMultiText ) GetObject( "MultiText_33" ) );
			LVVectorObject vectorPwm = GetObject( "Segment_12" );
			LVVectorObject vectorPpm = GetObject( "Segment_11" );
			// Unboxes to the Mode enum. PWM is stored as 1 and PPM as 0.
			if( ( PpmSettings.Mode ) MelvoTo.GetApp().CurrentModule.Settings[ (int) PpmSettings.Setting.Mode ].Value == PpmSettings.Mode.PWM )
			{
				receptorLight.Text = LVLanguage.GetText( "LKEY2_91", System.Reflection.Assembly.GetExecutingAssembly() );
				vectorPwm.IsVisible = true;
				vectorPpm.IsVisible = false;
			}
			else
			{
				receptorLight.Text = LVLanguage.GetText( "LKEY2_92", System.Reflection.Assembly.GetExecutingAssembly() );
				vectorPwm.IsVisible = false;
				vectorPpm.IsVisible = true;
			}
			this.Refresh();
		}

		/// <summary>
		/// The sender must be an LVSetting. Ids other than the three subscribed settings fall
		/// through the switch untouched.
		/// </summary>
		public void OnSettingChanged(object sender, EventArgs args)
		{
			switch( ((LVSetting)sender).Id )
			{
				case (int) PpmSettings.Setting.ReceiverGain:
					// If setting the knob raises ValueChanged, gainForm_ValueChanged sees an equal
					// value and writes nothing, which ends the round trip.
					gainForm.Value = (float) ((LVSetting)sender).Value;
					break;
				case (int) PpmSettings.Setting.FilterFreq:
					frequencyForm.Value = ( int ) ((LVSetting)sender).Value;
					break;
				case (int) PpmSettings.Setting.Mode:
					this.SynchronizeDrawing();
					break;
			}
		}

		/// <summary>
		/// Builds the comma-separated code string that selects which menu items appear. "Always" is
		/// always present, and "Default" is added only when no probe or knob circle is under the
		/// click. For example, a click on CIRCLE_4 with no probe yields "Always, Frequency", while
		/// a click on empty canvas yields "Always, Default".
		/// </summary>
		protected override void DrawingContextMenuPop(object sender, EventArgs e)
		{
			base.DrawingContextMenuPop( sender, e );
			string codes = "Always";
			bool defaultCode = true;

			// A ProbeId of -1 means no probe was hit.
			if( ( ( RaltaLia.Windows.GuiComponents.LVContextMenuPopEventArgs ) e ).ProbeId != -1 )
			{
				codes += ", Probes";
				defaultCode = false;
			}


			// ObjectId may list several overlapped objects, and each knob circle found adds its
			// code.
			for( int index = 0 ; index < ((LVContextMenuPopEventArgs)e).ObjectId.Length ; index++ )
			{
				if( ( ( LVContextMenuPopEventArgs ) e ).ObjectId[ index ] == "CIRCLE_1" )
				{
					codes += ", Gain";
					defaultCode = false;
				}
				if( ( ( LVContextMenuPopEventArgs ) e ).ObjectId[ index ] == "CIRCLE_4" )
				{
					codes += ", Frequency";
					defaultCode = false;
				}
			}
			if( defaultCode )
			{
				codes += ", Default";
			}
			contextMenu.SetCode( codes );
		}

		/// <summary>
		/// Ids come from the idProvider assignments in InitializeComponent. Only "Gain" and
		/// "Frequency" are handled here; every other id goes to the base document.
		/// </summary>
		protected override void MenuItemClick(object sender, EventArgs e)
		{

			string selectedMenuItem = ( (LVModuleMenuEventArgs)e ).Id;

			switch( selectedMenuItem )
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
			}
		}

		private void InteractiveMouseClick(object sender, System.EventArgs e)
		{
			string id = ( ( LVInteractionEventArgs )e ).ID;

			switch( id )
			{
				case "CIRCLE_1":
					// Only a left-button press acts, so a release or another button does nothing.
					if( ( ( LVInteractionEventArgs ) e ).Button == MouseButton.Left && ( ( LVInteractionEventArgs ) e ).Event == MouseEvent.Down )
					{
						gainForm.Show();
					}
					break;
				case "CIRCLE_4":
					if( ( ( LVInteractionEventArgs ) e ).Button == MouseButton.Left && ( ( LVInteractionEventArgs ) e ).Event == MouseEvent.Down )
					{
						frequencyForm.Show();
					}
					break;
				case "RECTANGLE_12":
					if( ( ( LVInteractionEventArgs ) e ).Button == MouseButton.Left && ( ( LVInteractionEventArgs ) e ).Event == MouseEvent.Down )
					{
						// Flips Mode between PWM and PPM. If the assignment raises SettingChanged,
						// OnSettingChanged redraws through SynchronizeDrawing.
						if ( ( PpmSettings.Mode ) MelvoTo.GetApp().CurrentModule.Settings[ (int) PpmSettings.Setting.Mode ].Value  == PpmSettings.Mode.PWM )
						{
							MelvoTo.GetApp().CurrentModule.Settings[ (int) PpmSettings.Setting.Mode ].Value = PpmSettings.Mode.PPM;
						}
						else
						{
							MelvoTo.GetApp().CurrentModule.Settings[ (int) PpmSettings.Setting.Mode ].Value = PpmSettings.Mode.PWM;
						}
					}
					break;
			}
		}

		/// <summary>
		/// Adds the Gain and Frequency items at menu positions 7 and 8, tags each with a code and
		/// an id, and sets translation keys for the inherited menu items as well as the new ones.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider( this.components );
			this.gainMenuItem = new System.Windows.Forms.MenuItem();
			this.freqMenuItem = new System.Windows.Forms.MenuItem();
			this.contextMenu.Codes = new System.String[] {
					 "None",
					"Always",
					"Default",
					"Probes",
					"Gain",
					"Frequency"};
			this.contextMenu.MenuItems.AddRange( new MenuItem[] {
									this.gainMenuItem,
									this.freqMenuItem} );
			this.languageProvider.SetTranslationID( this.panMenuItem, "LKEY2_80" );
			this.languageProvider.SetTranslationID( this.zoomMenuItem, "LKEY2_81" );
			this.languageProvider.SetTranslationID( this.zoomWindowMenuItem, "LKEY2_82" );
			this.languageProvider.SetTranslationID( this.homeMenuItem, "LKEY2_83" );
			this.languageProvider.SetTranslationID( this.PreviousViewMenuItem, "LKEY2_84" );
			this.languageProvider.SetTranslationID( this.disconnectProbeMenuItem, "LKEY2_85" );
			this.codeProvider.SetCode( this.gainMenuItem, "Gain" );
			this.idProvider.SetId( this.gainMenuItem, "Gain" );
			this.gainMenuItem.Index = 7;
			this.gainMenuItem.Text = "Adjust Gain...";
			this.languageProvider.SetTranslationID( this.gainMenuItem, "LKEY2_48" );
			this.codeProvider.SetCode( this.freqMenuItem, "Frequency" );
			this.idProvider.SetId( this.freqMenuItem, "Frequency" );
			this.freqMenuItem.Index = 8;
			this.freqMenuItem.Text = "Adjust Frequency...";
			this.languageProvider.SetTranslationID( this.freqMenuItem, "LKEY2_59" );
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.Name = "PpmReceiverDocument";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Load += new System.EventHandler(this.OnLoad);

		}

		#region Resources management functions
		/// <summary>
		/// Returns the translation resource manager of the assembly that holds this class.
		/// </summary>
		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}
		#endregion

		/// <summary>
		/// Binds six diagram test points to instrument numbers 6 to 11, each read with the
		/// oscilloscope. The mapping does not follow the object names: TestPoint_5 becomes 6,
		/// TestPoint_4 becomes 8, and TestPoint_1 becomes 9. The numbers are set before
		/// base.PrepareTps runs.
		/// </summary>
		protected override void PrepareTps()
		{
			LVTestPoint tp6 = ( (LVTestPoint)GetObject("TestPoint_5") );
			tp6.TP = 6;
			tp6.Instruments = LVInstruments.OSCILLOSCOPE;

			LVTestPoint tp7 = ( (LVTestPoint)GetObject("TestPoint_6") );
			tp7.TP = 7;
			tp7.Instruments = LVInstruments.OSCILLOSCOPE;

			LVTestPoint tp8 = ( (LVTestPoint)GetObject("TestPoint_4") );
			tp8.TP = 8;
			tp8.Instruments = LVInstruments.OSCILLOSCOPE;

			LVTestPoint tp9 = ( (LVTestPoint)GetObject("TestPoint_1") );
			tp9.TP = 9;
			tp9.Instruments = LVInstruments.OSCILLOSCOPE;

			LVTestPoint tp10 = ( (LVTestPoint)GetObject("TestPoint_2") );
			tp10.TP = 10;
			tp10.Instruments = LVInstruments.OSCILLOSCOPE;

			LVTestPoint tp11 = ( (LVTestPoint)GetObject("TestPoint_3") );
			tp11.TP = 11;
			tp11.Instruments = LVInstruments.OSCILLOSCOPE;

			base.PrepareTps();
		}

		/// <summary>
		/// Owned forms stay above the module form and are minimized and closed with it.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
			MelvoTo.GetApp().CurrentModule.ModuleForm.AddOwnedForm(gainForm);
			MelvoTo.GetApp().CurrentModule.ModuleForm.AddOwnedForm(frequencyForm);
		}

		private void gainForm_ValueChanged(KnobButtonEventArgs e)
		{
			// Writing only when the value differs avoids re-raising the setting change for a value
			// that is already stored.
			if ( (float) MelvoTo.GetApp().CurrentModule.Settings[ (int) PpmSettings.Setting.ReceiverGain ].Value != e.Value )
			{
				MelvoTo.GetApp().CurrentModule.Settings[ (int) PpmSettings.Setting.ReceiverGain ].Value = e.Value;
			}
		}

		private void frequencyForm_ValueChanged(KnobButtonEventArgs e)
		{
			// The knob value is truncated toward zero before comparing and storing. For example,
			// 3450.7 is stored as 3450.
			if ( (int) MelvoTo.GetApp().CurrentModule.Settings[ (int) PpmSettings.Setting.FilterFreq ].Value != ( int ) e.Value )
			{
				MelvoTo.GetApp().CurrentModule.Settings[ (int) PpmSettings.Setting.FilterFreq ].Value = (int) e.Value;
			}
		}

	}
}
