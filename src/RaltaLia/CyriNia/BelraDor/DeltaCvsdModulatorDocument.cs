/*
 * Shows an interactive diagram for a delta/CVSD modulator and keeps it in step with two entries of
 * the current module's settings, the slope (index 7) and the encoder/decoder mode (index 8). The
 * constructor loads the diagram, builds a slope knob window, and subscribes to changes of both
 * settings, to the knob and to clicks on the panel. Clicking RECTANGLE_11 flips the mode setting,
 * and OnSettingChanged then calls SynchronizeDrawing to swap the caption and which of two segments
 * is visible. The slope moves in both directions: the knob writes the setting, and a setting
 * change writes the knob. The equality check in OnSlopeFormValueChanged keeps a value pushed into
 * the knob from being written back.
 */
using System;
using System.Runtime.CompilerServices;

namespace RaltaLia.CyriNia.BelraDor
{
	/// <summary>
	/// Summary description for DeltaCvsdModulatorDocument.
	/// </summary>
	public class DeltaCvsdModulatorDocument : TpDrawingCmDocument, RaltaLia.Localization.ITranslatableContainer
	{
		/// <summary>
		/// Index into the module settings collection, and also the Id that OnSettingChanged matches
		/// against, so both uses must agree with that setting's Id.
		/// </summary>
		private const int SLOPE_SETTING = 7;
		private const int MODE_SETTING = 8;
				
		/// <summary>
		/// The base receives the current module's acquisition factory, so a module must already be
		/// current when this document is built.
		/// </summary>
		public DeltaCvsdModulatorDocument() : base (MelvoTo.GetApp().CurrentModule.AcqFactory)
		{
			//
			// Required for Windows Form Designer support
			//
			LVCommonSettings settings;
			settings = MelvoTo.GetApp().CurrentModule.Settings;
			
			// Must run before the next step, because it creates languageProvider and adds
			// slopeMenuItem to the context menu.
			InitializeComponent();
			
			
			//
			//languageProvider
			//
			Localization.LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
			//
			// The InitializeControl() handles all contructor parameters
			//
			mSchemasDisplayPanel = new RaltaLia.Windows.GuiComponents.LVInteractiveDisplayPanel(true);				
			mXmlRessource = "RaltaLia.CyriNia.BelraDor.Resources.XmlDiagrams.DeltaCvsdModulator.xml";	
			mRessourcesFile = "DeltaCvsdModulator_res";
			mSchemasDisplayPanel.MaxPreviousViews = 200;
			// DrawingContextMenuPop builds its SetCode string from "Always", "Probes", "Slope" and
			// "Default", joined by ", ".
			this.contextMenu.Codes = new String[5]{"None","Always", "Default", "Probes", "Slope"};
			this.InitializeControl();
			
			mSchemasDisplayPanel.SetZoomBounds(0.1f,5.0f);
			//
			// slope form
			//
			slopeForm = new SlopeForm();
			slopeForm.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_57", System.Reflection.Assembly.GetExecutingAssembly());
			// The knob covers 20 to 100 in steps of 10. The cast at the next step unboxes the
			// stored value, which throws unless the setting holds a boxed int.
			slopeForm.Min = 20;
			slopeForm.Max = 100;
			slopeForm.FineStep = 10;
			slopeForm.Value = (int) settings[SLOPE_SETTING].Value;
			
			//
			//    ***    Hook NEW control    ***    
			//
			
			this.Controls.Add(mSchemasDisplayPanel);
			
			mSchemasDisplayPanel.CursorPan = new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new System.Windows.Forms.Cursor(this.GetType(), "Resources.CursorPickHand.cur");

			mSchemasDisplayPanel.BackColor = System.Drawing.Color.LightGoldenrodYellow;

			// Both settings share one handler, which tells them apart by the sender's Id.
			settings[SLOPE_SETTING].SettingChanged += new EventHandler(this.OnSettingChanged);
			settings[MODE_SETTING].SettingChanged += new EventHandler(this.OnSettingChanged);
			
			slopeForm.ValueChanged += new RaltaLia.Windows.Forms.KnobButtonChanged(OnSlopeFormValueChanged);
			
			mSchemasDisplayPanel.InteractiveMouseClick += new System.EventHandler(this.InteractiveMouseClick);

			// Runs once here so that the caption and segments match the stored mode before the
			// first change event.
			SynchronizeDrawing();
			// Only these two names are clickable, and InteractiveMouseClick handles exactly these
			// two IDs.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_11");
			mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_0");
			// SynchronizeDrawing sets this caption from a mode-dependent key, and OnTranslate
			// calls it again to refresh the caption in the new language.
			SetDoTranslation("MultiText_31",false);
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		/// <summary>
		/// If the mode is Delta, the caption uses LKEY2_58, Segment_60 is shown and Segment_78 is
		/// hidden. Any other mode value, such as Cvsd, uses LKEY2_59 and the opposite visibility.
		/// GetObject results are cast directly, so an object of another type throws, and a null
		/// throws on first use.
		/// </summary>
		public void SynchronizeDrawing()
		{
			LVCommonSettings settings;
			RaltaLia.Drawing.LVMultiText text;
			RaltaLia.Drawing.LVVectorObject segment0;
			RaltaLia.Drawing.LVVectorObject segment1;
			settings = MelvoTo.GetApp().CurrentModule.Settings;
			text = (RaltaLia.Drawing.LVMultiText)GetObject("MultiText_31");
			segment0 = (RaltaLia.Drawing.LVVectorObject)GetObject("Segment_60");
			segment1 = (RaltaLia.Drawing.LVVectorObject)GetObject("Segment_78");

			if ((DeltaCvsdSettings.EncoderDecoderMode) settings[MODE_SETTING].Value == DeltaCvsdSettings.EncoderDecoderMode.Delta)
			{
				text.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_58", System.Reflection.Assembly.GetExecutingAssembly());
				
				segment0.IsVisible = true;
				segment1.IsVisible = false;
			}
			else
			{
				text.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_59", System.Reflection.Assembly.GetExecutingAssembly());
				segment0.IsVisible = false;
				segment1.IsVisible = true;
			}

			// Repaints so the new visibility and text appear at once.
			Refresh();
		}
		
		/// <summary>
		/// Only Ids 7 and 8 have an effect, and the sender must be an LVSetting or the cast throws.
		/// </summary>
		public void OnSettingChanged(object sender, EventArgs args)
		{
			switch(((LVSetting)sender).Id)
			{
				case SLOPE_SETTING:
					// If the knob raises ValueChanged here, OnSlopeFormValueChanged finds both
					// values equal and writes nothing back.
					slopeForm.Value = (int) ((LVSetting)sender).Value;
					break;

				case MODE_SETTING:
					SynchronizeDrawing();
					break;
			}
		}
		
		
		//------------------------------------------------------------------
		//  GET RESS MGR
		//------------------------------------------------------------------
		public System.Resources.ResourceManager GetRessMgr()
		{
			return RaltaLia.Localization.LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}

		//------------------------------------------------------------------
		//  ON TRANSLATE
		//------------------------------------------------------------------
		public override void OnTranslate(object paramSender, EventArgs paramEvent)
		{
			base.OnTranslate(paramSender, paramEvent);
			
			// Guards against slopeForm not yet being created.
			if(slopeForm != null)
			{
				slopeForm.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_71", System.Reflection.Assembly.GetExecutingAssembly());
			}
			// Re-picks the caption key in the new language, since MultiText_31 is excluded from
			// automatic translation.
			SynchronizeDrawing();
		}

		/// <summary>
		/// Assigns TP numbers 3 to 9, all for the oscilloscope, to seven test points that are not
		/// in name order (TestPoint_6→3, TestPoint_5→4, TestPoint_0→5, TestPoint_4→6,
		/// TestPoint_2→7, TestPoint_1→8, TestPoint_3→9), then calls the base.
		/// </summary>
		protected override void PrepareTps()
		{
			RaltaLia.Drawing.LVTestPoint testPoint;
			testPoint = (RaltaLia.Drawing.LVTestPoint) GetObject("TestPoint_6");
			testPoint.TP = 3;
			testPoint.Instruments = RaltaLia.LVInstruments.OSCILLOSCOPE;
			
			testPoint = (RaltaLia.Drawing.LVTestPoint) GetObject("TestPoint_5");
			testPoint.TP = 4;
			testPoint.Instruments = RaltaLia.LVInstruments.OSCILLOSCOPE;

			testPoint = (RaltaLia.Drawing.LVTestPoint) GetObject("TestPoint_0");
			testPoint.TP = 5;
			testPoint.Instruments = RaltaLia.LVInstruments.OSCILLOSCOPE;
			
			testPoint = (RaltaLia.Drawing.LVTestPoint) GetObject("TestPoint_4");
			testPoint.TP = 6;
			testPoint.Instruments = RaltaLia.LVInstruments.OSCILLOSCOPE;
			
			testPoint = (RaltaLia.Drawing.LVTestPoint) GetObject("TestPoint_2");
			testPoint.TP = 7;
			testPoint.Instruments = RaltaLia.LVInstruments.OSCILLOSCOPE;

			testPoint = (RaltaLia.Drawing.LVTestPoint) GetObject("TestPoint_1");
			testPoint.TP = 8;
			testPoint.Instruments = RaltaLia.LVInstruments.OSCILLOSCOPE;

			testPoint = (RaltaLia.Drawing.LVTestPoint) GetObject("TestPoint_3");
			testPoint.TP = 9;
			testPoint.Instruments = RaltaLia.LVInstruments.OSCILLOSCOPE;
			
			base.PrepareTps();
		}

		//------------------------------------------------------------------
		//  DRAWING CONTEXTUAL MENU POP
		//------------------------------------------------------------------
		protected override void DrawingContextMenuPop(object sender, EventArgs e)
		{
			base.DrawingContextMenuPop(sender, e);
			
			// "Always" is always present. "Probes" is added when ProbeId isn't -1, and "Slope" is
			// added for each CIRCLE_0 in ObjectId. "Default" is added only when neither applies.
			// For example, a click on CIRCLE_0 with no probe gives "Always, Slope", and CIRCLE_0
			// listed twice adds ", Slope" twice.
			String strAdd = "Always";
			Boolean noMenu = true;
			
			if(((RaltaLia.Windows.GuiComponents.LVContextMenuPopEventArgs) e).ProbeId != -1)
			{
				strAdd += ", Probes";
				noMenu = false;
			}
			
			for(int i = 0; i < ((RaltaLia.Windows.GuiComponents.LVContextMenuPopEventArgs) e).ObjectId.Length; i++)
			{
				if(((RaltaLia.Windows.GuiComponents.LVContextMenuPopEventArgs) e).ObjectId[i] == "CIRCLE_0")
				{
					strAdd += ", Slope";
					noMenu = false;
				}
			}
			
			if(noMenu)
			{
				strAdd += ", Default";
			}
			this.contextMenu.SetCode(strAdd);
		}
		
		//------------------------------------------------------------------
		//  MENU ITEM CLICK
		//------------------------------------------------------------------
		protected override void MenuItemClick(object sender, EventArgs e)
		{
			// The "Slope" item opens the knob window and skips the base handler. Every other Id
			// goes to the base.
			if(((RaltaLia.Windows.Forms.LVModuleMenuEventArgs) e).Id == "Slope")
			{
				slopeForm.Show();
				return;
			}
			else
			{
				base.MenuItemClick(sender, e);
			}
		}
		
		//------------------------------------------------------------------
		//  INTERACTIVE MOUSE CLICK
		//------------------------------------------------------------------
		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			LVCommonSettings settings;
			settings = MelvoTo.GetApp().CurrentModule.Settings;

			switch(((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs) e).ID)
			{
				case "RECTANGLE_11":
					// Only a left-button release toggles the mode: Delta becomes Cvsd, and any
					// other value becomes Delta. Nothing is redrawn here, because
					// SynchronizeDrawing runs from OnSettingChanged for Id 8.
					if(((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs) e).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && ((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs) e).Event == RaltaLia.Windows.GuiComponents.MouseEvent.Up)
					{
						if((DeltaCvsdSettings.EncoderDecoderMode) settings[MODE_SETTING].Value == DeltaCvsdSettings.EncoderDecoderMode.Delta)
						{
							settings[MODE_SETTING].Value = DeltaCvsdSettings.EncoderDecoderMode.Cvsd;
						}
						else
						{
							settings[MODE_SETTING].Value = DeltaCvsdSettings.EncoderDecoderMode.Delta;
						}
					}
					break;

				case "CIRCLE_0":
					if(((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs) e).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && ((RaltaLia.Windows.GuiComponents.LVInteractionEventArgs) e).Event == RaltaLia.Windows.GuiComponents.MouseEvent.Up)
					{
						// The same left-release condition opens the knob window, which matches the
						// "Slope" menu item.
						slopeForm.Show();
					}
					break;
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MenuItem slopeMenuItem;
		/// <summary>
		/// Created in the constructor and made an owned form of the module form in OnLoad. Show
		/// reopens this same instance each time.
		/// </summary>
		protected RaltaLia.CyriNia.SlopeForm slopeForm = null;

		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			//
			//	Localization
			//
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			//
			//slopeMenuItem
			//
			this.slopeMenuItem = new System.Windows.Forms.MenuItem();
			//
			//contextMenu
			//
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {this.slopeMenuItem});
			//
			//languageProvider
			//
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_101");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_102");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_103");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_104");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_105");
			//
			//slopeMenuItem
			//
			this.codeProvider.SetCode(this.slopeMenuItem, "Slope");
			this.idProvider.SetId(this.slopeMenuItem, "Slope");
			this.slopeMenuItem.Index = 7;
			this.slopeMenuItem.Text = "Slope Adjust";
			//
			//DeltaCvsdModulatorDocument
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "DeltaCvsdModulatorDocument";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Load += new System.EventHandler(this.OnLoad);

		}

		/// <summary>
		/// As an owned form of the module window, the slope window stays above it and minimizes
		/// with it.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
			((System.Windows.Forms.Form) MelvoTo.GetApp().CurrentModule.ModuleForm).AddOwnedForm(this.slopeForm);
		}

		/// <summary>
		/// With the setting at 50, moving the knob to 60 writes 60, and a knob report of 50 writes
		/// nothing.
		/// </summary>
		private void OnSlopeFormValueChanged(RaltaLia.Windows.Forms.KnobButtonEventArgs e)
		{
			LVCommonSettings settings;
			settings = MelvoTo.GetApp().CurrentModule.Settings;

			if((int) settings[SLOPE_SETTING].Value != (int) e.Value)
			{
				settings[SLOPE_SETTING].Value = (int) e.Value;
			}
		}
		#endregion
	}
}
