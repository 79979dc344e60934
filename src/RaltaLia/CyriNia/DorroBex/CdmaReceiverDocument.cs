/*
 * Draws a receiver block diagram and keeps parts of it in step with module settings. Clicks and
 * the timer never redraw anything themselves; they only write settings. The SettingChanged
 * subscriptions made in the constructor route each change to OnSettingChanged, which re-runs
 * SynchronizeDrawing for the three label settings or recolours the ellipse for SyncLed.
 * SynchronizeDrawing picks a translation key from each current setting value, writes the text into
 * its label, then repaints. The constructor must set the resource names before InitializeControl,
 * fill the labels and the ellipse colour once, and only then start the timer.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using RaltaLia;
using RaltaLia.Acq;
using RaltaLia.CyriNia;
using RaltaLia.Acq.Rtm;
using RaltaLia.Windows.Forms;
using RaltaLia.Localization;
using RaltaLia.Windows;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Drawing;

namespace RaltaLia.CyriNia.DorroBex
{
	/// <summary>
	/// Receiver diagram document. Three clickable blocks cycle module settings, and a half-second
	/// timer mirrors the hardware lock state into the SyncLed setting, which colours CIRCLE_14.
	/// </summary>
	public class CdmaReceiverDocument : RaltaLia.CyriNia.TpDrawingCmDocument, ITranslatableContainer
	{
		/// <summary>
		/// Owns the language provider built in InitializeComponent and the timer, which is created
		/// with this container.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer;

		//Constructor
		public CdmaReceiverDocument() : base(MelvoTo.GetApp().CurrentModule.AcqFactory)
		{		
			// Must run first: it creates languageProvider, which the next line registers for this
			// document.
			InitializeComponent();

			RaltaLia.Localization.LVLanguage.LanguagePropertyProviderHashtable.Add(this,languageProvider);
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			// Both resource names are assigned before InitializeControl is called below.
			mXmlRessource = "RaltaLia.CyriNia.DorroBex.Resources.XmlDiagrams.CdmaReceiver.xml";			
			mRessourcesFile  = "CdmaReceiver_res";
			mSchemasDisplayPanel.MaxPreviousViews = 200;
			this.InitializeControl();

			// Limits zooming to between one tenth and five times the diagram's size.
			mSchemasDisplayPanel.SetZoomBounds(0.1f, 5f);			
			Controls.Add(mSchemasDisplayPanel);
			// Cursor(Type, string) loads each cursor from a resource embedded in this type's
			// assembly, named relative to the type's namespace.
			mSchemasDisplayPanel.CursorPan = new Cursor(GetType(),
				"Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(GetType(),
				"Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(GetType(),
				"Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(GetType(),
				"Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(GetType(),
				"Resources.CursorPickHand.cur");
			mSchemasDisplayPanel.BackColor = Color.LightCyan;

			// All five subscriptions share OnSettingChanged, which dispatches on the setting's Id;
			// TxChipPeriod has no case there, so its changes redraw nothing.
			MelvoTo.GetApp().CurrentModule.Settings[(int)CdmaSettings.Setting.ChannelSelect].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)CdmaSettings.Setting.RrcEnabled].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)CdmaSettings.Setting.SyncLed].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)CdmaSettings.Setting.CodeDelay].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)CdmaSettings.Setting.TxChipPeriod].SettingChanged += new EventHandler(OnSettingChanged);
			
			// Fills the three setting-driven labels from the current values before any change
			// event arrives.
			SynchronizeDrawing();

			RaltaLia.Drawing.LVEllipse ell = (RaltaLia.Drawing.LVEllipse) GetObject("CIRCLE_14");

			// CIRCLE_14 has to start in step with SyncLed. OnSettingChanged only recolours it
			// once the value changes, so the first tick would otherwise leave a wrong colour.
			if ((bool) MelvoTo.GetApp().CurrentModule.Settings[(int)CdmaSettings.Setting.SyncLed].Value)
			{
				ell.FillColor = Color.FromArgb(0, 255, 0);
			}
			else
			{
				ell.FillColor = Color.FromArgb(0, 64, 0);
			}

			// Registers the ids that InteractiveMouseClick switches on.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_21");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_24");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_33");

			// These are the three labels whose text SynchronizeDrawing picks from setting values;
			// translation is switched off for them here, and OnTranslate re-runs
			// SynchronizeDrawing to refill them in the new language.
			SetDoTranslation("MultiText_63", false);
			SetDoTranslation("MultiText_66", false);
			SetDoTranslation("MultiText_87", false);

			mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);
			// A Windows Forms timer raises Tick on the UI thread, so OnTick can write settings and
			// call Refresh directly.
			timer = new System.Windows.Forms.Timer(components);
			timer.Interval = 500;
			timer.Tick += new EventHandler(OnTick);
			timer.Start();
            this.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

		protected override void Dispose( bool disposing )
		{

			// Stopping the timer before base disposal means no further Tick handler runs once the
			// document is being disposed.
			timer.Stop();
			base.Dispose(disposing);
		}

		public void SynchronizeDrawing()
		{
			RaltaLia.Drawing.LVMultiText tex = (RaltaLia.Drawing.LVMultiText) GetObject("MultiText_63");
			
			// Any RrcEnabled value other than On, Off included, takes the second key.
			if ((OnOffEnum) MelvoTo.GetApp().CurrentModule.Settings[(int) CdmaSettings.Setting.RrcEnabled].Value == OnOffEnum.On)
			{
				tex.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_83", System.Reflection.Assembly.GetExecutingAssembly());	
			}
			else
			{
				tex.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_84", System.Reflection.Assembly.GetExecutingAssembly());
			}

			tex = (RaltaLia.Drawing.LVMultiText) GetObject("MultiText_87");

			// Three-way choice: ZeroChip and HalfChip have their own keys, and every other value,
			// OneChip included, takes the last one.
			if ((ChipDelay) MelvoTo.GetApp().CurrentModule.Settings[(int) CdmaSettings.Setting.CodeDelay].Value ==  RaltaLia.CyriNia.DorroBex.ChipDelay.ZeroChip)
			{
				tex.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_118", System.Reflection.Assembly.GetExecutingAssembly());	
			}
			else if ((ChipDelay) MelvoTo.GetApp().CurrentModule.Settings[(int) CdmaSettings.Setting.CodeDelay].Value ==  RaltaLia.CyriNia.DorroBex.ChipDelay.HalfChip)
			{
				tex.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_119", System.Reflection.Assembly.GetExecutingAssembly());
			}
			else
			{
				tex.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_120", System.Reflection.Assembly.GetExecutingAssembly());
			}

			tex = (RaltaLia.Drawing.LVMultiText) GetObject("MultiText_66");

			// ChannelSelect._1 gets its own key; _2 or any other value takes the second.
			if ((ChannelSelect) MelvoTo.GetApp().CurrentModule.Settings[(int) CdmaSettings.Setting.ChannelSelect].Value ==  RaltaLia.CyriNia.DorroBex.ChannelSelect._1)
			{
				tex.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_79", System.Reflection.Assembly.GetExecutingAssembly());	
			}
			else
			{
				tex.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_80", System.Reflection.Assembly.GetExecutingAssembly());
			}

			// Repaints once after all three labels are written, not after each one.
			Refresh();
		}

		/// <summary>
		/// The sender must be an LVSetting, or the cast throws InvalidCastException. The three
		/// label settings all lead to a full SynchronizeDrawing, which rewrites every label even if
		/// only one changed.
		/// </summary>
		public void OnSettingChanged(object sender, EventArgs args)
		{
			switch(((LVSetting) sender).Id)
			{
				case (int)CdmaSettings.Setting.RrcEnabled:
					SynchronizeDrawing();
					break;

				case (int)CdmaSettings.Setting.CodeDelay:
					SynchronizeDrawing();
					break;

				case (int)CdmaSettings.Setting.ChannelSelect:
					SynchronizeDrawing();
					break;

				case (int)CdmaSettings.Setting.SyncLed:
					// Uses the sender's own value instead of reading the setting again: true gives
					// bright green (0, 255, 0), false gives dark green (0, 64, 0).
					RaltaLia.Drawing.LVEllipse ell = (RaltaLia.Drawing.LVEllipse) GetObject("CIRCLE_14");
					if ((bool) ((LVSetting) sender).Value)
					{
						ell.FillColor = Color.FromArgb(0, 255, 0);
					}
					else
					{
						ell.FillColor = Color.FromArgb(0, 64, 0);
					}
					break;
			}
		}

		public override void OnTranslate(object paramSender, EventArgs paramEvent)
		{
			// The base translation runs first, then the excluded labels are refilled from their
			// keys in the new language.
			base.OnTranslate(paramSender, paramEvent);
			SynchronizeDrawing();
		}

		/// <summary>
		/// Builds the menu code from parts: with ProbeId 3 it is "Always, Probes", and with ProbeId
		/// -1 it is "Always, Default". The event argument must be an LVContextMenuPopEventArgs, or
		/// the cast throws.
		/// </summary>
		protected override void DrawingContextMenuPop(object sender, System.EventArgs e)
		{
			base.DrawingContextMenuPop (sender, e);
			string contextmenucode = "Always";
			bool default_context_menu = true;

			if (((RaltaLia.Windows.GuiComponents.LVContextMenuPopEventArgs) e).ProbeId != -1)
			{
				contextmenucode += ", Probes";
				default_context_menu = false;
			}

			if (default_context_menu)
				contextmenucode += ", Default";
			
			contextMenu.SetCode(contextmenucode);
		}

		/// <summary>
		/// Binds each test point drawing object to a CdmaTestPoint id, and allows both the current
		/// probe and the oscilloscope on it by OR-ing their flags. The base PrepareTps is called
		/// only after every point has been set.
		/// </summary>
		protected override void PrepareTps()
		{
			RaltaLia.Drawing.LVTestPoint objTp;
			objTp = (RaltaLia.Drawing.LVTestPoint) GetObject("TestPoint_30");
			objTp.TP = (int)CdmaTestPoint.RECEIVE_SCRAMBLING_CODE;
			objTp.Instruments = (RaltaLia.LVInstruments) (LVInstruments.LVCurrentProbe | LVInstruments.OSCILLOSCOPE) ;
			
			objTp = (RaltaLia.Drawing.LVTestPoint) GetObject("TestPoint_0");
			objTp.TP = (int)CdmaTestPoint.RECEIVE_SCRAMBLING_CODE_TIP;
			objTp.Instruments = (RaltaLia.LVInstruments) (LVInstruments.LVCurrentProbe | LVInstruments.OSCILLOSCOPE) ;

			objTp = (RaltaLia.Drawing.LVTestPoint) GetObject("TestPoint_31");
			objTp.TP = (int)CdmaTestPoint.RECEIVE_FILTER_I;
			objTp.Instruments = (RaltaLia.LVInstruments) (LVInstruments.LVCurrentProbe | LVInstruments.OSCILLOSCOPE) ;

			objTp = (RaltaLia.Drawing.LVTestPoint) GetObject("TestPoint_32");
			objTp.TP = (int)CdmaTestPoint.RECEIVE_FILTER_I_TIP;
			objTp.Instruments = (RaltaLia.LVInstruments) (LVInstruments.LVCurrentProbe | LVInstruments.OSCILLOSCOPE) ;

			objTp = (RaltaLia.Drawing.LVTestPoint) GetObject("TestPoint_24");
			objTp.TP = (int)CdmaTestPoint.CODE_RAKE_I;
			objTp.Instruments = (RaltaLia.LVInstruments) (LVInstruments.LVCurrentProbe | LVInstruments.OSCILLOSCOPE) ;

			objTp = (RaltaLia.Drawing.LVTestPoint) GetObject("TestPoint_10");
			objTp.TP = (int)CdmaTestPoint.DIVER_I1;
			objTp.Instruments = (RaltaLia.LVInstruments) (LVInstruments.LVCurrentProbe | LVInstruments.OSCILLOSCOPE) ;

			objTp = (RaltaLia.Drawing.LVTestPoint) GetObject("TestPoint_12");
			objTp.TP = (int)CdmaTestPoint.DIVER_I2;
			objTp.Instruments = (RaltaLia.LVInstruments) (LVInstruments.LVCurrentProbe | LVInstruments.OSCILLOSCOPE) ;

			objTp = (RaltaLia.Drawing.LVTestPoint) GetObject("TestPoint_28");
			objTp.TP = (int)CdmaTestPoint.DIVER_PILOT_I;
			objTp.Instruments = (RaltaLia.LVInstruments) (LVInstruments.LVCurrentProbe | LVInstruments.OSCILLOSCOPE) ;

			objTp = (RaltaLia.Drawing.LVTestPoint) GetObject("TestPoint_25");
			objTp.TP = (int)CdmaTestPoint.RECEIVE_FILTER_Q;
			objTp.Instruments = (RaltaLia.LVInstruments) (LVInstruments.LVCurrentProbe | LVInstruments.OSCILLOSCOPE) ;

			objTp = (RaltaLia.Drawing.LVTestPoint) GetObject("TestPoint_26");
			objTp.TP = (int)CdmaTestPoint.RECEIVE_FILTER_Q_TIP;
			objTp.Instruments = (RaltaLia.LVInstruments) (LVInstruments.LVCurrentProbe | LVInstruments.OSCILLOSCOPE) ;

			objTp = (RaltaLia.Drawing.LVTestPoint) GetObject("TestPoint_29");
			objTp.TP = (int)CdmaTestPoint.CODE_RAKE_Q;
			objTp.Instruments = (RaltaLia.LVInstruments) (LVInstruments.LVCurrentProbe | LVInstruments.OSCILLOSCOPE) ;

			objTp = (RaltaLia.Drawing.LVTestPoint) GetObject("TestPoint_27");
			objTp.TP = (int)CdmaTestPoint.DIVER_Q1;
			objTp.Instruments = (RaltaLia.LVInstruments) (LVInstruments.LVCurrentProbe | LVInstruments.OSCILLOSCOPE) ;

			base.PrepareTps();
		}

		#region Implementation

		/// <summary>
		/// Acts only on a left-button press; other buttons, releases and unknown ids fall through
		/// with no change. The redraw then arrives through OnSettingChanged.
		/// </summary>
		private void InteractiveMouseClick(object sender, System.EventArgs e)
		{
			string id = ((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs) e).ID;

			switch (id)
			{
				case "RECTANGLE_24":

					if (((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs) e).Button == MouseButton.Left &&
						((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs) e).Event == MouseEvent.Down)
					{
						// Toggles between _1 and _2; any value other than _1 is set to _1.
						if ((ChannelSelect) MelvoTo.GetApp().CurrentModule.Settings[(int) CdmaSettings.Setting.ChannelSelect].Value == RaltaLia.CyriNia.DorroBex.ChannelSelect._1)
						{
							MelvoTo.GetApp().CurrentModule.Settings[(int) CdmaSettings.Setting.ChannelSelect].Value = RaltaLia.CyriNia.DorroBex.ChannelSelect._2;
						}
						else
						{
							MelvoTo.GetApp().CurrentModule.Settings[(int) CdmaSettings.Setting.ChannelSelect].Value = RaltaLia.CyriNia.DorroBex.ChannelSelect._1;
						}
					}
					break;

				case "RECTANGLE_21":

					if (((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs) e).Button == MouseButton.Left &&
						((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs) e).Event == MouseEvent.Down)
					{
						// Toggles On and Off; any value other than On is set to On.
						if ((OnOffEnum) MelvoTo.GetApp().CurrentModule.Settings[(int) CdmaSettings.Setting.RrcEnabled].Value == OnOffEnum.On)
						{
							MelvoTo.GetApp().CurrentModule.Settings[(int) CdmaSettings.Setting.RrcEnabled].Value = OnOffEnum.Off;
						}
						else
						{
							MelvoTo.GetApp().CurrentModule.Settings[(int) CdmaSettings.Setting.RrcEnabled].Value = OnOffEnum.On;
						}
					}
					break;

				case "RECTANGLE_33":
					if (((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs) e).Button == MouseButton.Left &&
						((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs) e).Event == MouseEvent.Down)
					{
						// Cycles ZeroChip to HalfChip to OneChip and back to ZeroChip; any value
						// that is neither of the first two restarts at ZeroChip.
						if ((ChipDelay) MelvoTo.GetApp().CurrentModule.Settings[(int) CdmaSettings.Setting.CodeDelay].Value == RaltaLia.CyriNia.DorroBex.ChipDelay.ZeroChip)
						{
							MelvoTo.GetApp().CurrentModule.Settings[(int) CdmaSettings.Setting.CodeDelay].Value = RaltaLia.CyriNia.DorroBex.ChipDelay.HalfChip;
						}
						else if ((ChipDelay) MelvoTo.GetApp().CurrentModule.Settings[(int) CdmaSettings.Setting.CodeDelay].Value == RaltaLia.CyriNia.DorroBex.ChipDelay.HalfChip)
						{
							MelvoTo.GetApp().CurrentModule.Settings[(int) CdmaSettings.Setting.CodeDelay].Value = RaltaLia.CyriNia.DorroBex.ChipDelay.OneChip;
						}
						else
						{
							MelvoTo.GetApp().CurrentModule.Settings[(int) CdmaSettings.Setting.CodeDelay].Value = RaltaLia.CyriNia.DorroBex.ChipDelay.ZeroChip;
						}
					}
					break;
			}
		}

		/// <summary>
		/// Polls the lock state twice a second. When the factory returns no controller, pulse stays
		/// false, so SyncLed reads off with no hardware attached.
		/// </summary>
		private void OnTick(object sender, EventArgs e)
		{

			bool pulse = false;
			// The instance requested as IRtmController is cast to IIo, and Read is called on that
			// interface.
			RaltaLia.Acq.IIo io = (RaltaLia.Acq.IIo) MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(RaltaLia.Acq.Rtm.IRtmController));
			if (io != null)
			{
				// Any non-zero reading of Led_Sync counts as locked.
				if ((uint) io.Read(CdmaParameter.Led_Sync) == 0)
				{
					pulse = false;
				}
				else
				{
					pulse = true;
				}
			}

			// Written on every tick, whether or not the reading changed, followed by a repaint.
			MelvoTo.GetApp().CurrentModule.Settings[(int) CdmaSettings.Setting.SyncLed].Value = pulse;
			Refresh();
		}
		#endregion
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_139");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_140");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_141");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_142");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_143");
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "CdmaReceiverDocument";
			this.mHelpProvider.SetShowHelp(this, true);

		}

		// Called by the localization framework to get the ressource manager
		// to use with this instance.
		public System.Resources.ResourceManager GetRessMgr()
		{
			// Returns the translation resource manager of this assembly, the same one
			// SynchronizeDrawing reads its keys from.
			return (RaltaLia.Localization.LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly()));
		}

		#endregion
	}
}
