/*
 * Shows a diagram loaded from an embedded XML resource and keeps it in step with three module
 * settings: an 8-digit binary input string (index 2), a compression law (index 3) and a data
 * source (index 5). SynchronizeDrawing reads those settings, then sets label texts and the
 * visibility of one segment pair per bit and of four polylines. It runs at construction, when any
 * of the three subscribed settings raises SettingChanged, and after each translation. Clicks on
 * ten named rectangles do not change the drawing directly; they write a new setting value, and the
 * redraw follows through OnSettingChanged. UpdateValues writes encoder input and output values
 * into six texts, then requests a repaint that is passed to the UI thread when needed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Threading;
using System.Reflection;

using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.X;
using RaltaLia.Drawing;
using RaltaLia.Util;
using RaltaLia.CyriNia;


namespace RaltaLia.CyriNia.GalveVel
{
	/// <summary>
	/// Diagram document that adds this module's setting handlers, clickable objects and test point
	/// setup to TpDrawingCmDocument, and gives access to a translation resource manager through
	/// GetRessMgr.
	/// </summary>
	public class PcmModulatorDocument : TpDrawingCmDocument, ITranslatableContainer
	{
		/// <summary>
		/// Container created in InitializeComponent that owns languageProvider.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public PcmModulatorDocument()
			: base(MelvoTo.GetApp().CurrentModule.AcqFactory)
		{
			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;

			InitializeComponent();
			// Registers languageProvider in the LVLanguage table, keyed by this document; it
			// relies on InitializeComponent having just created the provider.
			LVLanguage.LanguagePropertyProviderHashtable.Add((System.Object)this, (System.Object)languageProvider);

			// panel(s)
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);

			// view(s)
			mXmlRessource = "RaltaLia.CyriNia.GalveVel.Resources.XmlDiagrams.PcmModulator.xml";

			mRessourcesFile = "PcmModulator_res";

			mSchemasDisplayPanel.MaxPreviousViews=200;

			// context menu
			contextMenu.Codes = new string[4]{"None",
												"Always",
												"Default",
												"Probes"
											 };

			// InitializeControl runs after mXmlRessource, mRessourcesFile and the context menu
			// codes are assigned, and before any lookup by object name below.
			this.InitializeControl();

			// Limits zoom to between 0.1 and 5 times.
			mSchemasDisplayPanel.SetZoomBounds(.1f, 5f);

			// add panel(s)
			Controls.Add(mSchemasDisplayPanel);

			// override panel(s) cursors
			mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur"); 			
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur"); 
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");

			mSchemasDisplayPanel.BackColor = Color.LightGoldenrodYellow;
			// Subscribes to the same three settings (indices 3, 2 and 5) that OnSettingChanged
			// filters for and SynchronizeDrawing reads.
			settings[3].SettingChanged += new EventHandler( this.OnSettingChanged );
			settings[2].SettingChanged += new EventHandler( this.OnSettingChanged );
			settings[5].SettingChanged += new EventHandler( this.OnSettingChanged );

			// Mouse interaction on the panel goes to InteractiveMouseClick, which acts on the
			// rectangle IDs registered below.
			mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler( this.InteractiveMouseClick );

			SynchronizeDrawing();

			// RECTANGLE_11 cycles the compression law, RECTANGLE_17, 16, 15, 14, 18, 19, 20 and 21
			// flip bits 128 down to 1 of the input, and RECTANGLE_30 switches the data source.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_11"); 
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_17"); 
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_16"); 
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_15"); 
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_14"); 
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_18");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_19"); 
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_20"); 
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_21"); 
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_30"); 

			// Excludes from translation the texts this class writes at run time: MultiText_31 and
			// MultiText_64 in SynchronizeDrawing, and MultiText_48 to 53 in UpdateValues.
			SetDoTranslation("MultiText_31", false); 
			SetDoTranslation("MultiText_48", false); 
			SetDoTranslation("MultiText_49", false); 
			SetDoTranslation("MultiText_50", false); 
			SetDoTranslation("MultiText_51", false); 
			SetDoTranslation("MultiText_52", false); 
			SetDoTranslation("MultiText_53", false); 
			SetDoTranslation("MultiText_64", false); 


			// Uses the current thread's UI culture name, such as "fr-FR", as the language.
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);

		}

		/// <summary>
		/// Rebuilds the variable parts of the diagram from settings 2, 3 and 5, then calls Refresh.
		/// </summary>
		public void SynchronizeDrawing()
		{
			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;

			//'***********************************************************************************************
//'***********************************************************************************************
//'METHOD     : SynchronizeDrawing
//'DOMAIN     : LV.DCTS.PCM.DOC
//'DESCRIPTION: Synchronizes the Diagram with the settings of the module
//'ARGUMENTS  : none 
//'RET. VALUES: none
//'NOTE       : none
//'***********************************************************************************************
//'***********************************************************************************************
			
			int compLaw = (int) settings[3].Value;
			// Setting 2 is written by InteractiveMouseClick as four digits, a space and four
			// digits, for example "1010 0110".
			string input = ((string)settings[2].Value);
			LVMultiText MTEncoder_Input = (LVMultiText) GetObject("MultiText_31");
			// Spaces are removed and the rest is parsed in base 2, so "1010 0110" gives 166; a
			// null value, or any character other than 0 or 1, makes this throw.
			int inVal = Convert.ToInt32(input.Replace(" ",""), 2);

			// Law values 0 to 7 select text keys LKEY2_56 to LKEY2_63 for MultiText_31; any other
			// value leaves the previous text in place.
			switch (compLaw)
			{
				case 0:
					MTEncoder_Input.Text = LVLanguage.GetText("LKEY2_56",Assembly.GetExecutingAssembly());
					break;
				case 1:
					MTEncoder_Input.Text = LVLanguage.GetText("LKEY2_57",Assembly.GetExecutingAssembly());
					break;
				case 2:
					MTEncoder_Input.Text = LVLanguage.GetText("LKEY2_58",Assembly.GetExecutingAssembly());
					break;
				case 3:

					MTEncoder_Input.Text = LVLanguage.GetText("LKEY2_59",Assembly.GetExecutingAssembly());
					break;

				
				case 4:
					MTEncoder_Input.Text = LVLanguage.GetText("LKEY2_60",Assembly.GetExecutingAssembly());
					break;
				
				case 5:
					MTEncoder_Input.Text = LVLanguage.GetText("LKEY2_61",Assembly.GetExecutingAssembly());
					break;
				
				case 6:
					MTEncoder_Input.Text = LVLanguage.GetText("LKEY2_62",Assembly.GetExecutingAssembly());
	            	break;

				case 7:
						MTEncoder_Input.Text = LVLanguage.GetText("LKEY2_63",Assembly.GetExecutingAssembly());
						break;
			}




			// Each of the eight bits controls a pair of segments: one is shown when the bit is 1
			// and the other when it is 0, so exactly one of each pair is visible. For 166 (1010
			// 0110), bit 128 is set, so Segment_35 shows and Segment_57 hides. Only the low eight
			// bits are tested.
			if((inVal & 128) != 0)
				GetObject("Segment_35").IsVisible = true;
			else
				GetObject("Segment_35").IsVisible = false;
			if((inVal & 128) == 0)
				GetObject("Segment_57").IsVisible = true;
			else
				GetObject("Segment_57").IsVisible = false;

			if((inVal & 64) != 0)
				GetObject("Segment_34").IsVisible = true;
			else
				GetObject("Segment_34").IsVisible = false;
			if((inVal & 64) == 0)
				GetObject("Segment_58").IsVisible = true;
			else
				GetObject("Segment_58").IsVisible = false;

			if((inVal & 32) != 0)
				GetObject("Segment_33").IsVisible = true;
			else
				GetObject("Segment_33").IsVisible = false;

			if((inVal & 32) == 0)
				GetObject("Segment_59").IsVisible = true;
			else
				GetObject("Segment_59").IsVisible = false;

			if((inVal & 16) != 0)
				GetObject("Segment_27").IsVisible = true;
			else
				GetObject("Segment_27").IsVisible = false;
			if((inVal & 16) == 0)
				GetObject("Segment_60").IsVisible = true;
			else
				GetObject("Segment_60").IsVisible = false;

			if((inVal & 8) != 0)
				GetObject("Segment_39").IsVisible = true;
			else
				GetObject("Segment_39").IsVisible = false;
			if((inVal & 8) == 0)
				GetObject("Segment_61").IsVisible = true;
			else
				GetObject("Segment_61").IsVisible = false;

			if((inVal & 4) != 0)
				GetObject("Segment_40").IsVisible = true;
			else
				GetObject("Segment_40").IsVisible = false;
			if((inVal & 4) == 0)
				GetObject("Segment_62").IsVisible = true;
			else
				GetObject("Segment_62").IsVisible = false;

			if((inVal & 2) != 0)
				GetObject("Segment_41").IsVisible = true;
			else
				GetObject("Segment_41").IsVisible = false;
			if((inVal & 2) == 0)
				GetObject("Segment_63").IsVisible = true;
			else
				GetObject("Segment_63").IsVisible = false;

			// Bit 1, the last digit of the string, drives Segment_42 and Segment_64; RECTANGLE_21
			// toggles it.
			if((inVal & 1) != 0)
				GetObject("Segment_42").IsVisible = true;
			else
				GetObject("Segment_42").IsVisible = false;
			if((inVal & 1) == 0)
				GetObject("Segment_64").IsVisible = true;
			else
				GetObject("Segment_64").IsVisible = false;

				// These five objects depend only on setting 5.
				LVMultiText mt = (LVMultiText) GetObject("MultiText_64");
				LVPolyline pl1 = (LVPolyline) GetObject("Segment_72");
				LVPolyline pl2 = (LVPolyline) GetObject("Segment_73");
				LVPolyline pl3 = (LVPolyline) GetObject("Segment_71");
				LVPolyline pl4 = (LVPolyline) GetObject("Segment_66");

				// AtoD shows Segment_73 and Segment_66 with text LKEY2_149. Any other source shows
				// Segment_72 and Segment_71 with LKEY2_150, so the two polyline pairs are never
				// visible together.
				if ((PcmSettings.DataSource)settings[5].Value == PcmSettings.DataSource.AtoD)
				{
					mt.Text = LVLanguage.GetText("LKEY2_149",Assembly.GetExecutingAssembly());
					pl1.IsVisible = false;
					pl2.IsVisible = true;
					pl3.IsVisible = false;
					pl4.IsVisible = true;
				}
				else
				{
					mt.Text = LVLanguage.GetText("LKEY2_150",Assembly.GetExecutingAssembly());
					pl1.IsVisible = true;
					pl2.IsVisible = false;
					pl3.IsVisible = true;
					pl4.IsVisible = false;
				}

			Refresh();

		}//*** E : SynchronizeDrawing
		/// <summary>
		/// Shared handler for the three subscribed settings; sender must be an LVSetting or the
		/// cast throws, and an Id other than 2, 3 or 5 is ignored.
		/// </summary>
		public void OnSettingChanged(System.Object sender, System.EventArgs args)
		{


//'***********************************************************************************************
//'***********************************************************************************************
//'METHOD     : OnSettingChanged
//'DOMAIN     : LV.DCTS.PCM.DOC
//'DESCRIPTION: Redraws the diagram when one of its settings changes
//'ARGUMENTS  : sender, args
//'RET. VALUES: none
//'NOTE       : none
//'***********************************************************************************************
//'***********************************************************************************************

			int iID = ((LVSetting)sender).Id;
			if(iID == 2 || iID == 3 || iID == 5 )
			{
				SynchronizeDrawing();
			}

		}
		/// <summary>
		/// Returns the translation resource manager that LVLanguage holds for this assembly.
		/// </summary>
		public System.Resources.ResourceManager GetRessMgr() 
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}
		/// <summary>
		/// After the base class translates the document, SynchronizeDrawing fetches the LKEY2 texts
		/// again so the labels it writes match the new language; the constructor excluded those
		/// labels from translation.
		/// </summary>
		public override void OnTranslate(object paramSender, System.EventArgs paramEvent) 
		{
			base.OnTranslate(paramSender, paramEvent);
			SynchronizeDrawing();
		}

		//------- B:[RefreshThreadSafe]
		//------- D:[This function refresh ThreadSafe]
		public void UpdateValues(PcmData data)
		{
			// EncoderInput fills MultiText_48 to 50 with its hex value and the results of
			// GetHighBin and GetLowBin; EncoderOutput fills 51 to 53 the same way.
			LVHexBinDisplay hexDisplay=new LVHexBinDisplay(data.EncoderInput);
			((LVMultiText)GetObject("MultiText_48")).Text=hexDisplay.GetHexValue();
			((LVMultiText)GetObject("MultiText_49")).Text=hexDisplay.GetHighBin();
			((LVMultiText)GetObject("MultiText_50")).Text=hexDisplay.GetLowBin(); 

			hexDisplay=new LVHexBinDisplay(data.EncoderOutput); 
			((LVMultiText)GetObject("MultiText_51")).Text=hexDisplay.GetHexValue();
			((LVMultiText)GetObject("MultiText_52")).Text=hexDisplay.GetHighBin();
			((LVMultiText)GetObject("MultiText_53")).Text=hexDisplay.GetLowBin();

			// The texts are set on the calling thread; only the repaint goes through
			// RefreshThreadSafe.
			RefreshThreadSafe();
		}

		// 委托
		private delegate void RefreshCallback();
		/// <summary>
		/// On another thread, it queues itself with BeginInvoke and returns at once; the queued
		/// call then finds InvokeRequired false and calls Refresh. Any exception, such as when the
		/// control has no window handle yet, is swallowed, and that repaint does not happen.
		/// </summary>
		public void RefreshThreadSafe()
		{
			try
			{
				if (this.InvokeRequired )
				{
					RefreshCallback uc = new RefreshCallback(RefreshThreadSafe);  
					this.BeginInvoke(uc); 
				}
				else
				{
					this.Refresh();
				}
			}
			catch
			{
			}
		}
		//------- E:[RefreshThreadSafe]

		protected override void PrepareTps()
		{
			// TestPoint_2 gets TP number 3 and the oscilloscope and TRMS instruments before the
			// base PrepareTps runs.
			LVTestPoint tp;
			tp = (LVTestPoint)GetObject("TestPoint_2");
			tp.TP=3;
			tp.Instruments= LVInstruments.OSCILLOSCOPE | LVInstruments.TRMS;

			base.PrepareTps();
		}
		protected override void DrawingContextMenuPop(object sender, EventArgs e)
		{
			// The base setup runs first; the code list built here is "Always" plus ", Probes" when
			// a probe was hit (ProbeId not -1), otherwise ", Default". A click on no probe gives
			// "Always, Default".
			base.DrawingContextMenuPop(sender, e);

			string stringArg = "Always";
			bool isNoProbe = true;

			// Probe
			if (((LVContextMenuPopEventArgs)e).ProbeId != -1)
			{
				stringArg += ", Probes";
				isNoProbe = false;
			}

			// default
			if (isNoProbe)
			{
				stringArg += ", Default";
			}

			contextMenu.SetCode(stringArg);
		}

		protected override void MenuItemClick(object sender, EventArgs e)
		{
			string menuItemId = ((LVModuleMenuEventArgs)e).Id;


			base.MenuItemClick(sender, e);
		}

		/// <summary>
		/// Acts only on a left-button press. Setting 2 is parsed before the object ID is checked,
		/// so a malformed value throws even for RECTANGLE_11 or RECTANGLE_30.
		/// </summary>
		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;

			string val = (string)settings[2].Value;
			val = val.Replace(" ", "");
			int inVal = Convert.ToInt32(val, 2);

			///' Change the setting
			if (((LVInteractionEventArgs)e).Button == MouseButton.Left &&
				((LVInteractionEventArgs)e).Event == MouseEvent.Down)
			{
				// select
				switch (((LVInteractionEventArgs)e).ID)
				{
					case "RECTANGLE_11":
						// compLaw is read once, so the later tests still compare the old value and
						// only one assignment happens per click: 0 becomes _U1, 1 becomes _U2, and
						// so on until 7 becomes _Dir. A value outside 0 to 7 leaves the setting
						// unchanged.
						int compLaw = (int) settings[3].Value;
														
						if (compLaw == 0)
						{
							settings[3].Value = PcmSettings.CompressionLaw._U1;
						}
						if (compLaw == 1)
						{
							settings[3].Value = PcmSettings.CompressionLaw._U2;
						}
						if (compLaw == 2)
						{
							settings[3].Value = PcmSettings.CompressionLaw._U3;
						}
						if (compLaw == 3)
						{
							settings[3].Value = PcmSettings.CompressionLaw._U4;
						}
						if (compLaw == 4)
						{
							settings[3].Value = PcmSettings.CompressionLaw._A1;
						}
						if (compLaw == 5)
						{
							settings[3].Value = PcmSettings.CompressionLaw._A2;
						}
						if (compLaw == 6)
						{
							settings[3].Value = PcmSettings.CompressionLaw._A3;
						}
						if (compLaw == 7)
						{
							settings[3].Value = PcmSettings.CompressionLaw._Dir;
						}
						break;
					case "RECTANGLE_17":
						// Flips bit 128 and writes the value back in the same form: for 166, 166 ^
						// 128 = 38, ToString gives "100110", padding gives "00100110" and the
						// inserted space makes "0010 0110".
						inVal ^= 128;
						val = Convert.ToString(inVal, 2);
						// Left-pads to eight digits; a longer string is not shortened.
						while (val.Length < 8)
						{
							val = "0" + val;
						}

						// The space after the fourth digit restores the form that
						// SynchronizeDrawing and this handler remove before parsing.
						val = val.Insert(4, " ");
						settings[2].Value = val;

						break;
					case "RECTANGLE_16":
						// Same steps for bit 64; the cases below handle bits 32 down to 1 in turn.
						inVal ^= 64;
						val = Convert.ToString(inVal, 2);
						while (val.Length < 8)
						{
							val = "0" + val;
						}

						val = val.Insert(4, " ");
						settings[2].Value = val;

						break;
					case "RECTANGLE_15":
						inVal ^= 32;
						val = Convert.ToString(inVal, 2);
						while (val.Length < 8)
						{
							val = "0" + val;
						}

						val = val.Insert(4, " ");
						settings[2].Value = val;

						break;
					case "RECTANGLE_14":
						inVal ^= 16;
						val = Convert.ToString(inVal, 2);
						while (val.Length < 8)
						{
							val = "0" + val;
						}

						val = val.Insert(4, " ");
						settings[2].Value = val;

						break;
					case "RECTANGLE_18":
						inVal ^= 8;
						val = Convert.ToString(inVal, 2);
						while (val.Length < 8)
						{
							val = "0" + val;
						}

						val = val.Insert(4, " ");
						settings[2].Value = val;

						break;
					case "RECTANGLE_19":
						inVal ^= 4;
						val = Convert.ToString(inVal, 2);
						while (val.Length < 8)
						{
							val = "0" + val;
						}

						val = val.Insert(4, " ");
						settings[2].Value = val;

						break;
					case "RECTANGLE_20":
						inVal ^= 2;
						val = Convert.ToString(inVal, 2);
						while (val.Length < 8)
						{
							val = "0" + val;
						}

						val = val.Insert(4, " ");
						settings[2].Value = val;

						break;
					case "RECTANGLE_21":
						inVal ^= 1;
						val = Convert.ToString(inVal, 2);
						while (val.Length < 8)
						{
							val = "0" + val;
						}

						val = val.Insert(4, " ");
						settings[2].Value = val;

						break;
					// Toggles the data source between AtoD and UserData; any value other than AtoD
					// becomes AtoD.
					case "RECTANGLE_30":
						// inversion

						if ((PcmSettings.DataSource) settings[5].Value == PcmSettings.DataSource.AtoD)
						{
							settings[5].Value = PcmSettings.DataSource.UserData;
						}
						else
						{
							settings[5].Value = PcmSettings.DataSource.AtoD;
						}

						break;
					default:
						break;
				}
			}
		}

		/// <summary>
		/// Creates the language provider and sets translation keys LKEY2_140 to 144 for the pan,
		/// zoom, zoom window, home and previous view menu items, then sets size, padding, name and
		/// help topic.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_140");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_141");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_142");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_143");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_144");
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "PcmModulatorDocument";
			this.mHelpProvider.SetShowHelp(this, true);
		}
	}
}
