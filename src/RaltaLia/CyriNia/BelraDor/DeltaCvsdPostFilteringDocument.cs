/*
 * Shows an interactive diagram whose text and segment visibility follow four entries of the
 * current module's settings (indexes 0, 1, 3 and 4), and lets the user change those entries from
 * the drawing. Changes flow both ways: clicks on interactive shapes or edits in the two
 * FrequencyForm windows write into the settings, and each setting's SettingChanged event comes
 * back through OnSettingChanged to redraw or to update a form. The constructor wires all of this
 * in a fixed order. The context menu picks its visible items by code string from what was
 * right-clicked, and OnLoad makes both forms owned by the module form.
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
	/// Summary description for DeltaCvsdPostFilteringDocument.
	/// </summary>
	public class DeltaCvsdPostFilteringDocument : TpDrawingCmDocument, ITranslatableContainer
	{                        
		/// <summary>
		/// Knob window bound to setting 4, with range 200 to 10000 and fine step 100; it is opened
		/// from CIRCLE_9 or from its context menu item.
		/// </summary>
		protected RaltaLia.CyriNia.FrequencyForm freqLowpassForm;
		/// <summary>
		/// Same kind of window bound to setting 0 and opened from CIRCLE_12.
		/// </summary>
		protected RaltaLia.CyriNia.FrequencyForm freqNotchForm;

		/// <summary>
		/// Constructor.
		/// </summary>
		public DeltaCvsdPostFilteringDocument(): base(((LVModule)CyriNia.MelvoTo.GetApp().CurrentModule).AcqFactory)
		{
			// Settings are fetched from the current module rather than kept in a field, and every
			// method here fetches them the same way.
			LVCommonSettings s = ((LVModule)CyriNia.MelvoTo.GetApp().CurrentModule).Settings;
            
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();    
			// languageProvider is only assigned inside InitializeComponent, so registering it
			// before that call would store whatever the field held earlier instead of this
			// provider.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this,languageProvider);
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true); //true because interactive document
			mXmlRessource = "RaltaLia.CyriNia.BelraDor.Resources.XmlDiagrams.DeltaCvsdPostFiltering.xml";
			mRessourcesFile = "DeltaCvsdPostFiltering_res";    
        
			//Default amount of previous views to save.
			mSchemasDisplayPanel.MaxPreviousViews=200;

			//Context Menu For the drawing
			contextMenu.Codes = new string[]
				{
					"None",
					"Always",
					"Default",
					"Probes",
					"FreqLowpass",
					"FreqNotch"
				};
            
			//------------------------------------------------------
			//---------- DO NOT MODIFY ORDER OF BELOW COMMANDS -----
			//------UNLESS YOU KNOW WHAT YOU ARE DOING!!------------
			InitializeControl();                
			mSchemasDisplayPanel.SetZoomBounds(0.1f,5); //NB: Generally should be a value between 0.1 and 5.0.
			freqLowpassForm = new FrequencyForm();
			freqLowpassForm.Text = LVLanguage.GetText("LKEY2_104", Assembly.GetExecutingAssembly());
			freqLowpassForm.Min = 200;
			freqLowpassForm.Max = 10000;
			freqLowpassForm.FineStep = 100;

			// Seeds the form from setting 4 so that the window opens on the current value before
			// any change event has fired.
			freqLowpassForm.Value = (int)s[4].Value;           

			freqNotchForm = new FrequencyForm();
			freqNotchForm.Text = LVLanguage.GetText("LKEY2_105", Assembly.GetExecutingAssembly());
			freqNotchForm.Min = 200;
			freqNotchForm.Max = 10000;
			freqNotchForm.FineStep = 100;

			freqNotchForm.Value = (int)s[0].Value;
            
			this.Controls.Add(mSchemasDisplayPanel); //ASSOCIATE DISPLAY PANEL TO CURRENT FORM.        

			//Association des curseurs au  Display panel
			mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");
            
			/*Vector panel changes.*/
			mSchemasDisplayPanel.BackColor = Color.FromArgb(255,220,220);
            
			/*Settings setup*/ 
			s[4].SettingChanged += new EventHandler(OnSettingChanged);
			// All four settings share one handler that dispatches on the setting's Id; an index
			// that is not subscribed here never updates this document.
			s[0].SettingChanged += new EventHandler(OnSettingChanged);            
			s[3].SettingChanged += new EventHandler(OnSettingChanged);            
			s[1].SettingChanged += new EventHandler(OnSettingChanged);            

			/*Forms setup*/
			freqLowpassForm.ValueChanged += new KnobButtonChanged(OnFreqLowpassFormValueChanged);
			// Form edits go the other way, from the knob into the settings.
			freqNotchForm.ValueChanged += new KnobButtonChanged(OnFreqNotchFormValueChanged);

			// Clicks on shapes registered in InteractiveObjects below are routed to
			// InteractiveMouseClick.
			mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);

			/*Visual Components Synchronize*/
			SynchronizeDrawing();            

			//------------------------------------------------------
			//---------- DO NOT MODIFY Order OF BELOW COMMANDS -----
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_30"); //Interactive Order4
			// Each name added here has a matching case in InteractiveMouseClick and, for the
			// circles, in DrawingContextMenuPop.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_31"); //Interactive Filter
			mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_9"); //Interactive FreqLowpass
			mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_12"); //Interactive FreqNotch

			// SynchronizeDrawing sets these two texts from the settings, and OnTranslate calls it
			// again, so they are left out of the generic translation.
			SetDoTranslation("MultiText_68", false);
			SetDoTranslation("MultiText_72", false);
			// Runs last, once the forms and drawing objects it may affect exist.
			SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

		/***********************************************************************/
		/*    Setting/Drawing Synchronization                                  */
		/***********************************************************************/    
		public void SynchronizeDrawing()
		{
            LVCommonSettings s = ((LVModule)CyriNia.MelvoTo.GetApp().CurrentModule).Settings;
			//Synchronizing Order.
			LVMultiText mt = (LVMultiText)GetObject("MultiText_68");
			// A value other than the two Order4 members leaves the previous label unchanged.
			switch ((int)s[3].Value)
			{
				case (int)DeltaCvsdSettings.Order4._2th:				
					mt.Text = LVLanguage.GetText("LKEY2_73", Assembly.GetExecutingAssembly());
					break;
				case (int)DeltaCvsdSettings.Order4._4th:				
					mt.Text = LVLanguage.GetText("LKEY2_74", Assembly.GetExecutingAssembly());
					break;
			}

			//Synchronizing Filter.
			mt = (LVMultiText)GetObject("MultiText_72"); //Text of Filter
			// Two alternative segments for the filter path; the branch below shows exactly one of
			// them.
			LVVectorObject segmentFilterOn = GetObject("Segment_75");
			LVVectorObject segmentFilterOff = GetObject("Segment_68");
            
            
			// Any value other than On selects the Off text and segment, not just Off itself.
			if ((OnOffEnum)s[1].Value == OnOffEnum.On)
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

			// Repaints so that changed text and visibility appear at once.
			this.Refresh();            
		}

		/***********************************************************************/
		/*     EVENT HANDLER                                                   */
		/***********************************************************************/
		public void OnSettingChanged(object sender, EventArgs args)
		{
			// Settings 3 and 1 change what the diagram shows, so they redraw; 4 and 0 only move
			// their form's knob. Any other Id is ignored.
			switch (((LVSetting)sender).Id)
			{
				case 3 : 
					SynchronizeDrawing();
					break;
				case 1 : 
					SynchronizeDrawing();
					break;
				case 4 : 
					// If setting the Value makes the form raise ValueChanged,
					// OnFreqLowpassFormValueChanged finds the values equal and does not write the
					// setting back.
					freqLowpassForm.Value = (int)((LVSetting)sender).Value;                    
					break;
				case 0 : 
					freqNotchForm.Value = (int)((LVSetting)sender).Value;                    					
					break;
			}
		}

		/***********************************************************************/
		/*    DOCUMENT STUFF                                                   */
		/***********************************************************************/

		public ResourceManager GetRessMgr()
		{
			// The resource manager is looked up for this assembly on each call, not cached.
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());			
		}

		public override void OnTranslate(object paramSender, System.EventArgs paramEvent)
		{
			// The base translation runs first; then the form titles are reset and the labels
			// excluded in the constructor are rebuilt.
			base.OnTranslate (paramSender, paramEvent);

			// Guards against a call before the constructor has created the forms.
			if(freqLowpassForm!=null)
			{
				freqLowpassForm.Text = LVLanguage.GetText("LKEY2_84",Assembly.GetExecutingAssembly());
			}
			if (freqNotchForm!=null)
			{
				freqNotchForm.Text = LVLanguage.GetText("LKEY2_85",Assembly.GetExecutingAssembly());
			}

			SynchronizeDrawing();
		}

		/*Probes setting*/
		protected override void PrepareTps()
		{
			// Binds four test points to probe numbers 16 to 19 in order, each for the
			// oscilloscope, before the base preparation runs.
			LVTestPoint tp;
			tp = (LVTestPoint)this.GetObject("TestPoint_1");
			tp.TP = 16;
			tp.Instruments = LVInstruments.OSCILLOSCOPE;    
			tp = (LVTestPoint)this.GetObject("TestPoint_2");
			tp.TP = 17;
			tp.Instruments = LVInstruments.OSCILLOSCOPE;
			tp = (LVTestPoint)this.GetObject("TestPoint_3");
			tp.TP = 18;
			tp.Instruments = LVInstruments.OSCILLOSCOPE;
			tp = (LVTestPoint)this.GetObject("TestPoint_4");
			tp.TP = 19;
			tp.Instruments = LVInstruments.OSCILLOSCOPE;
			base.PrepareTps ();
		}

		/********************/
		/*DRAWING CONTEXTMENU*/
		/********************/		
		protected override void DrawingContextMenuPop(object sender, EventArgs e)
		{
			base.DrawingContextMenuPop (sender, e);

			// Worked case: a right-click on CIRCLE_9 with no probe gives "Always, FreqLowpass"; on
			// empty space gives "Always, Default"; on a probe gives "Always, Probes".
			string setCode = "Always";
			bool defaultVisible = true;

			if (((LVContextMenuPopEventArgs)e).ProbeId!=-1)
			{
				setCode += ", Probes";
				defaultVisible = false;
			}           
			
			// A circle listed twice in ObjectId appends its code twice.
			for (int i=0; i < ((LVContextMenuPopEventArgs)e).ObjectId.Length; i++)
			{
				if (((LVContextMenuPopEventArgs)e).ObjectId[i]=="CIRCLE_9") //is Freq Lowpass
				{
					setCode += ", FreqLowpass";
					defaultVisible = false;
				}
				if (((LVContextMenuPopEventArgs)e).ObjectId[i]=="CIRCLE_12") //is Freq Notch
				{
					setCode += ", FreqNotch";
					defaultVisible = false;
				}
			}

			// Default items appear only when neither a probe nor a circle was hit.
			if (defaultVisible)
			{
				setCode += ", Default";
			}

			// The codes must match entries of contextMenu.Codes and the codes given to menu items
			// in InitializeComponent.
			contextMenu.SetCode(setCode);
		}

		protected override void MenuItemClick(object sender, EventArgs e)
		{
			// The ids come from idProvider.SetId in InitializeComponent; unknown ids fall back to
			// the base handling.
			switch (((LVModuleMenuEventArgs)e).Id)
			{
				case "FreqLowpass" :
					freqLowpassForm.Show();
					break;
				case "FreqNotch" :
					freqNotchForm.Show();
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
			// Only a left-button press acts; any other mouse event is ignored for every shape.
			if (((LVInteractionEventArgs)e).Button == MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Down)
			{
				switch (((LVInteractionEventArgs)e).ID)
				{
					case "RECTANGLE_30" :
						// Swaps between the two orders; any other value is left unchanged. The
						// write raises SettingChanged, which redraws.
						switch ((int)s[3].Value)
						{
							case (int)DeltaCvsdSettings.Order4._2th:
								s[3].Value = DeltaCvsdSettings.Order4._4th;
								break;
							case (int)DeltaCvsdSettings.Order4._4th:
								s[3].Value = DeltaCvsdSettings.Order4._2th;								
								break;
						}
						break;
					case "RECTANGLE_31" :
						// Any value other than On becomes On.
						if ((OnOffEnum)s[1].Value==OnOffEnum.On) 
						{ s[1].Value = OnOffEnum.Off; }
						else 
						{ s[1].Value = OnOffEnum.On; }
						break;
					case "CIRCLE_9" :
						freqLowpassForm.Show(); break;
					case "CIRCLE_12" :
						freqNotchForm.Show(); break;
				}            
			}
		}

		/// <summary>
		/// Creates the two extra context menu items, with codes and ids that match the switches
		/// above, and sets translation keys for the inherited view menu items.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			languageProvider = new LVLanguagePropertyProvider(components);
			freqLowpassMenuItem = new MenuItem();
			freqNotchMenuItem = new MenuItem();
			this.contextMenu.MenuItems.AddRange(new MenuItem[]{freqLowpassMenuItem, freqNotchMenuItem});
			languageProvider.SetTranslationID(panMenuItem,"LKEY2_101");
			languageProvider.SetTranslationID(zoomMenuItem,"LKEY2_102");
			languageProvider.SetTranslationID(zoomWindowMenuItem,"LKEY2_103");
			languageProvider.SetTranslationID(homeMenuItem,"LKEY2_104");
			languageProvider.SetTranslationID(PreviousViewMenuItem,"LKEY2_105");
			// 
			// freqLowpassMenuItem
			// 
			codeProvider.SetCode(this.freqLowpassMenuItem, "FreqLowpass");
			idProvider.SetId(this.freqLowpassMenuItem, "FreqLowpass");
			this.freqLowpassMenuItem.Index = 7;
			this.freqLowpassMenuItem.Text = "Frequency Adjust...";
			languageProvider.SetTranslationID(this.freqLowpassMenuItem,"LKEY2_86");
			// 
			// freqNotchMenuItem
			// 
			codeProvider.SetCode(this.freqNotchMenuItem, "FreqNotch");
			idProvider.SetId(this.freqNotchMenuItem, "FreqNotch");
			this.freqNotchMenuItem.Index = 8;
			this.freqNotchMenuItem.Text = "Frequency Adjust...";
			languageProvider.SetTranslationID(this.freqNotchMenuItem,"LKEY2_86");

			//
			// DeltaCvsdPostFilteringDocument
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this,"Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this,System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "DeltaCvsdPostFilteringDocument";
			this.mHelpProvider.SetShowHelp(this,true);
			this.Load += new System.EventHandler(this.OnLoad);
		}
		/// <summary>
		/// Menu item that opens freqLowpassForm; its code and id are both "FreqLowpass".
		/// </summary>
		private System.Windows.Forms.MenuItem freqLowpassMenuItem;
		private System.Windows.Forms.MenuItem freqNotchMenuItem;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// The forms are made owned by the module form at Load, so they stay above it and close
		/// with it.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
			((LVModule)CyriNia.MelvoTo.GetApp().CurrentModule).ModuleForm.AddOwnedForm(freqLowpassForm);
			((LVModule)CyriNia.MelvoTo.GetApp().CurrentModule).ModuleForm.AddOwnedForm(freqNotchForm);
		}

		private void OnFreqLowpassFormValueChanged(KnobButtonEventArgs e)
		{
			LVCommonSettings s = ((LVModule)CyriNia.MelvoTo.GetApp().CurrentModule).Settings;
			// Writes only when the value differs, so an echo of a value that came from the setting
			// does not set it again.
			if ((int)s[4].Value != (int)e.Value)
			{
				s[4].Value = (int)e.Value;
			}
		}

		private void OnFreqNotchFormValueChanged(KnobButtonEventArgs e)
		{
			LVCommonSettings s = ((LVModule)CyriNia.MelvoTo.GetApp().CurrentModule).Settings;
			// Same guard as in the lowpass handler, for setting 0.
			if ((int)s[0].Value != (int)e.Value)
			{
				s[0].Value = (int)e.Value;
			}
		}
	}
}
