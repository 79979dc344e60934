/*
 * Shows an interactive diagram whose on/off label and segment visibility follow setting 10, with
 * one FrequencyForm bound to setting 9. Clicking RECTANGLE_11 flips setting 10, and clicking
 * CIRCLE_0 or choosing the Frequency menu item opens the form. Both settings report back through
 * OnSettingChanged, which redraws for 10 or moves the knob for 9. The constructor wires the panel,
 * form and events in a fixed order, and OnLoad makes the form owned by the module form.
 */
namespace RaltaLia.CyriNia.BelraDor
{
	using System;
	using System.Windows.Forms;
	using System.Threading;
	using System.ComponentModel;
	using System.Resources;
	using System.Reflection;
	using System.Drawing;
	using RaltaLia.X;
	using RaltaLia;
	using RaltaLia.Drawing;
	using RaltaLia.Windows.Forms;
	using RaltaLia.Acq;
	using RaltaLia.Acq.Rtm;
	using RaltaLia.Localization;
	using RaltaLia.Windows.GuiComponents;
	using RaltaLia.Util;
	using RaltaLia.CyriNia;

	/// <summary>
	/// Summary description for DeltaCvsdPreFilteringDocument.
	/// </summary>
	public class DeltaCvsdPreFilteringDocument : TpDrawingCmDocument, ITranslatableContainer
	{                        
		/// <summary>
		/// Knob window for setting 9, with range 200 to 10000 and fine step 100.
		/// </summary>
		protected FrequencyForm frequencyForm;

		/// <summary>
		/// Constructor.
		/// </summary>
		public DeltaCvsdPreFilteringDocument(): base(((LVModule)CyriNia.MelvoTo.GetApp().CurrentModule).AcqFactory)
		{
			// Only indexes 9 and 10 of the current module's settings are used here.
			LVCommonSettings s = ((LVModule)CyriNia.MelvoTo.GetApp().CurrentModule).Settings;
            
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();    
			// languageProvider is assigned only in InitializeComponent, so this registration has
			// to follow that call.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this,languageProvider);
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true); //true because interactive document
			mXmlRessource = "RaltaLia.CyriNia.BelraDor.Resources.XmlDiagrams.DeltaCvsdPreFiltering.xml";
			mRessourcesFile = "DeltaCvsdPreFiltering_res";    
        
			//Default amount of previous views to save.
			mSchemasDisplayPanel.MaxPreviousViews=200;

			//Context Menu For the drawing
			contextMenu.Codes = new string[]
				{
					"None",
					"Always",
					"Default",
					"Probes",
					"Frequency"
				};
            
			//------------------------------------------------------
			//---------- DO NOT MODIFY ORDER OF BELOW COMMANDS -----
			//------UNLESS YOU KNOW WHAT YOU ARE DOING!!------------
			InitializeControl();                
			mSchemasDisplayPanel.SetZoomBounds(0.1f,5); //NB: Generally should be a value between 0.1 and 5.0.
			frequencyForm = new FrequencyForm();
			frequencyForm.Text = LVLanguage.GetText("LKEY2_49", Assembly.GetExecutingAssembly());
			frequencyForm.Min = 200;
			frequencyForm.Max = 10000;
			frequencyForm.FineStep = 100;

			// Starts the form on the stored value so that it opens in step with setting 9.
			frequencyForm.Value = (int)s[9].Value;
			this.Controls.Add(mSchemasDisplayPanel); //ASSOCIATE DISPLAY PANEL TO CURRENT FORM.        

			//Association des curseurs au  Display panel
			mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");
            
			//VECTOR PANEL CHANGES!
			mSchemasDisplayPanel.BackColor = Color.FromArgb(220,255,200);
            
			/*Settings setup*/ 
			s[9].SettingChanged += new EventHandler(OnSettingChanged);            
			// Both settings go to one handler that dispatches on Id.
			s[10].SettingChanged += new EventHandler(OnSettingChanged);            

			/*Forms setup*/
			frequencyForm.ValueChanged += new KnobButtonChanged(OnFrequencyFormValueChanged);            

			mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);

			/*Visual Components Synchronize*/
			SynchronizeDrawing();            

			//------------------------------------------------------
			//---------- DO NOT MODIFY Order OF BELOW COMMANDS -----
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_11"); //Interactive Filter
			// Each name here has a case in InteractiveMouseClick; CIRCLE_0 also drives the
			// Frequency menu item.
			mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_0"); //Interactive frequencyForm

			// SynchronizeDrawing sets this text from setting 10, so it is kept out of the generic
			// translation.
			SetDoTranslation("MultiText_31", false);
			SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

		/***********************************************************************/
		/*    Setting/Drawing Synchronization                                  */
		/***********************************************************************/    
		public void SynchronizeDrawing()
		{
            LVCommonSettings s = ((LVModule)CyriNia.MelvoTo.GetApp().CurrentModule).Settings;
			//Synchronizing Filter.
			LVMultiText mt = (LVMultiText)GetObject("MultiText_31"); //Text of Filter
			LVVectorObject segmentFilterOn = GetObject("Segment_60");
			LVVectorObject segmentFilterOff = GetObject("Segment_65");
            
			// Any value other than On shows the Off text and the Off segment.
			if ((OnOffEnum)s[10].Value == OnOffEnum.On)
			{
				mt.Text = LVLanguage.GetText("LKEY2_50",Assembly.GetExecutingAssembly()); //On
				segmentFilterOn.IsVisible=true;
				segmentFilterOff.IsVisible=false;
			}
			else
			{
				mt.Text = LVLanguage.GetText("LKEY2_51", Assembly.GetExecutingAssembly()); //Off
				segmentFilterOn.IsVisible=false;
				segmentFilterOff.IsVisible=true;
			}

			// Repaints at once so the new label and segment show.
			this.Refresh();            
		}

		/***********************************************************************/
		/*     EVENT HANDLER                                                   */
		/***********************************************************************/
		public void OnSettingChanged(object sender, EventArgs args)
		{
			// Setting 9 moves the knob and setting 10 redraws; other ids are ignored.
			switch (((LVSetting)sender).Id)
			{
				case 9 : 
					// If the form echoes this through ValueChanged, OnFrequencyFormValueChanged
					// sees equal values and does not write back.
					frequencyForm.Value = (int)((LVSetting)sender).Value;                    
					break;
				case 10 : 
					SynchronizeDrawing();
					break;
			}
		}

		/***********************************************************************/
		/*    DOCUMENT STUFF                                                   */
		/***********************************************************************/

		public ResourceManager GetRessMgr()
		{
			// Looked up for this assembly on every call.
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());			
		}

		public override void OnTranslate(object paramSender, System.EventArgs paramEvent)
		{
			base.OnTranslate (paramSender, paramEvent);
			// Guards against a call before the constructor has created the form.
			if (frequencyForm!=null)
			{
				frequencyForm.Text = LVLanguage.GetText("LKEY2_49",Assembly.GetExecutingAssembly());
			}
			// Rebuilds the on/off label that was excluded from the generic translation.
			SynchronizeDrawing();
		}

		/*Probes setting*/
		protected override void PrepareTps()
		{
			// Binds two test points to probe numbers 1 and 2, each for the oscilloscope, before
			// the base preparation runs.
			LVTestPoint tp;
			tp = (LVTestPoint)this.GetObject("TestPoint_0");
			tp.TP = 1;
			tp.Instruments = LVInstruments.OSCILLOSCOPE;    
			tp = (LVTestPoint)this.GetObject("TestPoint_1");
			tp.TP = 2;
			tp.Instruments = LVInstruments.OSCILLOSCOPE;
			base.PrepareTps ();
		}

		/********************/
		/*DRAWING CONTEXTMENU*/
		/********************/		
		protected override void DrawingContextMenuPop(object sender, EventArgs e)
		{
			base.DrawingContextMenuPop (sender, e);

			// Worked case: a right-click on CIRCLE_0 gives "Always, Frequency"; on empty space
			// gives "Always, Default"; on a probe over CIRCLE_0 gives "Always, Probes, Frequency".
			string setCode = "Always";
			bool defaultVisible = true;

			if (((LVContextMenuPopEventArgs)e).ProbeId!=-1)
			{
				setCode += ", Probes";
				defaultVisible = false;
			}           
			// A repeated CIRCLE_0 in ObjectId appends the code again.
			for (int i=0; i < ((LVContextMenuPopEventArgs)e).ObjectId.Length; i++)
			{
				if (((LVContextMenuPopEventArgs)e).ObjectId[i]=="CIRCLE_0") //is Freq
				{
					setCode += ", Frequency";
					defaultVisible = false;
				}
			}

			if (defaultVisible)
			{
				setCode += ", Default";
			}

			// The codes must match contextMenu.Codes and freqMenuItem's code.
			contextMenu.SetCode(setCode);
		}

		protected override void MenuItemClick(object sender, EventArgs e)
		{
			// "Frequency" is the id given to freqMenuItem in InitializeComponent; other ids go to
			// the base handler.
			switch (((LVModuleMenuEventArgs)e).Id)
			{
				case "Frequency": 
					frequencyForm.Show();
					break;
				default :
					base.MenuItemClick (sender, e);
					break;
			}
		}

		/*Interactive MouseClick*/
		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			LVCommonSettings s = ((LVModule)CyriNia.MelvoTo.GetApp().CurrentModule).Settings;
			// Unlike the post-filtering document, the button check sits inside each case, so
			// unregistered shapes are ignored whatever the mouse event.
			switch (((LVInteractionEventArgs)e).ID)
			{
				case "RECTANGLE_11" :
					if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Down)
					{
						// A left press flips the setting, and the resulting SettingChanged redraws
						// the diagram.
						if ((OnOffEnum)s[10].Value == OnOffEnum.On) 
						{ s[10].Value = OnOffEnum.Off; }
						else 
						{ s[10].Value = OnOffEnum.On; }
					}
					break;
				case "CIRCLE_0" :
					if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Down)
					{frequencyForm.Show();}
					break;
			}            
		}

		/// <summary>
		/// Adds the single Frequency menu item with a code and id that match the switches above,
		/// and sets translation keys for the inherited view menu items.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider(components);
			this.freqMenuItem = new MenuItem();
			this.contextMenu.MenuItems.AddRange(new MenuItem[]{freqMenuItem});
			this.languageProvider.SetTranslationID(this.panMenuItem,"LKEY2_101");
			this.languageProvider.SetTranslationID(this.zoomMenuItem,"LKEY2_102");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem,"LKEY2_103");
			this.languageProvider.SetTranslationID(this.homeMenuItem,"LKEY2_104");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem,"LKEY2_105");
			// 
			// freqMenuItem
			// 
			this.codeProvider.SetCode(this.freqMenuItem, "Frequency");
			this.idProvider.SetId(this.freqMenuItem, "Frequency");
			this.freqMenuItem.Index = 7;
			this.freqMenuItem.Text = "Adjust Frequency...";
			this.languageProvider.SetTranslationID(this.freqMenuItem,"LKEY2_48");

			//
			// DeltaCvsdPreFilteringDocument
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this,"Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this,System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "DeltaCvsdPreFilteringDocument";
			this.mHelpProvider.SetShowHelp(this,true);
			this.Load += new System.EventHandler(this.OnLoad);
		}
		/// <summary>
		/// Context menu item that opens frequencyForm.
		/// </summary>
		private System.Windows.Forms.MenuItem freqMenuItem;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Made owned at Load so that the form stays above the module form and closes with it.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
			((LVModule)CyriNia.MelvoTo.GetApp().CurrentModule).ModuleForm.AddOwnedForm(frequencyForm);
		}

		private void OnFrequencyFormValueChanged(KnobButtonEventArgs e)
		{
			LVCommonSettings s = ((LVModule)CyriNia.MelvoTo.GetApp().CurrentModule).Settings;
			// Writes only on a real change, so a value that came from setting 9 is not written
			// back to it.
			if ((int)s[9].Value != (int)e.Value)
			{
				s[9].Value = (int)e.Value;
			}
		}
	}
}
