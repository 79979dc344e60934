/*
 * Draws the FSK receiver diagram and keeps it in step with four module settings: RxLine,
 * BackChannelSource, BackChannelMark and Output4. The constructor loads the embedded diagram,
 * subscribes OnSettingChanged to those settings and calls SynchronizeDrawing once, so the picture
 * matches the current values before any change arrives. SynchronizeDrawing reads each setting,
 * swaps a label text and shows or hides groups of segments. Clicks on three rectangles flip
 * RxLine, BackChannelSource or BackChannelMark, and the drawing then follows through
 * OnSettingChanged rather than from the click handler itself. PrepareTps binds thirteen named test
 * points to numbers and instrument flags.
 */
#region
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using RaltaLia.Drawing;
using RaltaLia.Localization;
using RaltaLia.CyriNia;
using RaltaLia.CyriNia.SydaBex;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using System.Threading;
#endregion

namespace RaltaLia.CyriNia.SydaBex
{
	/// <summary>
	/// Composant TypefRx
	/// </summary>
	public class FskReceiverDocument : RaltaLia.CyriNia.TpDrawingCmDocument, ITranslatableContainer
	{
	    /// <summary>
		/// Required Designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		///<summary>
		///</summary>
		public FskReceiverDocument ():base(RaltaLia.CyriNia.MelvoTo.GetApp().CurrentModule.AcqFactory)
		{
			// InitializeComponent creates languageProvider, so it must run before the next line
			// registers that provider for this document.
			this.InitializeComponent();
			LVLanguage.LanguagePropertyProviderHashtable.Add (this, languageProvider);

			// The panel is created before the resource names and InitializeControl, and every
			// later panel setting in this constructor targets this instance.
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel (true);
			// Both resource names are built from the same base name, FskReceiver, and both are set
			// before InitializeControl runs.
			mXmlRessource = "RaltaLia.CyriNia.SydaBex.Resources.XmlDiagrams." + "FskReceiver" + ".xml";
			mRessourcesFile = "FskReceiver" + "_res";

			// Keeps up to 200 earlier views for the previous-view menu item.
			mSchemasDisplayPanel.MaxPreviousViews = 200;

			InitializeControl();
			// Zoom is limited to a factor between 0.1 and 5.0, that is from a tenth to five times
			// the base scale.
			mSchemasDisplayPanel.SetZoomBounds (0.1f, 5.0f);
            
			// Add main display panel to the list of controls
			Controls.Add (mSchemasDisplayPanel);

			// Sets the cursors used by the display panel
			mSchemasDisplayPanel.CursorPan = new Cursor (GetType (), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor (GetType (), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor (GetType (), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor (GetType (), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor (GetType (), "Resources.CursorPickHand.cur");
			mSchemasDisplayPanel.BackColor = Color.LightCyan;
			
			// Only these four settings are watched, so TxLine and Output3 changes do not redraw
			// this diagram. Output4 is watched but has no clickable rectangle here, so this
			// document's clicks never change it.
			MelvoTo.GetApp().CurrentModule.Settings[(int)FskSettings.Setting.RxLine].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)FskSettings.Setting.BackChannelMark].SettingChanged += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)FskSettings.Setting.BackChannelSource].SettingChanged += new EventHandler(OnSettingChanged);			
			MelvoTo.GetApp().CurrentModule.Settings[(int)FskSettings.Setting.Output4].SettingChanged += new EventHandler(OnSettingChanged);
			
			// First sync, after the subscriptions. It dereferences and casts objects fetched by
			// name, so the loaded diagram must contain every name SynchronizeDrawing looks up.
			SynchronizeDrawing();
			
			// These IDs are exactly the case labels in InteractiveMouseClick; keep this list and
			// those cases in step when adding or removing a toggle.
			mSchemasDisplayPanel.InteractiveObjects.Add ("RECTANGLE_22");
			mSchemasDisplayPanel.InteractiveObjects.Add ("RECTANGLE_33");
			mSchemasDisplayPanel.InteractiveObjects.Add ("RECTANGLE_35");

            // These are the three texts that SynchronizeDrawing fills itself with
            // LVLanguage.GetText, and they are marked not to be translated by the diagram's own
            // language pass.
            SetDoTranslation("MultiText_53", false);
            SetDoTranslation("MultiText_80", false);
			SetDoTranslation("MultiText_77", false);

			//Affecte la methode InteractiveMouseClick comme handler de l'evenement InteractiveMouseClick du diagramme
			mSchemasDisplayPanel.InteractiveMouseClick += new System.EventHandler(InteractiveMouseClick);

            // The current UI culture is applied last, after all objects and translation flags
            // above are in place.
            SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);

        }
		
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider( this.components );
			this.languageProvider.SetTranslationID( this.panMenuItem, "LKEY2_81" );
			this.languageProvider.SetTranslationID( this.zoomMenuItem, "LKEY2_82" );
			this.languageProvider.SetTranslationID( this.zoomWindowMenuItem, "LKEY2_83" );
			this.languageProvider.SetTranslationID( this.homeMenuItem, "LKEY2_84" );
			this.languageProvider.SetTranslationID( this.PreviousViewMenuItem, "LKEY2_85" );
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "FskReceiverDocument";
			mHelpProvider.SetShowHelp(this, true);

		}
		
		///<summary>
		///</summary>
		protected override void DrawingContextMenuPop (object sender, EventArgs e)
		{
			// The base handling runs first, and then the menu code is built as a comma-separated
			// list that always starts with "Always".
			base.DrawingContextMenuPop (sender, e);
			String contextCode = "Always";
			bool haveDefault = true;
			// A ProbeId of -1 gives "Always, Default", while any other value, for example 4, gives
			// "Always, Probes". The cast throws InvalidCastException if e is any other EventArgs
			// type.
			if((((LVContextMenuPopEventArgs)e).ProbeId != -1))
			{
				contextCode += ", Probes";
				haveDefault = false;
			}
			if (haveDefault)
			{
				contextCode += ", Default";
			}
			contextMenu.SetCode(contextCode);
			
		}


		/// <summary>
		/// Synchronize schematics to display the selected setting
		/// </summary>
		public void SynchronizeDrawing ()
		{
		    // The Real object
		    LVMultiText multitext;
		    // The four segment variables are reused for a second group of segments further down,
		    // and two of them are reused again for a third group.
		    LVVectorObject segment1;
            LVVectorObject segment2;
            LVVectorObject segment3;
            LVVectorObject segment4;

			multitext = (LVMultiText) GetObject ("MultiText_53");
			segment1 = GetObject ("Segment_27");
			segment2 = GetObject ("Segment_51");
			segment3 = GetObject ("Segment_52");
			segment4 = GetObject ("Segment_31");
			
			// Any RxLine value other than TwoWire takes the else branch. TwoWire shows Segment_51
			// and Segment_31, hides Segment_27 and Segment_52 and picks label LKEY2_56. Otherwise
			// the visibility is exactly inverted and the label is LKEY2_57.
			if ((Line)MelvoTo.GetApp().CurrentModule.Settings[(int)FskSettings.Setting.RxLine].Value == Line.TwoWire)
			{
				multitext.Text = LVLanguage.GetText ("LKEY2_56", Assembly.GetExecutingAssembly());
				segment1.IsVisible = false;
				segment2.IsVisible = true;
				segment3.IsVisible = false;
				segment4.IsVisible = true;
			}
			else
			{
				multitext.Text = LVLanguage.GetText ("LKEY2_57", Assembly.GetExecutingAssembly());
				segment1.IsVisible = true;
				segment2.IsVisible = false;
				segment3.IsVisible = true;
				segment4.IsVisible = false;
			}
			// The back-channel source group follows the same pattern, with MultiText_77 and
			// Segment_55, 56, 58 and 59.
			multitext = (LVMultiText) GetObject ("MultiText_77");
			segment1 = GetObject ("Segment_55");
			segment2 = GetObject ("Segment_56");
			segment3 = GetObject ("Segment_58");
			segment4 = GetObject ("Segment_59");
			// Internal shows Segment_56 and Segment_59 with LKEY2_60. External or any other value
			// shows Segment_55 and Segment_58 with LKEY2_61.
			if ((BackChannelSource)MelvoTo.GetApp().CurrentModule.Settings[(int)FskSettings.Setting.BackChannelSource].Value == BackChannelSource.Internal)
			{
				multitext.Text = LVLanguage.GetText ("LKEY2_60", Assembly.GetExecutingAssembly());
				segment1.IsVisible = false;
				segment2.IsVisible = true;
				segment3.IsVisible = false;
				segment4.IsVisible = true;
			}
			else
			{
				multitext.Text = LVLanguage.GetText ("LKEY2_61", Assembly.GetExecutingAssembly());
				segment1.IsVisible = true;
				segment2.IsVisible = false;
				segment3.IsVisible = true;
				segment4.IsVisible = false;
			}
			multitext = (LVMultiText) GetObject ("MultiText_80");
			// BackChannelMark changes only the label text: One gives LKEY2_62 and any other value
			// gives LKEY2_63.
			if ((BCData)MelvoTo.GetApp().CurrentModule.Settings[(int)FskSettings.Setting.BackChannelMark].Value == BCData.One)
			{
				multitext.Text = LVLanguage.GetText ("LKEY2_62", Assembly.GetExecutingAssembly());
			}
			else
			{
				multitext.Text = LVLanguage.GetText ("LKEY2_63", Assembly.GetExecutingAssembly());
			}
			segment1 = GetObject ("Segment_63");
			segment2 = GetObject ("Segment_62");
			// ModemA shows Segment_63 and hides Segment_62, and every other Output4 value does the
			// reverse.
			if ((Output4)MelvoTo.GetApp().CurrentModule.Settings[(int)FskSettings.Setting.Output4].Value == Output4.ModemA)
			{
				segment1.IsVisible = true;
				segment2.IsVisible = false;
			}
			else
			{
				segment1.IsVisible = false;
				segment2.IsVisible = true;
			}
			// A single repaint happens after all four groups are set, rather than one per change.
			Refresh ();

		}


		/// <summary>
		/// Called when a setting changes
		/// </summary>
		/// <param name="sender">Setting that has changed</param>
		/// <param name="args">Event parameters</param>
		public void OnSettingChanged (object sender, EventArgs args)
		{
			// sender must be an LVSetting or the cast throws. All four subscribed IDs lead to the
			// same full SynchronizeDrawing, so a change to one setting also re-applies the other
			// three groups. Any other ID is ignored.
			switch (((LVSetting)sender).Id)
			{
				case ((int)FskSettings.Setting.RxLine) :
					SynchronizeDrawing();
					break;
				case ((int)FskSettings.Setting.BackChannelSource) :
					SynchronizeDrawing();
					break;
				case ((int)FskSettings.Setting.BackChannelMark) :
					SynchronizeDrawing();
					break;
				case ((int)FskSettings.Setting.Output4) :
					SynchronizeDrawing();
					break;
			}
		}

		
		#region ITranslatableContainer Members

		/// <summary>
		/// Returns the ressource Manager
		/// </summary>
		/// <returns>RessourceManager</returns>
		public ResourceManager GetRessMgr ()
		{
			// Uses the assembly that contains this class, the same assembly SynchronizeDrawing
			// passes to LVLanguage.GetText.
			return LVLanguage.GetTranslateResManager (Assembly.GetExecutingAssembly());
		}

		#endregion

		/// <summary>
		/// Test points initialization
		/// </summary>
		protected override void PrepareTps()
		{
			// Object names do not follow the test point numbers. TestPoint_5 becomes 9,
			// TestPoint_8 becomes 19 and TestPoint_21 becomes 25, and numbers 21 through 24 are
			// not assigned here. Every point gets the same three instrument flags.
			LVTestPoint tp=null;
			// Test Point 9
			tp = (LVTestPoint) GetObject ("TestPoint_5");
			tp.TP = 9;
			tp.Instruments = LVInstruments.TRMS|LVInstruments.CableAnalyzer|LVInstruments.OSCILLOSCOPE;
            // Test Point 10
            tp = (LVTestPoint) GetObject ("TestPoint_12");
			tp.TP = 10;
			tp.Instruments = LVInstruments.TRMS|LVInstruments.CableAnalyzer|LVInstruments.OSCILLOSCOPE;
            // Test Point 11
            tp = (LVTestPoint) GetObject ("TestPoint_13");
			tp.TP = 11;
			tp.Instruments = LVInstruments.TRMS|LVInstruments.CableAnalyzer|LVInstruments.OSCILLOSCOPE;
            // Test Point 12
            tp = (LVTestPoint) GetObject ("TestPoint_15");
			tp.TP = 12;
			tp.Instruments = LVInstruments.TRMS|LVInstruments.CableAnalyzer|LVInstruments.OSCILLOSCOPE;
            // Test Point 13
            tp = (LVTestPoint) GetObject ("TestPoint_17");
			tp.TP = 13;
			tp.Instruments = LVInstruments.TRMS|LVInstruments.CableAnalyzer|LVInstruments.OSCILLOSCOPE;
            // Test Point 14
            tp = (LVTestPoint) GetObject ("TestPoint_14");
			tp.TP = 14;
			tp.Instruments = LVInstruments.TRMS|LVInstruments.CableAnalyzer|LVInstruments.OSCILLOSCOPE;
            // Test Point 15
            tp = (LVTestPoint) GetObject ("TestPoint_16");
			tp.TP = 15;
			tp.Instruments = LVInstruments.TRMS|LVInstruments.CableAnalyzer|LVInstruments.OSCILLOSCOPE;
            // Test Point 16
            tp = (LVTestPoint) GetObject ("TestPoint_18");
			tp.TP = 16;
			tp.Instruments = LVInstruments.TRMS|LVInstruments.CableAnalyzer|LVInstruments.OSCILLOSCOPE;
            // Test Point 17
            tp = (LVTestPoint) GetObject ("TestPoint_19");
			tp.TP = 17;
			tp.Instruments = LVInstruments.TRMS|LVInstruments.CableAnalyzer|LVInstruments.OSCILLOSCOPE;
            // Test Point 18
            tp = (LVTestPoint) GetObject ("TestPoint_20");
			tp.TP = 18;
			tp.Instruments = LVInstruments.TRMS|LVInstruments.CableAnalyzer|LVInstruments.OSCILLOSCOPE;
            // Test Point 19
            tp = (LVTestPoint) GetObject ("TestPoint_8");
			tp.TP = 19;
			tp.Instruments = LVInstruments.TRMS|LVInstruments.CableAnalyzer|LVInstruments.OSCILLOSCOPE;
            // Test Point 20
            tp = (LVTestPoint) GetObject ("TestPoint_6");
			tp.TP = 20;
			tp.Instruments = LVInstruments.TRMS|LVInstruments.CableAnalyzer|LVInstruments.OSCILLOSCOPE;
			// Test Point 25
			tp = (LVTestPoint) GetObject ("TestPoint_21");
			tp.TP = 25;
			tp.Instruments = LVInstruments.TRMS|LVInstruments.CableAnalyzer|LVInstruments.OSCILLOSCOPE;

             // The base call runs after the numbers and instruments are set, so the base class
             // sees the assigned values.
             base.PrepareTps();
   		}

		/// <summary>
		/// Gere la souris
		/// </summary>
		private void InteractiveMouseClick(object sender, EventArgs e)
		{
		    // e must be LVInteractionEventArgs. Each case acts only on a left-button press, and
		    // other buttons or events pass through with no change.
		    switch (((LVInteractionEventArgs) e).ID)
		    {
		        case "RECTANGLE_22":
		            //Change the state 
		            if (((LVInteractionEventArgs) e).Button == MouseButton.Left &
		                ((LVInteractionEventArgs) e).Event == MouseEvent.Down)
		            
		            {
		                // This is a two-state toggle: TwoWire becomes FourWire, and FourWire or
		                // any other value becomes TwoWire. The diagram is not redrawn here; the
		                // redraw comes through OnSettingChanged.
		                if ((Line)MelvoTo.GetApp().CurrentModule.Settings[(int)FskSettings.Setting.RxLine].Value == Line.TwoWire)
		                {
		                    MelvoTo.GetApp().CurrentModule.Settings[(int)FskSettings.Setting.RxLine].Value = Line.FourWire;
		                }
		                else
		                {
		                    MelvoTo.GetApp().CurrentModule.Settings[(int)FskSettings.Setting.RxLine].Value = Line.TwoWire;           
		                }
		            }
		            break;
		        case "RECTANGLE_33":
		            //Change the state 
		            if (((LVInteractionEventArgs) e).Button == MouseButton.Left &
		                ((LVInteractionEventArgs) e).Event == MouseEvent.Down)
		            
		            {
		                // Internal becomes External, and any other value becomes Internal.
		                if ((BackChannelSource)MelvoTo.GetApp().CurrentModule.Settings[(int)FskSettings.Setting.BackChannelSource].Value == BackChannelSource.Internal)
		                {
		                    MelvoTo.GetApp().CurrentModule.Settings[(int)FskSettings.Setting.BackChannelSource].Value = BackChannelSource.External;
		                }
		                else
		                {
		                    MelvoTo.GetApp().CurrentModule.Settings[(int)FskSettings.Setting.BackChannelSource].Value = BackChannelSource.Internal;           
		                }
		            }
		            break;
		        case "RECTANGLE_35":
		            //Change the state 
		            if (((LVInteractionEventArgs) e).Button == MouseButton.Left &
		                ((LVInteractionEventArgs) e).Event == MouseEvent.Down)
		            
		            {
		                // One becomes Zero, and any other value becomes One.
		                if ((BCData)MelvoTo.GetApp().CurrentModule.Settings[(int)FskSettings.Setting.BackChannelMark].Value == BCData.One)
		                {
		                    MelvoTo.GetApp().CurrentModule.Settings[(int)FskSettings.Setting.BackChannelMark].Value = BCData.Zero;
		                }
		                else
		                {
		                    MelvoTo.GetApp().CurrentModule.Settings[(int)FskSettings.Setting.BackChannelMark].Value = BCData.One;           
		                }
		            }
		            break;
		    }
		}
	}
}
