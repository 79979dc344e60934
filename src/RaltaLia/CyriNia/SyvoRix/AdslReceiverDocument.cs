/*
 * Drives an interactive receiver block diagram: it loads a diagram from an embedded XML resource
 * into a zoomable display panel, keeps switches, segments and labels in step with module settings,
 * and opens data tables for probe points. Clicks on registered diagram objects either flip or
 * write a setting, open an editor or viewer, or show one of the eleven table helpers held in
 * dataPoints. Changes to the eleven subscribed settings, from clicks or from elsewhere, come back
 * through OnSettingChanged, which redraws through SynchronizeDrawing. The constructor runs
 * PrepareTableHelpers before the click handler and language are wired, and OnLoad later makes
 * every table form and both polynomial editors owned forms of the module form. The module form's
 * ModeLive and UpdateData events hide or re-show the tables and clear its dirty flag, which table
 * edits set again.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using RaltaLia.Acq.Rtm;
using RaltaLia.Acq;
using RaltaLia.Drawing;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Localization;

namespace RaltaLia.CyriNia.SyvoRix
{
	public partial class AdslReceiverDocument : TpDrawingCmDocument, ITranslatableContainer
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Holds the eleven table helpers in the order PrepareTableHelpers adds them; the index
		/// fields below are the positions ArrayList.Add returned, so the list and those fields must
		/// only be built together.
		/// </summary>
		private ArrayList dataPoints;
		/// <summary>
		/// Indices into dataPoints, assigned by add order rather than by this declaration order:
		/// IN=0, INT2FLOAT=1, FFT_IN=2, FFT=3, SLICER=4, BIT_TABLE=5, DEINTERL_IN=6,
		/// DEINTERL_OUT=7, REED_SOL=8, DESCRAM=9, DATA=10. Each cast at a use site assumes the
		/// helper type stored at that index.
		/// </summary>
		private int IN, INT2FLOAT, FFT_IN, FFT, BIT_TABLE, SLICER, DEINTERL_IN, DEINTERL_OUT,
			REED_SOL, DESCRAM, DATA;

		/// <summary>
		/// Starts true, is set true again by the ModeLive handler and false by the UpdateData
		/// handler.
		/// </summary>
		private bool displaysDisabled = true;

		#region Construction

		/// <summary>
		/// Passes the current module's acquisition factory to the base class, then builds the
		/// panel, names the diagram resources, subscribes to settings, syncs the drawing, registers
		/// clickable objects and builds the tables. SynchronizeDrawing and the constellation check
		/// read setting values as they stand now, and dataPoints is filled before the click handler
		/// is attached, so every DATAPOINT case finds its helper.
		/// </summary>
		public AdslReceiverDocument() : base(MelvoTo.GetApp().CurrentModule.AcqFactory)
		{
			InitializeComponent();			
			// Registers this document's language provider in the shared table keyed by the
			// document; Hashtable.Add throws on a duplicate key, so this may run only once per
			// instance.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);

			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);

			// The embedded diagram name and the resource file base name are both assigned before
			// InitializeControl is called.
			mXmlRessource = "RaltaLia.CyriNia.SyvoRix.Resources.XmlDiagrams.AdslReceiver.xml";
			mRessourcesFile = "AdslReceiver_res";
			
			mSchemasDisplayPanel.MaxPreviousViews = 200;
			
			this.InitializeControl();	
		
			// Limiting the zoom-in and zoom-out boundaries
			mSchemasDisplayPanel.SetZoomBounds(0.1f,5.0f);

			Controls.Add(mSchemasDisplayPanel);
			// Setting the custom mouse cursors
			mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");
		
			mSchemasDisplayPanel.BackColor = Color.LightCyan;

			// Add handlers
			MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Ppost].SettingChanged  += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Qpost].SettingChanged  += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.BncSrc].SettingChanged  += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DpfFftIn].SettingChanged  += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.PolyEditor_RS].SettingChanged  += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DpfInt2Float].SettingChanged  += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DpRS].SettingChanged  += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DpfMulti].SettingChanged  += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Bline].SettingChanged  += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.FFT].SettingChanged  += new EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.PolyEditor_CRC].SettingChanged  += new EventHandler(OnSettingChanged);

			// Brings segments and labels in line with the setting values at construction time;
			// later changes arrive through OnSettingChanged.
			this.SynchronizeDrawing();

			// These ids are the ones InteractiveMouseClick switches on, and each has a case there,
			// so a new clickable object needs both an entry here and a case in that handler.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_77");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_22");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_30");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_32");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_35");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_36");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_38");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_60");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_63");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_70");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_75");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_76");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_84");

			// Probe points that open their tables on a left double-click, as mapped in
			// InteractiveMouseClick.
			mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_0");
			mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_1");
			mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_2");
			mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_12");
			mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_13");
			mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_16");
			mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_17");
			mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_18");
			mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_20");
			mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_19");
			mSchemasDisplayPanel.InteractiveObjects.Add("DATAPOINT_21");

			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_78");

			// Excludes these texts from automatic translation. MultiText_81, 74, 132, 78 and 115
			// get their text from settings in SynchronizeDrawing, which OnTranslate re-runs so
			// those labels follow a language change.
			SetDoTranslation("MultiText_132",false);
			SetDoTranslation("MultiText_115",false);
			SetDoTranslation("MultiText_81",false);
			SetDoTranslation("MultiText_78",false);
			SetDoTranslation("MultiText_74",false);
			SetDoTranslation("MultiText_72",false);
			SetDoTranslation("MultiText_71",false);
			SetDoTranslation("MultiText_66",false);
			SetDoTranslation("MultiText_111",false);
			SetDoTranslation("MultiText_113",false);

			// Builds the eleven helpers and their indices; it must precede anything that indexes
			// dataPoints.
			this.PrepareTableHelpers();
						
			// The constellation output starts shown only if BncSrc already holds the receiver
			// source.
			if((int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.BncSrc].Value == (int)AdslSettings.BncSource.Receiver )
				this.ShowConstellationOutput(true);
			else
				this.ShowConstellationOutput(false);
			

			// Attached only after the table helpers exist, since the DATAPOINT cases index
			// dataPoints.
			mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(this.InteractiveMouseClick);

			// Applies the current UI culture name as the document language once everything above
			// is in place.
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}
		
		/// <summary>
		/// Releases the window handle before letting the base class dispose its resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			DestroyHandle();

			// Call the actual parent class's Dispose method.
			base.Dispose (disposing);
		}


		#endregion //Construction

		#region HelpContextMenu
		/// <summary>
		/// Builds a comma-separated code for the context menu: it always starts with "Always" and
		/// then adds ", Probes" when the pop-up reports a probe id, or ", Default" when the id is
		/// -1. For example, ProbeId 3 yields "Always, Probes" and ProbeId -1 yields "Always,
		/// Default". The cast assumes the event args are LVContextMenuPopEventArgs.
		/// </summary>
		protected override void DrawingContextMenuPop(object sender, EventArgs e)
		{
			base.DrawingContextMenuPop (sender, e);
			
			string contextCode="Always";
			// Stays true only when no probe was hit, so exactly one of the two suffixes is added.
			bool isMustDefault=true;

			if(((LVContextMenuPopEventArgs)e).ProbeId != -1)
			{
				contextCode+=", Probes";
				isMustDefault = false;
			}
			
			if(isMustDefault)
				contextCode+=", Default";
			
			this.contextMenu.SetCode(contextCode);
		}
	
		#endregion //HelpContextMenu
		/// <summary>
		/// Opens the slicer constellation table unless demo mode is on. Unlike the DATAPOINT_13
		/// click, it leaves DisplayMode as last set, so the table opens in whatever mode an earlier
		/// call chose.
		/// </summary>
		public void OpenQamSlicerOutputDP()
		{
			if((int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DemoMode].Value == (int)OnOffEnum.Off)
			{
				((ConstellationTableHelper)dataPoints[SLICER]).Show();
			}

		}

		/// <summary>
		/// Same as the DATAPOINT_16 double-click: outside demo mode the tone table opens read-only.
		/// </summary>
		public void OpenToneOrderingOutputDP()
		{
			if((int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DemoMode].Value == (int)OnOffEnum.Off)
			{
				((AdslToneTableHelper)dataPoints[BIT_TABLE]).DisplayMode = AdslToneTableForm.EditMode.ReadOnly;
				((AdslToneTableHelper)dataPoints[BIT_TABLE]).Show();
			}
		}
		
		/// <summary>
		/// Maps current settings onto the diagram. Each Opened/Closed setting (Ppost, Qpost, FFT)
		/// shows one segment of a pair and hides the other, so exactly one is visible; for example
		/// Ppost Opened shows Segment_58 and hides Segment_59. Each On/Off setting picks the
		/// LKEY2_9 or LKEY2_10 text for its label. Any value other than Opened or On takes the else
		/// branch. Ends with RefreshThreadSafe, so the repaint is marshalled to the UI thread when
		/// needed.
		/// </summary>
		public void SynchronizeDrawing()
		{
			if((int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Ppost].Value == (int)OpenedClosedEnum.Opened )
			{
				GetObject("Segment_58").IsVisible = true;
				GetObject("Segment_59").IsVisible = false;
			}
			else
			{
				GetObject("Segment_58").IsVisible = false;
				GetObject("Segment_59").IsVisible = true;
			}
							
			if((int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Qpost].Value == (int)OpenedClosedEnum.Opened )
			{
				GetObject("Segment_116").IsVisible = true;
				GetObject("Segment_117").IsVisible = false;
			}
			else
			{
				GetObject("Segment_116").IsVisible = false;
				GetObject("Segment_117").IsVisible = true;
			}
		
			if((int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.FFT].Value == (int)OpenedClosedEnum.Opened )
			{
				GetObject("Segment_91").IsVisible = true;
				GetObject("Segment_92").IsVisible = false;
			}
			else
			{
				GetObject("Segment_91").IsVisible = false;
				GetObject("Segment_92").IsVisible = true;
			}

			// Texts are looked up through this assembly's resources on each call, so the labels
			// follow the current language when OnTranslate calls this method.
			if((int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DpfFftIn].Value == (int)OnOffEnum.On )
			{
				((LVMultiText)GetObject("MultiText_81")).Text = LVLanguage.GetText("LKEY2_9",Assembly.GetExecutingAssembly());
			}
			else
			{
				((LVMultiText)GetObject("MultiText_81")).Text = LVLanguage.GetText("LKEY2_10",Assembly.GetExecutingAssembly());
			}

			if((int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DpfInt2Float].Value == (int)OnOffEnum.On )
			{
				((LVMultiText)GetObject("MultiText_74")).Text = LVLanguage.GetText("LKEY2_9",Assembly.GetExecutingAssembly());
			}
			else
			{
				((LVMultiText)GetObject("MultiText_74")).Text = LVLanguage.GetText("LKEY2_10",Assembly.GetExecutingAssembly());
			}

			if((int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DpRS].Value == (int)OnOffEnum.On )
			{
				((LVMultiText)GetObject("MultiText_132")).Text = LVLanguage.GetText("LKEY2_9",Assembly.GetExecutingAssembly());
			}
			else
			{
				((LVMultiText)GetObject("MultiText_132")).Text = LVLanguage.GetText("LKEY2_10",Assembly.GetExecutingAssembly());
			}

			if((int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DpfMulti].Value == (int)OnOffEnum.On )
			{
				((LVMultiText)GetObject("MultiText_78")).Text = LVLanguage.GetText("LKEY2_9",Assembly.GetExecutingAssembly());
			}
			else
			{
				((LVMultiText)GetObject("MultiText_78")).Text = LVLanguage.GetText("LKEY2_10",Assembly.GetExecutingAssembly());
			}

			// Bline drives both its label and two segment pairs: On shows 104 and 106 and hides
			// 105 and 107, Off does the reverse.
			if((int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Bline].Value == (int)OnOffEnum.On )
			{
				((LVMultiText)GetObject("MultiText_115")).Text = LVLanguage.GetText("LKEY2_9",Assembly.GetExecutingAssembly());

				GetObject("Segment_105").IsVisible = false;
				GetObject("Segment_104").IsVisible = true;
				GetObject("Segment_107").IsVisible = false;
				GetObject("Segment_106").IsVisible = true;
			}
			else
			{
				((LVMultiText)GetObject("MultiText_115")).Text = LVLanguage.GetText("LKEY2_10",Assembly.GetExecutingAssembly());

				GetObject("Segment_105").IsVisible = true;
				GetObject("Segment_104").IsVisible = false;
				GetObject("Segment_107").IsVisible = true;
				GetObject("Segment_106").IsVisible = false;
			}
	
		
			RefreshThreadSafe();
		}
		
		
		#region TableHelprs
		/// <summary>
		/// Gets the acquisition I/O by asking the factory for IRtmController and casting it to IIo,
		/// then creates one helper per probe point and stores each index returned by ArrayList.Add.
		/// Every helper receives the same io instance. Titles are passed as raw keys, while column
		/// and row headers are translated once here. Afterwards each helper's UserModifyData is
		/// routed to this document and variable names are set; the loop casts every entry to
		/// DataTableHelper, so every helper type added here must be one.
		/// </summary>
		protected void PrepareTableHelpers()
		{
			IIo io = (IIo)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(RaltaLia.Acq.Rtm.IRtmController));
			
			this.dataPoints = new ArrayList();

			// The first Add returns 0, so IN is 0; each following Add returns the next index.
			IN = this.dataPoints.Add(new AdslTableHelper(io,
				new AdslParameter[]{AdslParameter.AdslRxIndata0, AdslParameter.AdslRxIndata1, AdslParameter.AdslRxIndata2, AdslParameter.AdslRxIndata3},
				"LKEY2_130",
				new string[]{LVLanguage.GetText("LKEY2_176",Assembly.GetExecutingAssembly()),
								LVLanguage.GetText("LKEY2_174",Assembly.GetExecutingAssembly())},
				new string[]{LVLanguage.GetText("LKEY2_177",Assembly.GetExecutingAssembly())},
				200,375));

			INT2FLOAT = this.dataPoints.Add(new AdslTableHelper(io,
				new AdslParameter[]{AdslParameter.AdslRxInt2Out0, AdslParameter.AdslRxInt2Out1, AdslParameter.AdslRxInt2Out2, AdslParameter.AdslRxInt2Out3},
				"LKEY2_107",
				new string[]{LVLanguage.GetText("LKEY2_176",Assembly.GetExecutingAssembly()),LVLanguage.GetText("LKEY2_174",Assembly.GetExecutingAssembly())},
				new string[]{LVLanguage.GetText("LKEY2_177",Assembly.GetExecutingAssembly())},200,375));

			// FFT_IN is the only helper here whose row headers come from GetDP3FirstRow, which
			// supplies 64 fixed labels instead of a translated single-entry array.
			FFT_IN = this.dataPoints.Add(new AdslTableHelper(io,
				new AdslParameter[]{AdslParameter.AdslRxFFTIn0, AdslParameter.AdslRxFFTIn1, AdslParameter.AdslRxFFTIn2, AdslParameter.AdslRxFFTIn3},
				"LKEY2_108",
				new string[]{LVLanguage.GetText("LKEY2_236",Assembly.GetExecutingAssembly()),
								LVLanguage.GetText("LKEY2_174",Assembly.GetExecutingAssembly()),
								LVLanguage.GetText("LKEY2_175",Assembly.GetExecutingAssembly())},
				this.GetDP3FirstRow(),400,375,120));

			FFT = this.dataPoints.Add(new AdslTableHelper(io,
				new AdslParameter[]{AdslParameter.AdslRxFFTOut0, AdslParameter.AdslRxFFTOut1, AdslParameter.AdslRxFFTOut2, AdslParameter.AdslRxFFTOut3},
				"LKEY2_116",
				new string[]{LVLanguage.GetText("LKEY2_223",Assembly.GetExecutingAssembly()),
								LVLanguage.GetText("LKEY2_174",Assembly.GetExecutingAssembly()),
								LVLanguage.GetText("LKEY2_175",Assembly.GetExecutingAssembly())},
				new string[]{LVLanguage.GetText("LKEY2_179",Assembly.GetExecutingAssembly())},280,375));

			// SLICER and BIT_TABLE both take the same two transmitter parameters as their first
			// array; the slicer also takes four receiver parameters.
			SLICER = this.dataPoints.Add(new ConstellationTableHelper(io,
				new AdslParameter[]{AdslParameter.AdslTxBline, AdslParameter.AdslTxConstType},
				"LKEY2_110",
				new AdslParameter[]{AdslParameter.AdslRxSlicerR0, 
									   AdslParameter.AdslRxSlicerR1, 
									   AdslParameter.AdslRxSlicerRr,
									   AdslParameter.AdslRxSlicerE}));

			BIT_TABLE = this.dataPoints.Add(new AdslToneTableHelper(io,
				new AdslParameter[]{AdslParameter.AdslTxBline, AdslParameter.AdslTxConstType},
				"LKEY2_109"));
			
			// Both deinterleaver tables pass an extra false that the REED_SOL, DESCRAM and DATA
			// helpers leave out.
			DEINTERL_IN = this.dataPoints.Add(new AdslByteTableHelper(io,
				new AdslParameter[]{AdslParameter.AdslRxDeinterlIn0, AdslParameter.AdslRxDeinterlIn1, AdslParameter.AdslRxDeinterlIn2, AdslParameter.AdslRxDeinterlIn3},
				"LKEY2_113",360,100,false));

			DEINTERL_OUT = this.dataPoints.Add(new AdslByteTableHelper(io,
				new AdslParameter[]{AdslParameter.AdslRxDeinterlOut0, AdslParameter.AdslRxDeinterlOut1, AdslParameter.AdslRxDeinterlOut2, AdslParameter.AdslRxDeinterlOut3},
				"LKEY2_117",360,100,false));

			REED_SOL = this.dataPoints.Add(new AdslByteTableHelper(io,
				new AdslParameter[]{AdslParameter.AdslRxReedOut0, AdslParameter.AdslRxReedOut1, AdslParameter.AdslRxReedOut2, AdslParameter.AdslRxReedOut3},
				"LKEY2_114",360,100));

			DESCRAM = this.dataPoints.Add(new AdslByteTableHelper(io,
				new AdslParameter[]{AdslParameter.AdslRxDescramOut0, AdslParameter.AdslRxDescramOut1, AdslParameter.AdslRxDescramOut2, AdslParameter.AdslRxDescramOut3},
				"LKEY2_170",360,100));
						
			DATA = this.dataPoints.Add(new AdslByteTableHelper(io,
				new AdslParameter[]{AdslParameter.AdslRxDataOut0, AdslParameter.AdslRxDataOut1, AdslParameter.AdslRxDataOut2, AdslParameter.AdslRxDataOut3},
				"LKEY2_115",450,300));

			// Every helper's UserModifyData goes to the same handler, which marks the module data
			// dirty outside demo mode.
			for(int i=0; i<this.dataPoints.Count; i++)
			{
				((DataTableHelper)dataPoints[i]).UserModifyData +=new EventHandler(this.UserModifyData);
			}
			// Runs after all helpers are in the list, since it indexes dataPoints by the index
			// fields set above.
			this.AssignVariableName();
		}


	
		/// <summary>
		/// Returns 64 row labels, S0 through S63, each paired with a T number four higher: S0 with
		/// T4, S10 with T14, S63 with T67. A new array is made on each call, and the spacing inside
		/// each label shrinks as the numbers gain digits.
		/// </summary>
		protected string[] GetDP3FirstRow()
		{
			return new string[] {
								"S0           (T4)",
								"S1           (T5)",
								"S2           (T6)",
								"S3           (T7)",
								"S4           (T8)",
								"S5           (T9)",
								"S6         (T10)",
								"S7         (T11)",
								"S8         (T12)",
								"S9         (T13)",
								"S10       (T14)",
								"S11       (T15)",
								"S12       (T16)",
								"S13       (T17)",
								"S14       (T18)",
								"S15       (T19)",
								"S16       (T20)",
								"S17       (T21)",
								"S18       (T22)",
								"S19       (T23)",
								"S20       (T24)",
								"S21       (T25)",
								"S22       (T26)",
								"S23       (T27)",
								"S24       (T28)",
								"S25       (T29)",
								"S26       (T30)",
								"S27       (T31)",
								"S28       (T32)",
								"S29       (T33)",
								"S30       (T34)",
								"S31       (T35)",
								"S32       (T36)",
								"S33       (T37)",
								"S34       (T38)",
								"S35       (T39)",
								"S36       (T40)",
								"S37       (T41)",
								"S38       (T42)",
								"S39       (T43)",
								"S40       (T44)",
								"S41       (T45)",
								"S42       (T46)",
								"S43       (T47)",
								"S44       (T48)",
								"S45       (T49)",
								"S46       (T50)",
								"S47       (T51)",
								"S48       (T52)",
								"S49       (T53)",
								"S50       (T54)",
								"S51       (T55)",
								"S52       (T56)",
								"S53       (T57)",
								"S54       (T58)",
								"S55       (T59)",
								"S56       (T60)",
								"S57       (T61)",
								"S58       (T62)",
								"S59       (T63)",
								"S60       (T64)",
								"S61       (T65)",
								"S62       (T66)",
								"S63       (T67)"
								};
		}

		/// <summary>
		/// Closes all eleven tables, casting each entry to the helper type PrepareTableHelpers
		/// stored at that index; it assumes PrepareTableHelpers has run.
		/// </summary>
		public void CloseDataPointTables()
		{
			((AdslTableHelper)dataPoints[IN]).Close();
			((AdslTableHelper)dataPoints[INT2FLOAT]).Close();
			((AdslTableHelper)dataPoints[FFT_IN]).Close();
			((AdslTableHelper)dataPoints[FFT]).Close();
			((ConstellationTableHelper)dataPoints[SLICER]).Close();
			((AdslToneTableHelper)dataPoints[BIT_TABLE]).Close();
			((AdslByteTableHelper)dataPoints[DEINTERL_IN]).Close();
			((AdslByteTableHelper)dataPoints[DEINTERL_OUT]).Close();
			((AdslByteTableHelper)dataPoints[REED_SOL]).Close();
			((AdslByteTableHelper)dataPoints[DESCRAM]).Close();
			((AdslByteTableHelper)dataPoints[DATA]).Close();
		}
		
		/// <summary>
		/// Sets helper variable names from this assembly's text resources as they read at the time
		/// of the call.
		/// </summary>
		protected void AssignVariableName()
		{
			((AdslTableHelper)dataPoints[IN]).VariableName = LVLanguage.GetText("LKEY2_203",Assembly.GetExecutingAssembly());
			((AdslTableHelper)dataPoints[INT2FLOAT]).VariableName =LVLanguage.GetText("LKEY2_204",Assembly.GetExecutingAssembly());
			((AdslTableHelper)dataPoints[FFT_IN]).VariableName = LVLanguage.GetText("LKEY2_205",Assembly.GetExecutingAssembly());
			((AdslTableHelper)dataPoints[FFT]).VariableName = LVLanguage.GetText("LKEY2_206",Assembly.GetExecutingAssembly());
			((ConstellationTableHelper)dataPoints[SLICER]).VariableName = LVLanguage.GetText("LKEY2_207",Assembly.GetExecutingAssembly());
			((AdslByteTableHelper)dataPoints[DEINTERL_IN]).VariableName = LVLanguage.GetText("LKEY2_210",Assembly.GetExecutingAssembly());
			((AdslByteTableHelper)dataPoints[DEINTERL_OUT]).VariableName = LVLanguage.GetText("LKEY2_211",Assembly.GetExecutingAssembly());
			((AdslByteTableHelper)dataPoints[REED_SOL]).VariableName = LVLanguage.GetText("LKEY2_212",Assembly.GetExecutingAssembly());
			((AdslByteTableHelper)dataPoints[DESCRAM]).VariableName = LVLanguage.GetText("LKEY2_213",Assembly.GetExecutingAssembly());
			((AdslByteTableHelper)dataPoints[DATA]).VariableName = LVLanguage.GetText("LKEY2_220",Assembly.GetExecutingAssembly());
		
		}
		#endregion TableHelprs

		#region TP
		/// <summary>
		/// Sets TP to 2 and the instrument to the oscilloscope on TestPoint_2, then leaves the rest
		/// of test-point setup to the base class.
		/// </summary>
		protected override void PrepareTps()
		{
			LVTestPoint tp = (LVTestPoint)GetObject("TestPoint_2");
			tp.TP = 2;
			tp.Instruments = LVInstruments.OSCILLOSCOPE;
			
			base.PrepareTps();
		}

		#endregion //TP

		#region Events
		//Setting events

		public void OnSettingChanged(object sender, EventArgs args)
		{
			// Dispatches on the Id of the setting that changed; the cast assumes the sender is an
			// LVSetting. Ids not listed fall through the switch and do nothing.
			switch(((LVSetting)sender).Id)
			{
				// These eight only affect what SynchronizeDrawing draws, so a full resync covers
				// them.
				case (int)AdslSettings.Ppost :
				case (int)AdslSettings.Qpost :
				case (int)AdslSettings.FFT :
				case (int)AdslSettings.DpRS :
				case (int)AdslSettings.Bline :
				case (int)AdslSettings.DpfFftIn :
				case (int)AdslSettings.DpfMulti :
				case (int)AdslSettings.DpfInt2Float :
				{					
					SynchronizeDrawing();
					break;
				}
				case (int)AdslSettings.PolyEditor_RS :
				{					
					// The setting value is read as text and parsed in base 2, so a value whose
					// text is "1011" gives the polynomial 11; text with any digit other than 0 or
					// 1 makes Convert.ToInt32 throw FormatException.
					RSPolynomialEditor.Polynomial = Convert.ToInt32(MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.PolyEditor_RS].Value.ToString(),2);
					SynchronizeDrawing();
					break;
				}
				case (int)AdslSettings.PolyEditor_CRC :
				{					
					// Same base-2 parse as the RS case, feeding the CRC editor.
					CRCPolynomialEditor.Polynomial = Convert.ToInt32(MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.PolyEditor_CRC].Value.ToString(),2);
					SynchronizeDrawing();
					break;
				}
				case (int)AdslSettings.BncSrc :
				{				
					// The constellation output is shown only when the BNC source equals the
					// receiver source; every other source hides it, matching the check made at
					// construction.
					if((int)((LVSetting)sender).Value == (int)AdslSettings.BncSource.Receiver )
						this.ShowConstellationOutput(true);
					else
						this.ShowConstellationOutput(false);

					break;
				}
			}
		}
		#endregion //Events

		#region Language change handlers
		/// <summary>
		/// Lets the base class translate first, then renames both polynomial editors when the
		/// module form exists, re-runs SynchronizeDrawing so setting-driven labels use the new
		/// language, and has every table helper translate itself and refresh if visible. It reads
		/// dataPoints.Count, so it needs PrepareTableHelpers to have run.
		/// </summary>
		public override void OnTranslate(object paramSender, EventArgs paramEvent)
		{				
			base.OnTranslate (paramSender, paramEvent);

			if(RSPolynomialEditor != null)
				RSPolynomialEditor.Text = LVLanguage.GetText("LKEY2_23",Assembly.GetExecutingAssembly());
						
			if(CRCPolynomialEditor != null)
				CRCPolynomialEditor.Text = LVLanguage.GetText("LKEY2_25",Assembly.GetExecutingAssembly());

			SynchronizeDrawing();

			for(int i=0;i<dataPoints.Count;i++)
			{
				((DataTableHelper)dataPoints[i]).Translate();
				((DataTableHelper)dataPoints[i]).RefreshIfVisible();
			}					
		}
		#endregion

		#region Properties
		/// <summary>
		/// Looked up on every access from the current module's form, cast to AdslModuleForm; null
		/// when the module has no form. Nothing is cached here.
		/// </summary>
		public PolynomialEditor RSPolynomialEditor
		{
			get
			{
				if(MelvoTo.GetApp().CurrentModule.ModuleForm!=null)
					return ((AdslModuleForm)MelvoTo.GetApp().CurrentModule.ModuleForm).RSPolynomialEditor;
				return null;
			}
		}

		/// <summary>
		/// Same lookup as RSPolynomialEditor, returning the CRC editor.
		/// </summary>
		public PolynomialEditor CRCPolynomialEditor
		{
			get
			{
				if(MelvoTo.GetApp().CurrentModule.ModuleForm!=null)
					return ((AdslModuleForm)MelvoTo.GetApp().CurrentModule.ModuleForm).CRCPolynomialEditor;
				return null;
			}
		}
		#endregion

		#region ITranslatableContainer Members

		/// <summary>
		/// Supplies ITranslatableContainer with the translation resource manager for this assembly.
		/// </summary>
		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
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
			// 
			// languageProvider
			// 
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_283");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_284");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_285");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_286");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_287");
			// 
			// AdslReceiverDocument
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "AdslReceiverDocument";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Load += new System.EventHandler(this.OnLoad);

		}
		#endregion

		#region PointsAndVectors
		/// <summary>
		/// Handles clicks on the objects registered in the constructor, keyed by object id. Most
		/// rectangles react to a single left click and flip a setting between its two states;
		/// RECTANGLE_76, RECTANGLE_78 and every DATAPOINT react only to a left double-click.
		/// Flipping only writes the setting value; redrawing is left to OnSettingChanged, which is
		/// subscribed to that setting. Ids with no case are ignored.
		/// </summary>
		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			// Read once per click; only the DATAPOINT cases use it, and they open their tables
			// only when demo mode is Off.
			int demoMode = (int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DemoMode].Value;

			string id = ((LVInteractionEventArgs)e).ID;
			switch(id)
			{		
				case "RECTANGLE_22":
				{
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 
						((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						// The check is against Off only, so any value other than Off, not just On,
						// becomes Off on the next click.
						if((int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DpfInt2Float].Value == (int)OnOffEnum.Off )
							MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DpfInt2Float].Value = OnOffEnum.On;
						else
							MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DpfInt2Float].Value = OnOffEnum.Off;
					}
					break;
				}				
				case "RECTANGLE_30":
				{					
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 
						((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						// Closed becomes Opened; any other value becomes Closed.
						if((int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Ppost].Value == (int)OpenedClosedEnum.Closed )
							MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Ppost].Value = OpenedClosedEnum.Opened;
						else
							MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Ppost].Value = OpenedClosedEnum.Closed;
					}
					break;
				}
				case "RECTANGLE_84":
				{							
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 
						((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						if((int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Qpost].Value == (int)OpenedClosedEnum.Closed )
							MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Qpost].Value = OpenedClosedEnum.Opened;
						else
							MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Qpost].Value = OpenedClosedEnum.Closed;
					}
					break;
				}
				case "RECTANGLE_32":
				{
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 
						((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						// Shows the CRC polynomial editor taken from the module form.
						CRCPolynomialEditor.Show();
					}
					break;
				}
				case "RECTANGLE_35":
				{
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 
						((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						if((int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DpfMulti].Value == (int)OnOffEnum.Off )
							MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DpfMulti].Value = OnOffEnum.On;
						else
							MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DpfMulti].Value = OnOffEnum.Off;
					}
					break;
				}
				case "RECTANGLE_36":
				{
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 
						((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						RSPolynomialEditor.Show();
					}
					break;
				}
				case "RECTANGLE_38":
				{
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 
						((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						if((int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DpfFftIn].Value == (int)OnOffEnum.Off )
							MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DpfFftIn].Value = OnOffEnum.On;
						else
							MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DpfFftIn].Value = OnOffEnum.Off;
					}
					break;
				}
				case "RECTANGLE_60":
				{
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 
						((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						if((int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Bline].Value == (int)OnOffEnum.Off )
							MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Bline].Value = OnOffEnum.On;
						else
							MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.Bline].Value = OnOffEnum.Off;
					}
					break;
				}
				case "RECTANGLE_63":
				{
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 
						((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						if((int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.FFT].Value == (int)OpenedClosedEnum.Closed )
							MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.FFT].Value = OpenedClosedEnum.Opened;
						else
							MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.FFT].Value = OpenedClosedEnum.Closed;
					}
					break;
				}
				case "RECTANGLE_70":
				{
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 
						((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						if((int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DpRS].Value == (int)OnOffEnum.Off )
							MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DpRS].Value = OnOffEnum.On;
						else
							MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DpRS].Value = OnOffEnum.Off;
					}
					break;
				}
				case "RECTANGLE_75":
				{
					// The button fill turns light gray and a repaint is requested before DemodRst
					// receives 1, then the fill is set back to white; no repaint is requested
					// after that last change here, so white shows at the next paint.
					LVRectangle b = (LVRectangle)GetObject("RECTANGLE_75");	
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 
						((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						b.FillColor = Color.LightGray;
						this.RefreshThreadSafe();
						MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DemodRst].Value = 1;
						b.FillColor = Color.White;
					}
					break;
				}
				case "RECTANGLE_76":
				{							
					// A double-click opens the constellation viewer for
					// ConstellationSource.ReceiverC1 through the current module, cast to
					// AdslModule.
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 
						((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
					{
						((AdslModule)MelvoTo.GetApp().CurrentModule).StartConstellationViewer(ConstellationSource.ReceiverC1);
					}
					break;
				}
				case "RECTANGLE_77":
				{
					// Same press effect as RECTANGLE_75, writing 1 to SyncRst instead.
					LVRectangle b = (LVRectangle)GetObject("RECTANGLE_77");	
						if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 
						((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						b.FillColor = Color.LightGray;
						this.RefreshThreadSafe();
						MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.SyncRst].Value = 1;
						b.FillColor = Color.White;
					}
					break;
				}
				case "RECTANGLE_78":
				{
					// A double-click asks the application's main form, cast to AdslModuleForm, to
					// show the Viterbi decoder document.
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 
						((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
					{
						((AdslModuleForm)((LVApp)(MelvoTo.GetApp())).MainForm).ShowViterbiDecoderDoc();
					}
					break;
				}
				
				// Each DATAPOINT case maps one diagram probe to one table: 19 to IN, 21 to
				// INT2FLOAT, 18 to FFT_IN, 17 to FFT, 13 to SLICER, 16 to BIT_TABLE, 12 to
				// DEINTERL_IN, 2 to DEINTERL_OUT, 1 to REED_SOL, 20 to DESCRAM and 0 to DATA.
				case "DATAPOINT_19":
				{						
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 					
						((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
					{
						if(demoMode == (int)OnOffEnum.Off)
						{
							((AdslTableHelper)dataPoints[IN]).Show();
						}
					}
					break;
				}
				case "DATAPOINT_21":
				{						
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 					
						((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
					{
						if(demoMode == (int)OnOffEnum.Off)
						{
							((AdslTableHelper)dataPoints[INT2FLOAT]).Show();
						}
					}
					break;
				}
				case "DATAPOINT_18":
				{						
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 					
						((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
					{
						if(demoMode == (int)OnOffEnum.Off)
						{
							((AdslTableHelper)dataPoints[FFT_IN]).Show();
						}
					}
					break;
				}
				case "DATAPOINT_17":
				{						
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 					
						((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
					{
						if(demoMode == (int)OnOffEnum.Off)
						{
							((AdslTableHelper)dataPoints[FFT]).Show();
						}
					}
					break;
				}						
				case "DATAPOINT_13":
				{						
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 					
						((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
					{
						// The slicer table opens in Edition mode from here, unlike
						// OpenQamSlicerOutputDP, which leaves the mode unchanged.
						if(demoMode == (int)OnOffEnum.Off)
						{
							((ConstellationTableHelper)dataPoints[SLICER]).DisplayMode = ConstellationTableForm.EditMode.Edition;
							((ConstellationTableHelper)dataPoints[SLICER]).Show();
						}
					}
					break;
				}						
				case "DATAPOINT_16":
				{						
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 					
						((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
					{
						if(demoMode == (int)OnOffEnum.Off)
						{
							((AdslToneTableHelper)dataPoints[BIT_TABLE]).DisplayMode = AdslToneTableForm.EditMode.ReadOnly;
							((AdslToneTableHelper)dataPoints[BIT_TABLE]).Show();
						}
					}
					break;
				}
				case "DATAPOINT_12":
				{						
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 					
						((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
					{
						if(demoMode == (int)OnOffEnum.Off)
						{
							((AdslByteTableHelper)dataPoints[DEINTERL_IN]).Show();
						}
					}
					break;
				}						
				case "DATAPOINT_2":
				{						
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 					
						((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
					{
						if(demoMode == (int)OnOffEnum.Off)
						{
							((AdslByteTableHelper)dataPoints[DEINTERL_OUT]).Show();
						}
					}
					break;
				}						
				case "DATAPOINT_1":
				{						
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 					
						((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
					{
						if(demoMode == (int)OnOffEnum.Off)
						{
							((AdslByteTableHelper)dataPoints[REED_SOL]).Show();
						}
					}
					break;
				}						
				case "DATAPOINT_20":
				{						
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 					
						((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
					{
						if(demoMode == (int)OnOffEnum.Off)
						{
							((AdslByteTableHelper)dataPoints[DESCRAM]).Show();
						}
					}
					break;
				}						
				case "DATAPOINT_0":
				{						
					if(((LVInteractionEventArgs)e).Button == MouseButton.Left && 					
						((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
					{
						if(demoMode == (int)OnOffEnum.Off)
						{
							((AdslByteTableHelper)dataPoints[DATA]).Show();
						}
					}
					break;
				}										
			}
		}
		
		#endregion // PointsAndVectors

		
		#region RefreshThreadSafecall
		/// <summary>
		/// Repaints on the UI thread: when called from another thread it queues itself with
		/// BeginInvoke and returns before the repaint happens; on the UI thread it repaints at
		/// once. Any exception, such as BeginInvoke on a control whose handle does not exist, is
		/// swallowed and the repaint skipped.
		/// </summary>
		public void RefreshThreadSafe() 
		{
			try
			{
				if (InvokeRequired) 
				{
					RefreshCallback d = new RefreshCallback(RefreshThreadSafe);
					this.BeginInvoke(d);
				}
				else
				{
					Refresh();
				}
			}
			catch
			{
				return;
			}
		}

		/******************************
		'  Delegates
		'******************************/
		private delegate  void RefreshCallback() ;

		#endregion RefreshThreadSafecall

		
		#region Forms
		
		/// <summary>
		/// Runs on the form's Load event, wired in InitializeComponent, after the constructor has
		/// built dataPoints. Each table form and both polynomial editors become owned forms of the
		/// module form, so Windows Forms keeps them above it and minimizes and closes them with it.
		/// It then subscribes to the module form's ModeLive and UpdateData events.
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e)
		{			
			LVModuleForm mf = MelvoTo.GetApp().CurrentModule.ModuleForm;

			for(int i=0;i<dataPoints.Count;i++)
			{
				mf.AddOwnedForm(((DataTableHelper)dataPoints[i]).TableForm);
			}

				
			//RSPolynomialEditor
			mf.AddOwnedForm(RSPolynomialEditor);

			//CRCPolynomialEditor
			mf.AddOwnedForm(CRCPolynomialEditor);

			((AdslModuleForm)mf).ModeLive += new EventHandler(AdslTransmitterDocument_ModeLive);
			((AdslModuleForm)mf).UpdateData += new EventHandler(AdslTransmitterDocument_UpdateData);			
		}

		/// <summary>
		/// On entering live mode every table is hidden and the module's dirty flag cleared; the
		/// null check covers a module with no form.
		/// </summary>
		private void AdslTransmitterDocument_ModeLive(object sender, EventArgs e)
		{
			displaysDisabled = true;
			
			for(int i=0;i<dataPoints.Count;i++)
			{
				((DataTableHelper)dataPoints[i]).Hide();
			}

			AdslModuleForm mf = (AdslModuleForm)MelvoTo.GetApp().CurrentModule.ModuleForm;

			if(mf != null)
				mf.DirtyData(false);
			
			RefreshThreadSafe();
		}

		/// <summary>
		/// Calls ReShow on every helper and then clears the module's dirty flag before repainting.
		/// </summary>
		private void AdslTransmitterDocument_UpdateData(object sender, EventArgs e)
		{
			displaysDisabled = false;

			for(int i=0;i<dataPoints.Count;i++)
			{
				((DataTableHelper)dataPoints[i]).ReShow();
			}

			((AdslModuleForm)MelvoTo.GetApp().CurrentModule.ModuleForm).DirtyData(false);
			RefreshThreadSafe();
		}

		/// <summary>
		/// Raised by any table helper when the user edits data; outside demo mode it sets the
		/// module's dirty flag, which the ModeLive and UpdateData handlers clear again.
		/// </summary>
		private void UserModifyData(object sender, EventArgs e)
		{
			if((int)MelvoTo.GetApp().CurrentModule.Settings[(int)AdslSettings.DemoMode].Value == (int)OnOffEnum.Off)
			{
				((AdslModuleForm)MelvoTo.GetApp().CurrentModule.ModuleForm).DirtyData(true);
			}
		}
		#endregion
	}
}
