/*
 * Shows the receiver block diagram as an interactive drawing and keeps it in step with the
 * module's shared receiver settings. The constructor picks the diagram resource and sets up the
 * display panel, a frequency knob form and a timer. It then subscribes to setting changes:
 * inversion and VCO LED changes redraw the diagram, and center-frequency changes move the knob. In
 * the other direction, the knob and a click on RECTANGLE_26 write back into those settings, while
 * the Frequency menu entry and a click on CIRCLE_12 open the knob form. Every 500 ms the timer
 * copies the LED state read from the RTM unit into the RxVcoLed setting and repaints.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using RaltaLia.Drawing;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.CyriNia.TelreRa
{
	/// <summary>
	/// Summary description for BpskReceiver.
	/// </summary>
	public partial class BpskReceiverDocument : TpDrawingCmDocument, ITranslatableContainer
	{
		/// <summary>
		/// Context menu entry with code and id "Frequency"; it only appears when
		/// DrawingContextMenuPop includes "Frequency" in the code it sets, and clicking it opens
		/// frequencyForm.
		/// </summary>
		private System.Windows.Forms.MenuItem frequencyMenuItem;
		/// <summary>
		/// Knob dialog whose value mirrors the RxCenterFreq setting in both directions:
		/// OnSettingChanged pushes the setting into it and frequencyForm_ValueChanged pushes its
		/// value back.
		/// </summary>
		protected FrequencyForm frequencyForm;
		/// <summary>
		/// Polls the RTM unit through OnTick every 500 ms; it is started at the end of the
		/// constructor and stopped in Dispose.
		/// </summary>
		private System.Windows.Forms.Timer timer;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Constructor
		/// </summary>
		public BpskReceiverDocument():base(MelvoTo.GetApp().CurrentModule.AcqFactory)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			// Registers the language provider created in InitializeComponent, keyed by this
			// document, before SetLanguage runs at the end of the constructor.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this,languageProvider);
			
			//Display Panel Creation - Diagram XML File
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			// The controller type picks the diagram: the LV9431_10 controller gets the plain
			// receiver diagram and every other controller gets the noise variant, whose extra test
			// point PrepareTps wires up only for LV9431_20.
			if (((Acq.Rtm.IRtmController)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(IGeneratorController))).GetControllerType() == Acq.Rtm.ControllerType.LV9431_10)
			{
				mXmlRessource = "RaltaLia.CyriNia.TelreRa.Resources.XmlDiagrams.BpskReceiver.xml";
			}
			else
			{
				mXmlRessource = "RaltaLia.CyriNia.TelreRa.Resources.XmlDiagrams.BpskReceiverNoise.xml";
			}
			mRessourcesFile = "BpskReceiver_res";

			//Display Panel settings
			mSchemasDisplayPanel.MaxPreviousViews = 200;
			// Lists every code the context menu knows; DrawingContextMenuPop later passes a
			// comma-separated subset of these names to SetCode.
			contextMenu.Codes = new string[]{"None","Always","Default","Probes","Frequency"};
			this.InitializeControl();
			mSchemasDisplayPanel.SetZoomBounds(0.1f,5);

			frequencyForm = new FrequencyForm();

			frequencyForm.Text = LVLanguage.GetText("LKEY2_51",System.Reflection.Assembly.GetExecutingAssembly());
			// The 300 to 8000 range matches the domain validator on RxCenterFreq, so any knob
			// position is a value the setting accepts.
			frequencyForm.Min = 300;
			frequencyForm.Max = 8000;
			frequencyForm.FineStep = 500;
			// The setting holds a boxed float, so it must be unboxed as float before the int
			// conversion, which truncates: a stored 2500.7 shows as 2500.
			frequencyForm.Value = (int)(float)MelvoTo.GetApp().CurrentModule.Settings[(int)BpskSettings.Setting.RxCenterFreq].Value; 

			// Knob changes go to frequencyForm_ValueChanged, which writes them into RxCenterFreq
			// only when they differ from the stored value.
			frequencyForm.ValueChanged += new KnobButtonChanged(frequencyForm_ValueChanged);

			//Drawing initialization
			//Docking in mainform
			this.Controls.Add(mSchemasDisplayPanel);
			
			//Custom cursor
			mSchemasDisplayPanel.CursorPan = new Cursor(GetType(),"Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(GetType(),"Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(GetType(),"Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(GetType(),"Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(GetType(),"Resources.CursorPickHand.cur");

			//Events subscription for scope updating
			MelvoTo.GetApp().CurrentModule.Settings[(int)BpskSettings.Setting.RxCenterFreq].SettingChanged += new EventHandler(OnSettingChanged); 
			// OnTick assigns RxVcoLed on every tick, so this subscription is how the polled LED
			// state reaches the drawing through SynchronizeDrawing.
			MelvoTo.GetApp().CurrentModule.Settings[(int)BpskSettings.Setting.RxInverted].SettingChanged += new EventHandler(OnSettingChanged); 
			MelvoTo.GetApp().CurrentModule.Settings[(int)BpskSettings.Setting.RxVcoLed].SettingChanged += new EventHandler(OnSettingChanged); 

			//Drawing refresh
			SynchronizeDrawing();

			mSchemasDisplayPanel.BackColor = Color.LightCyan;
			// Only these two shapes are registered as clickable, and InteractiveMouseClick handles
			// exactly these two IDs.
			mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_12");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_26");
			// Keeps this text element out of language translation, so SetLanguage and OnTranslate
			// leave its text as drawn.
			SetDoTranslation("MultiText_60",false);
			mSchemasDisplayPanel.InteractiveMouseClick +=new EventHandler(InteractiveMouseClick);
			// Started only after the panel, knob form and drawing exist, because every tick
			// updates a setting and calls Refresh.
			timer.Start();
			
			// Applies the current UI culture once all controls and menu items exist, so every
			// translation ID set earlier is resolved.
			this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name); 
		}

		protected override void Dispose( bool disposing )
		{
			// Stopping the timer first keeps OnTick from firing while the base class tears the
			// document down.
			timer.Stop();
			base.Dispose( disposing );
		}

		/// <summary>
		/// Value changed Handler
		/// </summary>
		/// <param name="sender">sender Object</param>
		/// <param name="args">EventArgs</param>
		public void OnSettingChanged(Object sender, EventArgs args)
		{
			// The sender must be an LVSetting whose Id maps to BpskSettings.Setting; ids not
			// listed here are ignored.
			switch (((BpskSettings.Setting)((LVSetting)sender).Id))
			{
				case BpskSettings.Setting.RxInverted:
				case BpskSettings.Setting.RxVcoLed:
					SynchronizeDrawing();
					break;
				case BpskSettings.Setting.RxCenterFreq:
					// Same float unboxing and truncation as in the constructor, so the knob shows
					// the integer part of the new frequency.
					frequencyForm.Value = (int)(float)((LVSetting)sender).Value;
					break;
			}
		}


		/// <summary>
		/// Binds each diagram test point object to a hardware test point number and gives every one
		/// the same five instruments. Object names do not follow the numbers, for example
		/// TestPoint_9 becomes TP 10 and TestPoint_10 becomes TP 9. base.PrepareTps runs last,
		/// after every number and instrument mask has been set.
		/// </summary>
		protected override void PrepareTps()
		{
			// Tp's workaround
			LVTestPoint tp7 = (LVTestPoint)this.GetObject("TestPoint_0");
			tp7.TP = 7;
			tp7.Instruments = LVInstruments.Audio | LVInstruments.SPECTRUM_ANALYZER| LVInstruments.TRMS| LVInstruments.OSCILLOSCOPE| LVInstruments.Sweep;

			LVTestPoint tp1 = (LVTestPoint)this.GetObject("TestPoint_8");
			tp1.TP = 8;
			tp1.Instruments = LVInstruments.Audio | LVInstruments.SPECTRUM_ANALYZER| LVInstruments.TRMS| LVInstruments.OSCILLOSCOPE| LVInstruments.Sweep;

			LVTestPoint tp6 = (LVTestPoint)this.GetObject("TestPoint_9");
			tp6.TP = 10;
			tp6.Instruments = LVInstruments.Audio | LVInstruments.SPECTRUM_ANALYZER| LVInstruments.TRMS| LVInstruments.OSCILLOSCOPE| LVInstruments.Sweep;

			LVTestPoint tp8 = (LVTestPoint)this.GetObject("TestPoint_10");
			tp8.TP = 9;
			tp8.Instruments = LVInstruments.Audio | LVInstruments.SPECTRUM_ANALYZER| LVInstruments.TRMS| LVInstruments.OSCILLOSCOPE| LVInstruments.Sweep;

			LVTestPoint tp2 = (LVTestPoint)this.GetObject("TestPoint_11");
			tp2.TP = 14;
			tp2.Instruments = LVInstruments.Audio | LVInstruments.SPECTRUM_ANALYZER| LVInstruments.TRMS| LVInstruments.OSCILLOSCOPE| LVInstruments.Sweep;

			LVTestPoint tp14 = (LVTestPoint)this.GetObject("TestPoint_12");
			tp14.TP = 13;
			tp14.Instruments = LVInstruments.Audio | LVInstruments.SPECTRUM_ANALYZER| LVInstruments.TRMS| LVInstruments.OSCILLOSCOPE| LVInstruments.Sweep;

			LVTestPoint tp12 = (LVTestPoint)this.GetObject("TestPoint_13");
			tp12.TP = 11;
			tp12.Instruments = LVInstruments.Audio | LVInstruments.SPECTRUM_ANALYZER| LVInstruments.TRMS| LVInstruments.OSCILLOSCOPE| LVInstruments.Sweep;

			LVTestPoint tp15 = (LVTestPoint)this.GetObject("TestPoint_16");
			tp15.TP = 12;
			tp15.Instruments = LVInstruments.Audio | LVInstruments.SPECTRUM_ANALYZER| LVInstruments.TRMS| LVInstruments.OSCILLOSCOPE| LVInstruments.Sweep;

			LVTestPoint tp17 = (LVTestPoint)this.GetObject("TestPoint_14");
			tp17.TP = 15;
			tp17.Instruments = LVInstruments.Audio | LVInstruments.SPECTRUM_ANALYZER| LVInstruments.TRMS| LVInstruments.OSCILLOSCOPE| LVInstruments.Sweep;

			LVTestPoint tp16 = (LVTestPoint)this.GetObject("TestPoint_15");
			tp16.TP = 16;
			tp16.Instruments = LVInstruments.Audio | LVInstruments.SPECTRUM_ANALYZER| LVInstruments.TRMS| LVInstruments.OSCILLOSCOPE| LVInstruments.Sweep;

			LVTestPoint tp19 = (LVTestPoint)this.GetObject("TestPoint_6");
			tp19.TP = 17;
			tp19.Instruments = LVInstruments.Audio | LVInstruments.SPECTRUM_ANALYZER| LVInstruments.TRMS| LVInstruments.OSCILLOSCOPE| LVInstruments.Sweep;

			LVTestPoint tp18 = (LVTestPoint)this.GetObject("TestPoint_17");
			tp18.TP = 23; 
			tp18.Instruments = LVInstruments.Audio | LVInstruments.SPECTRUM_ANALYZER| LVInstruments.TRMS| LVInstruments.OSCILLOSCOPE| LVInstruments.Sweep;

			if (((Acq.Rtm.IRtmController)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(IGeneratorController))).GetControllerType() == Acq.Rtm.ControllerType.LV9431_20)
			{
				LVTestPoint tp20 = (LVTestPoint)this.GetObject("TestPoint_20");
				tp20.TP = 22;
				tp20.Instruments = LVInstruments.Audio | LVInstruments.SPECTRUM_ANALYZER| LVInstruments.TRMS| LVInstruments.OSCILLOSCOPE| LVInstruments.Sweep;
			}

			base.PrepareTps();
		
		}


		/// <summary>
		/// Builds the menu code from what lies under the cursor. "Always" is always present,
		/// "Probes" is added over a probe, and "Frequency" is added when CIRCLE_12 is hit.
		/// "Default" is added only when neither applies. For example, right-clicking CIRCLE_12 away
		/// from any probe gives "Always, Frequency".
		/// </summary>
		protected override void DrawingContextMenuPop(object sender, EventArgs e)
		{
			base.DrawingContextMenuPop(sender,e);

			string available = "Always";
			bool defaultAvailable = true;

			// Check if we are over a Probe
			if(((LVContextMenuPopEventArgs)e).ProbeId != -1)
			{
				available += ", Probes";
				defaultAvailable = false;
			}

			for (int j=0 ; j<((LVContextMenuPopEventArgs)e).ObjectId.Length ; j++)
			{
				if (((LVContextMenuPopEventArgs)e).ObjectId[j] == "CIRCLE_12")
				{
					available += ", Frequency";
					defaultAvailable = false;
				}
			}
			if (defaultAvailable)
			{
				available += ", Default";
			}
			contextMenu.SetCode(available);
		}


		/// <summary>
		/// Creates the components container, the language provider, the frequency menu item and the
		/// 500 ms timer wired to OnTick. It must run before the constructor registers
		/// languageProvider, which it creates here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider(components);
			this.frequencyMenuItem = new System.Windows.Forms.MenuItem();
			this.timer = new System.Windows.Forms.Timer(components);
			this.contextMenu.Codes = new string[]{"None","Always","Default","Probes","Frequency"};
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.frequencyMenuItem});
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_65");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_66");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_67");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_68");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_69");
			// 
			// frequencyMenuItem
			// 
			this.codeProvider.SetCode(this.frequencyMenuItem, "Frequency");
			this.idProvider.SetId(this.frequencyMenuItem, "Frequency");
			this.frequencyMenuItem.Index = 7;
			this.frequencyMenuItem.Text = "Adjust Center Frequency...";
			this.languageProvider.SetTranslationID(this.frequencyMenuItem, "LKEY2_48");
			// 
			// timer
			// 
			this.timer.Interval = 500;
			this.timer.Tick += new System.EventHandler(this.OnTick);
			// 
			// BpskReceiverDocument
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "BpskReceiverDocument";
			this.mHelpProvider.SetShowHelp(this, true);

		}

		/// <summary>
		/// MenuItemClick Hanlder
		/// </summary>
		/// <param name="sender">sender Object</param>
		/// <param name="e">EventArgs</param>
		protected override void MenuItemClick(object sender, System.EventArgs e)
		{
			// Menu items are told apart by the id given through idProvider; every id except
			// "Frequency" is left to the base handler.
			if (((LVModuleMenuEventArgs)e).Id == "Frequency")
			{
				frequencyForm.Show();
			}
			else base.MenuItemClick(sender, e);
		}

		/// <summary>
		/// Acts only on a single left click. CIRCLE_12 opens the knob form, and RECTANGLE_26 flips
		/// RxInverted, whose change event then redraws the diagram through OnSettingChanged.
		/// </summary>
		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			switch(((LVInteractionEventArgs)e).ID) 
			{
				case "CIRCLE_12":
					//Single click on left button
					if ((((LVInteractionEventArgs)e).Button == MouseButton.Left)&&(((LVInteractionEventArgs)e).Event == MouseEvent.Click)) 
					{
						frequencyForm.Show();
					}
				break;

				case "RECTANGLE_26":
					if ((((LVInteractionEventArgs)e).Button == MouseButton.Left)&&(((LVInteractionEventArgs)e).Event == MouseEvent.Click))
					{
						// Off becomes On, and any other value becomes Off.
						if ((OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[(int)BpskSettings.Setting.RxInverted].Value == OnOffEnum.Off)
							MelvoTo.GetApp().CurrentModule.Settings[(int)BpskSettings.Setting.RxInverted].Value = OnOffEnum.On;
						else
							MelvoTo.GetApp().CurrentModule.Settings[(int)BpskSettings.Setting.RxInverted].Value = OnOffEnum.Off;
					}
				break;

			}
		}



		#region ITranslatableContainer Members

		/// <summary>
		/// Gives the translation layer the resource manager for this assembly's translated texts.
		/// </summary>
		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}

		#endregion

		// Need to reimplement this because frequencyForm is not in mCustomSettings
		public override void OnTranslate(Object paramSender, EventArgs paramEvent)
		{
			base.OnTranslate(paramSender,paramEvent);
			// The guard covers a translation raised before the constructor assigns frequencyForm.
			if(frequencyForm != null)
			{
				frequencyForm.Text = LVLanguage.GetText("LKEY2_51",System.Reflection.Assembly.GetExecutingAssembly());
			}
		}

		private void frequencyForm_ValueChanged(KnobButtonEventArgs e)
		{
			// Writes only on a real change, so pushing the setting into the knob in
			// OnSettingChanged does not write the same value straight back.
			if ((float)MelvoTo.GetApp().CurrentModule.Settings[(int)BpskSettings.Setting.RxCenterFreq].Value != e.Value)
			{
				MelvoTo.GetApp().CurrentModule.Settings[(int)BpskSettings.Setting.RxCenterFreq].Value = (float)e.Value;
			}
		}

		private void OnTick(object sender, System.EventArgs e)
		{
			// Stays 0 when no controller is available, so the LED setting then reads as 0.
			int faults = 0;
			// Read the value from the RTM unit
			Acq.IIo ChannelIO = (Acq.IIo)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(Acq.Rtm.IRtmController));
			if ( ChannelIO != null )
			{			
				// Read returns a boxed uint, so it is unboxed as uint before converting to int;
				// values above int.MaxValue wrap to negative in an unchecked context.
				faults = (int)(uint)ChannelIO.Read(BpskParameter.RxVcoLed);
			}
			MelvoTo.GetApp().CurrentModule.Settings[(int)BpskSettings.Setting.RxVcoLed].Value = faults;
			// Repaints after every poll, whether or not the LED value changed.
			Refresh();
		}

		protected override void OnLoad(System.EventArgs e)
		{
			// Makes the knob form owned by the module form, so it stays above it and is minimized
			// and closed with it; this is done at load time, once the module form is available.
			base.OnLoad(e);

			((Form)MelvoTo.GetApp().CurrentModule.ModuleForm).AddOwnedForm(frequencyForm);	

		}

	}
}
