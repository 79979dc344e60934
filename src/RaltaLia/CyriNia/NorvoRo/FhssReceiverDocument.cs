/*
 * Drives an interactive receiver schematic, loaded from an embedded XML diagram, and keeps it in
 * step with the current module's settings and with values polled from the acquisition controller.
 * The constructor builds the display panel, subscribes one handler to fifteen settings, registers
 * four clickable rectangles and starts a 500 ms timer. Clicks change setting values, and setting
 * changes reach OnSettingChanged, which either redraws every dynamic object through
 * SynchronizeDrawing or updates only the sync indicator. Each timer tick writes the polled sync
 * flag and BER into settings, then repaints. PrepareTps binds named test points to numbered probe
 * points.
 */
using System;
using System.Resources;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using RaltaLia;
using RaltaLia.Util;
using RaltaLia.Localization;
using RaltaLia.Drawing;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.CyriNia;
using RaltaLia.CyriNia.NorvoRo;

namespace RaltaLia.CyriNia.NorvoRo
{
	/// <summary>
	/// Document view hosting the diagram panel; its texts are translated through the language
	/// provider registered in the constructor, and GetRessMgr supplies the resource manager for
	/// ITranslatableContainer.
	/// </summary>
	public class FhssReceiverDocument : TpDrawingCmDocument, ITranslatableContainer
	{
		/// <summary>
		/// Created in InitializeComponent; it owns the language provider and the timer, so it must
		/// exist before the timer is built in the constructor.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Polling timer for the sync flag and BER; stopped in Dispose.
		/// </summary>
		private System.Windows.Forms.Timer timer;

		/// <summary>
		/// The base receives the current module's acquisition factory. InitializeComponent must run
		/// first because the next line registers the languageProvider it creates.
		/// </summary>
		public FhssReceiverDocument()
			: base(MelvoTo.GetApp().CurrentModule.AcqFactory)
		{
			InitializeComponent();
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
			// 
			// mSchemasDisplayPanel
			// 
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			this.mXmlRessource = "RaltaLia.CyriNia.NorvoRo.Resources.XmlDiagrams.FhssReceiver.xml";
			this.mRessourcesFile = "FhssReceiver_res";
			this.mSchemasDisplayPanel.MaxPreviousViews = 200;
			this.InitializeControl();
			// Limits the panel's zoom factor to between 0.10 and 5.00.
			this.mSchemasDisplayPanel.SetZoomBounds(0.10f,5.00f);
			this.Controls.Add(this.mSchemasDisplayPanel);
			// Each cursor is read from a manifest resource in this type's assembly, named relative
			// to this type's namespace.
			mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");

			mSchemasDisplayPanel.BackColor = Color.LightCyan;

			//drawing transation -> set by settings
			MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Tx1Polynomial].SettingChanged
				+= new System.EventHandler(this.OnSettingChanged);
			// All these subscriptions share one handler, which tells the settings apart by
			// LVSetting.Id; a setting added here also needs a case in OnSettingChanged, or its
			// changes are ignored.
			MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Bypass1Ch1].SettingChanged
				+= new System.EventHandler(this.OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Bypass2Ch1].SettingChanged
				+= new System.EventHandler(this.OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Bypass3Ch1].SettingChanged
				+= new System.EventHandler(this.OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Bypass4Ch1].SettingChanged
				+= new System.EventHandler(this.OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Tx2Polynomial].SettingChanged
				+= new System.EventHandler(this.OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Bypass1Ch2].SettingChanged
				+= new System.EventHandler(this.OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Bypass2Ch2].SettingChanged
				+= new System.EventHandler(this.OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Bypass3Ch2].SettingChanged
				+= new System.EventHandler(this.OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Bypass4Ch2].SettingChanged
				+= new System.EventHandler(this.OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.RxChanSelect].SettingChanged
				+= new System.EventHandler(this.OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.HoppingRate].SettingChanged
				+= new System.EventHandler(this.OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.ThresComparator].SettingChanged
				+= new System.EventHandler(this.OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Ber].SettingChanged
				+= new System.EventHandler(this.OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.SyncLed].SettingChanged
				+= new System.EventHandler(this.OnSettingChanged);
			

			
			// Brings the drawing in line with the stored settings once, since the handlers only
			// react to later changes.
			this.SynchronizeDrawing();

			//draw animation color sync
			LVEllipse lvSwitch = (LVEllipse)GetObject("CIRCLE_42");
			LVPolyline seg130 = (LVPolyline)GetObject("SEGMENT_130");
			LVPolyline seg131 = (LVPolyline)GetObject("SEGMENT_131");

			// Sets the initial sync indicator from the stored setting, because no SettingChanged
			// event fires until the first timer tick writes the value. This duplicates the
			// SyncLed branch of OnSettingChanged; both must be kept the same.
			if((bool)MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.SyncLed].Value == true)
			{
				// Synced: full green fill with SEGMENT_130 shown; the else branch uses dark green
				// and shows SEGMENT_131, so exactly one segment of the pair is visible.
				lvSwitch.FillColor = System.Drawing.Color.FromArgb(0,255,0);
				seg130.IsVisible = true;
				seg131.IsVisible = false;
			}
			else
			{
				lvSwitch.FillColor = System.Drawing.Color.FromArgb(0,64,0);
				seg130.IsVisible = false;
				seg131.IsVisible = true;
			}




			//
			// Initialisations
			//
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_40");

			// These four ids are the only ones handled by the switch in InteractiveMouseClick.
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_59");

			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_48");

			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_62");


			// All eight texts are written at run time by SynchronizeDrawing or BypassSync with
			// digits or the BER value; MultiText_128 still gets a localized string, fetched by key
			// there.
			SetDoTranslation("MultiText_116",false);
			SetDoTranslation("MultiText_117",false);
			SetDoTranslation("MultiText_118",false);
			SetDoTranslation("MultiText_119",false);
			SetDoTranslation("MultiText_141",false);
			SetDoTranslation("MultiText_128",false);
			SetDoTranslation("MultiText_123",false);
			SetDoTranslation("MultiText_158",false);

			this.mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(this.InteractiveMouseClick);

			// A Windows Forms timer raises Tick on the UI thread, so OnTick can change settings
			// and the drawing directly.
			timer = new System.Windows.Forms.Timer(components);
			timer.Interval = 500;
			timer.Tick +=new EventHandler(this.OnTick);
			timer.Start();

			// The language is applied last, once all objects and the provider exist.
			this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		protected override void Dispose(bool disposing)
		{

			// Stopping first keeps ticks from reaching a disposed document.
			timer.Stop();

			base.Dispose( disposing );
		}

		/// <summary>
		/// The sender must be an LVSetting. Ids without a case fall through with no action.
		/// </summary>
		public void OnSettingChanged(object sender, System.EventArgs args)
		{
			switch(((LVSetting)sender).Id)
			{
				case (int)FhssSettings.Setting.HoppingRate:
				case (int)FhssSettings.Setting.Tx1Polynomial:
				case (int)FhssSettings.Setting.Bypass1Ch1:
				case (int)FhssSettings.Setting.Bypass2Ch1:
				case (int)FhssSettings.Setting.Bypass3Ch1:
				case (int)FhssSettings.Setting.Bypass4Ch1:
				case (int)FhssSettings.Setting.Tx2Polynomial:
				case (int)FhssSettings.Setting.Bypass1Ch2:
				case (int)FhssSettings.Setting.Bypass2Ch2:
				case (int)FhssSettings.Setting.Bypass3Ch2:
				case (int)FhssSettings.Setting.Bypass4Ch2:
				case (int)FhssSettings.Setting.ThresComparator:
				case (int)FhssSettings.Setting.RxChanSelect:
					this.SynchronizeDrawing();
					break;
				case (int)FhssSettings.Setting.Ber:
					// The BER text is written only inside SynchronizeDrawing, so a BER change
					// redraws every dynamic object.
					this.SynchronizeDrawing();
					break;
				case (int)FhssSettings.Setting.SyncLed:
					// Only the sync lamp and its two segments change here, without a Refresh; the
					// Refresh at the end of OnTick repaints them.
					LVEllipse lvSwitch = (LVEllipse)GetObject("CIRCLE_42");
					LVPolyline seg130 = (LVPolyline)GetObject("SEGMENT_130");
					LVPolyline seg131 = (LVPolyline)GetObject("SEGMENT_131");
		
					if((bool)((LVSetting)sender).Value == true)
					{
						lvSwitch.FillColor = System.Drawing.Color.FromArgb(0,255,0);
						seg130.IsVisible = true;
						seg131.IsVisible = false;
					}
					else
					{
						lvSwitch.FillColor = System.Drawing.Color.FromArgb(0,64,0);
						seg130.IsVisible = false;
						seg131.IsVisible = true;
					}
		
					break;
			}
		}

		/// <summary>
		/// Marked unsafe for the pointer reinterpretation of the BER word. When no controller is
		/// found, sync stays false and BER stays 0, so the display shows unsynchronized and 0.00.
		/// </summary>
		private unsafe void OnTick(object sender, System.EventArgs e)
		{
			bool sync=false;
			float ber=0.0f;

			uint a;
			
			IIo datalayer = (IIo)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf( typeof( IRtmController ) );
			if(null != datalayer)
			{
				// Any nonzero word counts as synchronized.
				if((uint)datalayer.Read(FhssParameter.SyncLed) == 0)
				{
					sync = false;
				}
				else
				{
					sync=true;
				}

				a = (uint)datalayer.Read(FhssParameter.BerError);
				// Reinterprets the 32 raw bits as an IEEE 754 single with no numeric conversion:
				// 0x3F800000 yields 1.0f, whereas a cast (float)a would yield 1065353216.
				ber = *(float*)(&a);

			}

			// The values go through the settings instead of straight to the drawing, so
			// OnSettingChanged, subscribed to SyncLed and Ber, updates the lamp and BER text.
			MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.SyncLed].Value = sync;
			MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Ber].Value = ber;

			// Repaints every tick, which also covers the SyncLed branch that does not refresh
			// itself.
			this.Refresh();
		}

		/// <summary>
		/// This method is called by the FormsDesigner to setup the form
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider(this.components);

			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_123");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_124");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_125");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_126");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_127");

			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "FhssReceiverDocument";
			this.mHelpProvider.SetShowHelp(this, true);

		}

		/// <summary>
		/// Binds seventeen diagram test points to probe numbers 22 through 38 in this list's order,
		/// not in the order of their names; each accepts oscilloscope and spectrum analyzer.
		/// base.PrepareTps runs after all are configured.
		/// </summary>
		protected override void PrepareTps()
		{
			LVTestPoint tp;
		
			tp		= (LVTestPoint)GetObject("TestPoint_0");
			tp.TP =22;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.SPECTRUM_ANALYZER;

			tp		= (LVTestPoint)GetObject("TestPoint_47");
			tp.TP =23;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.SPECTRUM_ANALYZER;

			tp		= (LVTestPoint)GetObject("TestPoint_43");
			tp.TP =24;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.SPECTRUM_ANALYZER;

			tp		= (LVTestPoint)GetObject("TestPoint_44");
			tp.TP =25;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.SPECTRUM_ANALYZER;

			tp		= (LVTestPoint)GetObject("TestPoint_46");
			tp.TP =26;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.SPECTRUM_ANALYZER;

			tp		= (LVTestPoint)GetObject("TestPoint_49");
			tp.TP =27;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.SPECTRUM_ANALYZER;

			tp		= (LVTestPoint)GetObject("TestPoint_50");
			tp.TP =28;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.SPECTRUM_ANALYZER;

			tp		= (LVTestPoint)GetObject("TestPoint_51");
			tp.TP =29;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.SPECTRUM_ANALYZER;

			tp		= (LVTestPoint)GetObject("TestPoint_52");
			tp.TP =30;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.SPECTRUM_ANALYZER;

			tp		= (LVTestPoint)GetObject("TestPoint_56");
			tp.TP =31;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.SPECTRUM_ANALYZER;

			tp		= (LVTestPoint)GetObject("TestPoint_53");
			tp.TP =32;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.SPECTRUM_ANALYZER;

			tp		= (LVTestPoint)GetObject("TestPoint_54");
			tp.TP =33;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.SPECTRUM_ANALYZER;

			tp		= (LVTestPoint)GetObject("TestPoint_22");
			tp.TP =34;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.SPECTRUM_ANALYZER;

			tp		= (LVTestPoint)GetObject("TestPoint_36");
			tp.TP =35;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.SPECTRUM_ANALYZER;

			tp		= (LVTestPoint)GetObject("TestPoint_57");
			tp.TP =36;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.SPECTRUM_ANALYZER;

			tp		= (LVTestPoint)GetObject("TestPoint_6");
			tp.TP =37;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.SPECTRUM_ANALYZER;

			tp		= (LVTestPoint)GetObject("TestPoint_48");
			tp.TP =38;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.SPECTRUM_ANALYZER;

			base.PrepareTps();
		}
	
		protected override void DrawingContextMenuPop(object sender, System.EventArgs e)
		{
			base.DrawingContextMenuPop(sender,e);

			string code="Always";
			bool doDefault=true;

			// A ProbeId of -1 means no probe is involved, giving "Always, Default"; otherwise the
			// code is "Always, Probes".
			if( ((LVContextMenuPopEventArgs)e).ProbeId!=-1)
			{
				code+=", Probes";
				doDefault=false;
			}

			if(doDefault)
			{
				code+=", Default";
			}

			// The comma-separated code is handed to the context menu after the base handler has
			// run.
			contextMenu.SetCode( code);
		}


		/// <summary>
		/// Zero or One hides the path graphics and shows the constant digit instead; any other
		/// state, including values outside these two, shows the segment and triangle and hides the
		/// text.
		/// </summary>
		protected void BypassSync(LVVectorObject seg, LVVectorObject tri, LVMultiText text, BypassState state)
		{
			switch(state)
			{
				case BypassState.Zero:
					seg.IsVisible=false;
					tri.IsVisible=false;
					text.IsVisible=true;
					text.Text = "0";
					break;
				case BypassState.One:
					seg.IsVisible=false;
					tri.IsVisible=false;
					text.IsVisible=true;
					text.Text = "1";
					break;
				default:
					seg.IsVisible=true;
					tri.IsVisible=true;
					text.IsVisible=false;
					break;
			}

		}

		/// <summary>
		/// Reads every relevant setting on each call and rewrites all dynamic objects, so the
		/// result does not depend on which setting changed; OnSettingChanged relies on this to call
		/// it for any of them.
		/// </summary>
		public void SynchronizeDrawing()
		{
			BypassState state;
			LVVectorObject seg, tri;
			LVMultiText text;

			// HopByBit._1 shows "1", _3 shows "3", and any other value shows "5".
			if((HopByBit)MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.HoppingRate].Value == HopByBit._1)
			{
				text = (LVMultiText)GetObject("MultiText_141");
				text.Text = "1";
			}
			else if((HopByBit)MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.HoppingRate].Value == HopByBit._3)
			{
				text = (LVMultiText)GetObject("MultiText_141");
				text.Text = "3";
			}
			else
			{
				text = (LVMultiText)GetObject("MultiText_141");
				text.Text = "5";
			}

			// The threshold text is fetched by key from this assembly's resources in the current
			// language: LKEY2_114 for On, LKEY2_115 otherwise.
			if((OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.ThresComparator].Value == OnOffEnum.On)
			{
				text = (LVMultiText)GetObject("MultiText_128");
				text.Text = LVLanguage.GetText("LKEY2_114", Assembly.GetExecutingAssembly());
			}
			else
			{
				text = (LVMultiText)GetObject("MultiText_128");
				text.Text = LVLanguage.GetText("LKEY2_115", Assembly.GetExecutingAssembly());
			}


			// Both channels share the same four bypass indicator graphics. Channel 1 feeds them
			// from Bypass1Ch1–Bypass4Ch1 and any other selection feeds them from Bypass1Ch2–Bypass4Ch2, so only the
			// selected channel's bypass states are ever visible.
			if((ChannelSelect)MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.RxChanSelect].Value == ChannelSelect.Channel1)
			{

				//Bypass indicator 1
				seg = GetObject("Segment_115");
				tri = GetObject("Triangle_62");
				text = (LVMultiText)GetObject("MultiText_116");
			
				state=(BypassState)MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Bypass1Ch1].Value;

				BypassSync(seg, tri, text, state);

				//Bypass indicator 2
				seg = GetObject("Segment_121");
				tri = GetObject("Triangle_69");
				text = (LVMultiText)GetObject("MultiText_117");
			
				state=(BypassState)MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Bypass2Ch1].Value;

				BypassSync(seg, tri, text, state);

				//Bypass indicator 3
				seg = GetObject("Segment_122");
				tri = GetObject("Triangle_70");
				text = (LVMultiText)GetObject("MultiText_118");

				state=(BypassState)MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Bypass3Ch1].Value;

				BypassSync(seg, tri, text, state);

				//Bypass indicator 4
				seg = GetObject("Segment_125");
				tri = GetObject("Triangle_74");
				text = (LVMultiText)GetObject("MultiText_123");

				state=(BypassState)MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Bypass4Ch1].Value;

				BypassSync(seg, tri, text, state);

				//Hardwired channel indicator
				text = (LVMultiText)GetObject("MultiText_119");
				// The channel digit follows the selection: "1" here, "2" in the else branch.
				text.Text = "1";


				//Ch1 is selected
				LVPolyline ch1 = (LVPolyline)GetObject("Segment_158");
				LVPolyline ch2 = (LVPolyline)GetObject("Segment_159");

				// The two segments show which channel is routed; one is visible, the other hidden.
				ch1.IsVisible = true;
				ch2.IsVisible = false;


			}
			else
			{

				//Bypass indicator 1
				seg = GetObject("Segment_115");
				tri = GetObject("Triangle_62");
				text = (LVMultiText)GetObject("MultiText_116");
			
				state=(BypassState)MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Bypass1Ch2].Value;

				BypassSync(seg, tri, text, state);

				//Bypass indicator 2
				seg = GetObject("Segment_121");
				tri = GetObject("Triangle_69");
				text = (LVMultiText)GetObject("MultiText_117");
			
				state=(BypassState)MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Bypass2Ch2].Value;

				BypassSync(seg, tri, text, state);

				//Bypass indicator 3
				seg = GetObject("Segment_122");
				tri = GetObject("Triangle_70");
				text = (LVMultiText)GetObject("MultiText_118");

				state=(BypassState)MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Bypass3Ch2].Value;

				BypassSync(seg, tri, text, state);

				//Bypass indicator 4
				seg = GetObject("Segment_125");
				tri = GetObject("Triangle_74");
				text = (LVMultiText)GetObject("MultiText_123");

				state=(BypassState)MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Bypass4Ch2].Value;

				BypassSync(seg, tri, text, state);

				//Hardwired channel indicator
				text = (LVMultiText)GetObject("MultiText_119");
				text.Text = "2";


				//Ch2 is selected
				LVPolyline ch1 = (LVPolyline)GetObject("Segment_158");
				LVPolyline ch2 = (LVPolyline)GetObject("Segment_159");

				ch1.IsVisible = false;
				ch2.IsVisible = true;


			}

			text = (LVMultiText)GetObject("MultiText_158");
			// The cast unboxes, so the Ber setting must hold a boxed float, as OnTick writes.
			// "###0.00" gives two decimals: 0.5f shows "0.50" and 1234.567f shows "1234.57".
			text.Text = ((float)MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.Ber].Value).ToString("###0.00");


			// Repaints so the rewritten objects appear at once and not only on the next tick.
			this.Refresh();
		}

		/// <summary>
		/// Each case reacts only to a left-button press; other buttons and mouse events are
		/// ignored. The handlers only write settings, and the redraw comes through
		/// OnSettingChanged.
		/// </summary>
		private void InteractiveMouseClick(object sender, System.EventArgs e)
		{
			string id= ((LVInteractionEventArgs)e).ID;

			switch(id)
			{
				case "RECTANGLE_40":

					//s1 ch1/ch2

					if( (((LVInteractionEventArgs)e).Button == MouseButton.Left) &&
						(((LVInteractionEventArgs)e).Event == MouseEvent.Down))
					{
						// Toggles between the two channels; any value other than Channel1 switches
						// to Channel1.
						if((ChannelSelect)MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.RxChanSelect].Value == ChannelSelect.Channel1)
						{
							MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.RxChanSelect].Value=ChannelSelect.Channel2;
						}
						else
						{
							MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.RxChanSelect].Value=ChannelSelect.Channel1;
						}
					}
					break;

				case "RECTANGLE_59":

					//s8 hbb

					if( (((LVInteractionEventArgs)e).Button == MouseButton.Left) &&
						(((LVInteractionEventArgs)e).Event == MouseEvent.Down))
					{
						// Cycles 1 → 3 → 5 → 1; any other value restarts at 1.
						if((HopByBit)MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.HoppingRate].Value == HopByBit._1)
						{
							MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.HoppingRate].Value=HopByBit._3;
						}
						else if((HopByBit)MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.HoppingRate].Value == HopByBit._3)
						{
							MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.HoppingRate].Value=HopByBit._5;
						}
						else
						{
							MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.HoppingRate].Value=HopByBit._1;
						}
					}
					break;

				case "RECTANGLE_48":

					//s9 ber -> on/off

					if( (((LVInteractionEventArgs)e).Button == MouseButton.Left) &&
						(((LVInteractionEventArgs)e).Event == MouseEvent.Down))
					{
						// Toggles the comparator; any value other than On switches to On.
						if((OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.ThresComparator].Value == OnOffEnum.On)
						{
							MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.ThresComparator].Value=OnOffEnum.Off;
						}
						else
						{
							MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.ThresComparator].Value=OnOffEnum.On;
						}
					}
					break;

				case "RECTANGLE_62":

					//b4
					LVRectangle button4 =(LVRectangle)GetObject("RECTANGLE_62");

					if( (((LVInteractionEventArgs)e).Button == MouseButton.Left) &&
						(((LVInteractionEventArgs)e).Event == MouseEvent.Down))
					{
						// Grey fill painted by the Refresh gives press feedback before BerReset is
						// written; the white fill set after it appears with the next Refresh, such
						// as the one on the next timer tick. BerReset has no subscriber here.
						button4.FillColor = Color.LightGray;
						this.Refresh();
						MelvoTo.GetApp().CurrentModule.Settings[FhssSettings.Setting.BerReset].Value=1;
						button4.FillColor = Color.White;
					}
					break;

			}


		}

		/// <summary>
		/// Returns the translation resource manager for this assembly, where the LKEY2 texts are
		/// looked up.
		/// </summary>
		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}
	}
}
