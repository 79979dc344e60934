using System;
using System.ComponentModel;
using System.Windows.Forms;
using RaltaLia.Drawing;
using RaltaLia.Util;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.CyriNia;
using System.Drawing;

namespace RaltaLia.CyriNia.BelraDor
{
	/// <summary> 
	/// Diagram document of the delta/CVSD demodulator.
	/// </summary>
	public class DeltaCvsdDemodulatorDocument : TpDrawingCmDocument, RaltaLia.Localization.ITranslatableContainer
	{
		#region fields
		private MenuItem slopeMenuItem;
		private System.ComponentModel.IContainer components;
		protected SlopeForm slopeForm;
		#endregion

		#region constructors
		/// <summary>Initializes a new instance of the DeltaCvsdDemodulatorDocument class.</summary>
		public DeltaCvsdDemodulatorDocument() : base(MelvoTo.GetApp().CurrentModule.AcqFactory)
		{
			// Local declaration
			LVCommonSettings lvSettings = MelvoTo.GetApp().CurrentModule.Settings;

			// Initialization
			InitializeComponent();					
			// Registers this document with its language provider so translation reaches its menu
			// items.
			RaltaLia.Localization.LVLanguage.LanguagePropertyProviderHashtable.Add(this,languageProvider);

			// Settings the variables used by the base class
			mSchemasDisplayPanel	= new LVInteractiveDisplayPanel(true);
			mXmlRessource			= "RaltaLia.CyriNia.BelraDor.Resources.XmlDiagrams.DeltaCvsdDemodulator.xml";
			mRessourcesFile			= "DeltaCvsdDemodulator_res";
			mSchemasDisplayPanel.MaxPreviousViews = 200;

			// The full set of codes the context menu can filter on; DrawingContextMenuPop chooses
			// among these each time the menu opens.
			contextMenu.Codes    = new string[]{"None", "Always", "Default", "Probes", "Slope"};

			// Calling the base class InitializeControl method
			InitializeControl();
			// Set after InitializeControl, which builds the panel state these bounds apply to.
			mSchemasDisplayPanel.SetZoomBounds(0.1f, 5.0f);

			slopeForm = new SlopeForm();
			slopeForm.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_70", System.Reflection.Assembly.GetExecutingAssembly());
			// The knob runs from 20 to 100 in fine steps of 10, giving nine positions.
			slopeForm.Min = 20;
			slopeForm.Max = 100;
			slopeForm.FineStep = 10;
			slopeForm.Value = (int)lvSettings[5].Value;

			this.Controls.Add(mSchemasDisplayPanel);

			// Initialize display panel mouse cursors			
			mSchemasDisplayPanel.CursorPan			= new Cursor(GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab			= new Cursor(GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom			= new Cursor(GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow	= new Cursor(GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe		= new Cursor(GetType(), "Resources.CursorPickHand.cur");

			// Setup drawing display panel background
			mSchemasDisplayPanel.BackColor = System.Drawing.Color.LightCyan;

			lvSettings[5].SettingChanged += new EventHandler(OnSettingChanged);	
			lvSettings[6].SettingChanged += new EventHandler(OnSettingChanged);
			slopeForm.ValueChanged += new KnobButtonChanged(OnSlopeFormValueChanged);

			mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(this.InteractiveMouseClick);
			// Draws the current mode once at startup; afterwards it is redrawn only when setting 6
			// changes or the language changes.
			this.SynchronizeDrawing();
			// Only these two diagram objects raise InteractiveMouseClick; the handler switches on
			// the same names.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_11");
			mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_0");

			// Setup for the language property.
			SetDoTranslation("MultiText_31",false);
			// Init the language property.
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}
		#endregion

		#region methods
		/// <summary>
		/// Update the drawing panel.
		/// </summary>
		public void SynchronizeDrawing()
		{
			// Local declaration
			LVCommonSettings		lvSettings	= MelvoTo.GetApp().CurrentModule.Settings;
			LVMultiText				lvMultiText = (LVMultiText)GetObject("MultiText_31");
			LVVectorObject			lvSegment60 = (LVVectorObject)GetObject("Segment_60");
			LVVectorObject			lvSegment71 = (LVVectorObject)GetObject("Segment_71");

			// Setting 6 picks the mode. Exactly one of Segment_60 and Segment_71 is visible, and
			// the caption follows the same mode.
			if ((int)lvSettings[6].Value == ((int)DeltaCvsdSettings.EncoderDecoderMode.Delta)) 
			{
				lvMultiText.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_58",System.Reflection.Assembly.GetExecutingAssembly());
				lvSegment60.IsVisible = true;
				lvSegment71.IsVisible = false;
			}
			else
			{
				lvMultiText.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_59",System.Reflection.Assembly.GetExecutingAssembly());
				lvSegment60.IsVisible = false;
				lvSegment71.IsVisible = true;
			}
								
			// Repaint so the visibility and text changes show at once.
			Refresh();
		}

		/// <summary>
		/// Called when an instrument program value change
		/// </summary>
		/// <param name="sender">Source of the message</param>
		/// <param name="args">Arguments associated to the event</param>
		public void OnSettingChanged(object sender, EventArgs args)
		{
			// Only settings 5 and 6 are subscribed in the constructor; any other id is ignored.
			switch (((LVSetting)sender).Id)
			{
				case 5:
					// Mirrors an outside change of setting 5 onto the knob.
					// OnSlopeFormValueChanged then sees equal values and does not write the
					// setting again.
					slopeForm.Value = (int)((LVSetting)sender).Value;
					break;
				case 6:
					SynchronizeDrawing();
					break;					
			}
		}

		/// <summary>
		/// Give access to languages resources files.
		/// </summary>
		/// <returns>The resources manager to access the resources files.</returns>
		public System.Resources.ResourceManager GetRessMgr()
		{
			return RaltaLia.Localization.LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Called when the language is changed.
		/// </summary>
		/// <param name="paramSender">Event triggerer</param>
		/// <param name="paramEvent">Event arguments</param>
		public override void OnTranslate(object paramSender, EventArgs paramEvent)
		{
			base.OnTranslate (paramSender, paramEvent);
			// OnTranslate may run before the constructor has created slopeForm, so the null check
			// is needed.
			if(slopeForm != null)
			{
				slopeForm.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_72", System.Reflection.Assembly.GetExecutingAssembly());
			}
			SynchronizeDrawing();
		}

		/// <summary>
		/// Identify each TestPoint of the document
		/// </summary>
		protected override void PrepareTps()
		{
			LVTestPoint lvTestPoint;

			// Diagram object names do not follow TP order; TestPoint_5 is TP 11 and TestPoint_1 is
			// TP 13.
			lvTestPoint = (LVTestPoint)this.GetObject("TestPoint_0");
			lvTestPoint.TP = 10;
			lvTestPoint.Instruments = (LVInstruments)19;
			lvTestPoint = (LVTestPoint)GetObject("TestPoint_5");
			lvTestPoint.TP = 11;
			lvTestPoint.Instruments = (LVInstruments)19;
			lvTestPoint = (LVTestPoint)GetObject("TestPoint_2");
			lvTestPoint.TP = 12;
			lvTestPoint.Instruments = (LVInstruments)19;
			lvTestPoint = (LVTestPoint)GetObject("TestPoint_1");
			lvTestPoint.TP = 13;
			lvTestPoint.Instruments = (LVInstruments)19;
			lvTestPoint = (LVTestPoint)GetObject("TestPoint_3");
			lvTestPoint.TP = 14;
			lvTestPoint.Instruments = (LVInstruments)19;
			lvTestPoint = (LVTestPoint)GetObject("TestPoint_4");
			lvTestPoint.TP = 15;
			lvTestPoint.Instruments = (LVInstruments)19;

			// Called after the TP numbers and instruments are assigned, so the base class sees the
			// final values.
			base.PrepareTps();
		}

		/// <summary>
		/// Add specific context menu entries to the menu
		/// </summary>
		/// <param name="sender">Source of the message</param>
		/// <param name="e">Arguments associated to the event</param>
		protected override void DrawingContextMenuPop(object sender, EventArgs e)
		{
			// Local declaration
			string lvCodes;
			bool lvProbeUnderMouse;                                                                                      

			base.DrawingContextMenuPop(sender, e);
			lvCodes = "Always";

			// True until a probe or CIRCLE_0 is found under the mouse; "Default" is added only
			// when neither was hit.
			lvProbeUnderMouse = true;
			if (((LVContextMenuPopEventArgs)e).ProbeId != -1)
			{
				lvCodes += ", Probes";
				lvProbeUnderMouse = false;
			}

			// Every object under the mouse is scanned. If CIRCLE_0 appears twice, ", Slope" is
			// appended twice.
			for (int i=0;i<((LVContextMenuPopEventArgs)e).ObjectId.Length;i++)
			{
				switch (((LVContextMenuPopEventArgs)e).ObjectId[i])
				{
					case "CIRCLE_0" :
						lvCodes += ", Slope";
						lvProbeUnderMouse = false;
						break;
				}
			}

			if (lvProbeUnderMouse == true)
				lvCodes += ", Default";

			// The result is a comma-separated subset of the codes set in the constructor, for
			// example "Always, Probes, Slope".
			contextMenu.SetCode(lvCodes);
		}

		/// <summary>
		/// Called when a menu item is clicked
		/// </summary>
		/// <param name="sender">Source of the message</param>
		/// <param name="e">Arguments associated to the event</param>
		protected override void MenuItemClick(object sender, EventArgs e)
		{
			switch (((LVModuleMenuEventArgs)e).Id)
			{
				case "Slope" :
					(slopeForm as Form).Show();
					break;
				default :
					// All other entries (pan, zoom, home, previous view) are handled by the base
					// class.
					base.MenuItemClick(sender, e);
					break;
			}
		}
		#endregion

		#region eventHandlers
		/// <summary>
		/// Called when an interactive object is clicked.
		/// </summary>
		/// <param name="sender">Source of the message</param>
		/// <param name="e">Arguments associated to the event</param>
		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			// Local declaration 
			LVCommonSettings	lvSettings	= MelvoTo.GetApp().CurrentModule.Settings;
			string					lvID		= ((LVInteractionEventArgs)e).ID;

			switch (lvID)
			{
				case "RECTANGLE_11" :
					// Reacts only to the left-button press, so one click toggles the mode once and
					// the release is ignored.
					if ((((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.Down))
					{
						// Toggles between the two modes. Any value other than Delta becomes Delta.
						if ((int)lvSettings[6].Value == (int)DeltaCvsdSettings.EncoderDecoderMode.Delta)
						{
							// Writing setting 6 is expected to raise the SettingChanged subscribed
							// in the constructor, which redraws the diagram through
							// SynchronizeDrawing.
							lvSettings[6].Value = DeltaCvsdSettings.EncoderDecoderMode.Cvsd;
						}
						else
						{
							lvSettings[6].Value = DeltaCvsdSettings.EncoderDecoderMode.Delta;
						}
					}
					break;
				case "CIRCLE_0" :
					if ((((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.Down))
					{
						(slopeForm as Form).Show();
					}
					break;
			}
		}
		#endregion

		#region generatedCode
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.slopeMenuItem = new System.Windows.Forms.MenuItem();
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.slopeMenuItem});
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_101");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_102");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_103");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_104");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_105");
			// 
			// slopeMenuItem
			// 
			this.codeProvider.SetCode(this.slopeMenuItem, "Slope");
			this.idProvider.SetId(this.slopeMenuItem, "Slope");
			this.slopeMenuItem.Index = 7;
			this.slopeMenuItem.Text = "Slope Adjust";
			// 
			// DeltaCvsdDemodulatorDocument
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "DeltaCvsdDemodulatorDocument";			
			this.mHelpProvider.SetShowHelp(this, true);
			this.Load += new System.EventHandler(this.OnLoad);
		}
		
		/// <summary>
		/// Called when document is loaded
		/// </summary>
		/// <param name="sender">Source of the message</param>
		/// <param name="e">Arguments associated to the event</param>
		private void OnLoad(object sender, System.EventArgs e)
		{
			// Making the panel an owned form keeps it above the module window and minimizes and
			// closes it with that window.
			MelvoTo.GetApp().CurrentModule.ModuleForm.AddOwnedForm(slopeForm);
		}
		#endregion 

		#region eventHandlers
		/// <summary>
		/// Called when slope value change in the slopeForm control panel.
		/// </summary>
		/// <param name="e">Arguments associated to the event</param>
		private void OnSlopeFormValueChanged(KnobButtonEventArgs e)
		{
			// Local declaration
			LVCommonSettings lvSettings = MelvoTo.GetApp().CurrentModule.Settings;

			// Setting 5 and the knob update each other, so write back only when the value really
			// differs; this stops the echo from OnSettingChanged.
			if ((int)lvSettings[5].Value != (int)e.Value)
				lvSettings[5].Value = (int)e.Value;
		}
		#endregion
	}
}
