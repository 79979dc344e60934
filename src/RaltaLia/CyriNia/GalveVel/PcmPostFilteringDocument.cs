/*
 * Shows the post-filtering stage as an interactive diagram and keeps it in step with the current
 * module's settings in both directions. The constructor loads the diagram, builds three frequency
 * knob forms seeded from settings, and subscribes to setting changes, knob changes and clicks on
 * the panel. It then synchronizes the drawing and applies the UI language. Clicks on toggle
 * rectangles write new setting values, and the resulting SettingChanged events redraw labels or
 * push frequencies into the knob forms. Knob changes write back to settings only when the value
 * differs, so the round trip stops once both sides agree.
 */
#region Using directives

using System;
using System.Reflection;
using System.Resources;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.CyriNia;
using RaltaLia.Localization;
using RaltaLia.Drawing;
using RaltaLia.Windows.GuiComponents;
using System.Threading;

using RaltaLia.Windows.Forms;

#endregion

namespace RaltaLia.CyriNia.GalveVel
{
	/// <summary>
	/// Diagram document of the post-filtering stage.
	/// </summary>
	public class PcmPostFilteringDocument : TpDrawingCmDocument, ITranslatableContainer
	{
		#region Constructors

		/// <summary>
		/// The order of steps matters: languageProvider only exists after InitializeComponent, and
		/// the frequency forms must exist before their handlers are attached.
		/// </summary>
		public PcmPostFilteringDocument()
			: base(MelvoTo.GetApp().CurrentModule.AcqFactory)
		{
			LVCommonSettings lvSettings = MelvoTo.GetApp().CurrentModule.Settings;
			InitializeComponent();
			// Registration needs the languageProvider instance that InitializeComponent has just
			// created, so this line cannot move above it.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			// The embedded diagram resource and the resources file name are both set before
			// InitializeControl is called below.
			mXmlRessource = "RaltaLia.CyriNia.GalveVel.Resources.XmlDiagrams.PcmPostFiltering.xml";
			mRessourcesFile = "PcmPostFiltering_res";
			// Must create the components before the componentsInitialized.
			mSchemasDisplayPanel.MaxPreviousViews = 200;
			
		
			// Context menu code
			contextMenu.Codes = new string[] {"None", "Always",  
				"Default", "Probes",  "FreqNotch1", "FreqLowpass", "FreqNotch2"};

			// After InitializeControl, zoom is limited to between 0.1x and 5x.
			InitializeControl();	
			mSchemasDisplayPanel.SetZoomBounds(.1f, 5f);	

			// Creates freqNotch1Form.
			freqNotch1Form = new FrequencyForm();
			// Each knob form covers 200 to 10000 in fine steps of 100. It starts from the stored
			// setting, whose boxed value must unbox to int or the cast throws.
			freqNotch1Form.Text = LVLanguage.GetText("LKEY2_103", System.Reflection.Assembly.GetExecutingAssembly());
			freqNotch1Form.Min = 200;
			freqNotch1Form.Max = 10000;
			freqNotch1Form.FineStep = 100;
			freqNotch1Form.Value = (int)lvSettings[FreqNotch1Setting].Value;
			// Creates freqLowpassForm.
			freqLowpassForm = new FrequencyForm();
			freqLowpassForm.Text = LVLanguage.GetText("LKEY2_104", System.Reflection.Assembly.GetExecutingAssembly());
			freqLowpassForm.Min = 200;
			freqLowpassForm.Max = 10000;
			freqLowpassForm.FineStep = 100;
			freqLowpassForm.Value = (int)lvSettings[FreqLowpassSetting].Value;
			// Creates freqNotch2Form.
			freqNotch2Form = new FrequencyForm();
			freqNotch2Form.Text = LVLanguage.GetText("LKEY2_105", System.Reflection.Assembly.GetExecutingAssembly());
			freqNotch2Form.Min = 200;
			freqNotch2Form.Max = 10000;
			freqNotch2Form.FineStep = 100;
			freqNotch2Form.Value = (int)lvSettings[FreqNotch2Setting].Value;
			
			// The panel becomes a child control, so it is laid out and painted inside this
			// document.
			Controls.Add(mSchemasDisplayPanel);

			// Cursors.
			mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");						
			
		
			// Background color.
			mSchemasDisplayPanel.BackColor = Color.FromArgb(255, 220, 200);
			// Setting changed handler.
			lvSettings[FreqNotch1Setting].SettingChanged += new EventHandler(OnSettingChanged);
			lvSettings[FreqLowpassSetting].SettingChanged += new EventHandler(OnSettingChanged);
			lvSettings[FreqNotch2Setting].SettingChanged += new EventHandler(OnSettingChanged);
			lvSettings[NotchsSetting].SettingChanged += new EventHandler(OnSettingChanged);
			lvSettings[OrderSetting].SettingChanged += new EventHandler(OnSettingChanged);
			lvSettings[LowpassSetting].SettingChanged += new EventHandler(OnSettingChanged);
			// Knobs changed handler.
			freqNotch1Form.ValueChanged += new RaltaLia.Windows.Forms.KnobButtonChanged(OnFreqNotch1FormValueChanged);
			freqLowpassForm.ValueChanged += new RaltaLia.Windows.Forms.KnobButtonChanged(OnFreqLowpassFormValueChanged);
			freqNotch2Form.ValueChanged += new RaltaLia.Windows.Forms.KnobButtonChanged(OnFreqNotch2FormValueChanged);

			// The panel raises this only for the ids registered in InteractiveObjects below.
			mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);

			// Synchronize.
			SynchronizeDrawing();

			// Interactive objects.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_11");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_30");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_31");
			mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_0");
			mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_9");
			mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_12");

			// Set down multitext diaplay do translate.
			SetDoTranslation("MultiText_31", false);
			SetDoTranslation("MultiText_68", false);
			SetDoTranslation("MultiText_72", false);

			// Applies the current UI culture's name, for example "fr-FR", so text matches the
			// thread's language from the start.
			SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Synchronizes the drawing with the settings.
		/// </summary>
		public void SynchronizeDrawing()
		{
			// Reads the notch, order and low-pass settings and rewrites the three labels. For each
			// on/off pair, it shows exactly one of two segments.
			LVCommonSettings lvSettings = MelvoTo.GetApp().CurrentModule.Settings;
			LVMultiText lvDisplayMultiText;
			LVVectorObject lvVectorObject, lvVectorObject2;

			// Notchs param
			lvDisplayMultiText = (LVMultiText)GetObject("MultiText_31");
			lvVectorObject = GetObject("Segment_60");
			lvVectorObject2 = GetObject("Segment_75");
			// On gives the LKEY2_97 text, shows Segment_60 and hides Segment_75. Off gives
			// LKEY2_98 and reverses the visibility.
			if((OnOffEnum)lvSettings[NotchsSetting].Value == OnOffEnum.On)
			{
				lvDisplayMultiText.Text = LVLanguage.GetText("LKEY2_97", System.Reflection.Assembly.GetExecutingAssembly());
				lvVectorObject.IsVisible = true;
				lvVectorObject2.IsVisible = false;
			}
			else
			{
				lvDisplayMultiText.Text = LVLanguage.GetText("LKEY2_98", System.Reflection.Assembly.GetExecutingAssembly());
				lvVectorObject.IsVisible = false;
				lvVectorObject2.IsVisible = true;
			}
			// Order param
			lvDisplayMultiText = (LVMultiText)GetObject("MultiText_68");
			// Only orders 2 and 4 have labels. Any other value leaves the previous text unchanged.
			switch((int)lvSettings[OrderSetting].Value)
			{
				case 2:
					lvDisplayMultiText.Text = LVLanguage.GetText("LKEY2_50", System.Reflection.Assembly.GetExecutingAssembly());
					break;
				case 4:
					lvDisplayMultiText.Text = LVLanguage.GetText("LKEY2_51", System.Reflection.Assembly.GetExecutingAssembly());
					break;
			}
			// Lowpass param
			lvDisplayMultiText = (LVMultiText)GetObject("MultiText_72");
			lvVectorObject = GetObject("Segment_76");
			lvVectorObject2 = GetObject("Segment_68");
			// Follows the same scheme as the notches: On shows Segment_76, and Off shows
			// Segment_68.
			if((OnOffEnum)lvSettings[LowpassSetting].Value == OnOffEnum.On)
			{
				lvDisplayMultiText.Text = LVLanguage.GetText("LKEY2_97", System.Reflection.Assembly.GetExecutingAssembly());
				lvVectorObject.IsVisible = true;
				lvVectorObject2.IsVisible = false;
			}
			else
			{
				lvDisplayMultiText.Text = LVLanguage.GetText("LKEY2_98", System.Reflection.Assembly.GetExecutingAssembly());
				lvVectorObject.IsVisible = false;
				lvVectorObject2.IsVisible = true;
			}
			
			// Repaints so that the text and visibility changes appear at once.
			Refresh();
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Called when a setting's value changes.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		public void OnSettingChanged(object sender, EventArgs args)
		{
			// The sender must be an LVSetting or the cast throws. Ids not listed here are ignored.
			switch (((LVSetting)sender).Id)
			{
				case NotchsSetting:				
					SynchronizeDrawing();
					break;
				case OrderSetting:				
					SynchronizeDrawing();
					break;
				case LowpassSetting:				
					SynchronizeDrawing();
					break;
				// Frequency changes only move the matching knob and do not redraw the diagram.
				case FreqNotch1Setting:
					freqNotch1Form.Value = (int)((LVSetting)sender).Value;
					break;
				case FreqLowpassSetting:
					freqLowpassForm.Value = (int)((LVSetting)sender).Value;
					break;
				case FreqNotch2Setting:
					freqNotch2Form.Value = (int)((LVSetting)sender).Value;
					break;
			}
		}

		/// <summary>
		/// Gets the translation resource manager.
		/// </summary>
		/// <returns></returns>
		public System.Resources.ResourceManager GetRessMgr()
		{
			// Gives the translation resources of the assembly containing this document.
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Translation for the frequency forms and the drawing.
		/// </summary>
		/// <param name="paramSender"></param>
		/// <param name="paramEvent"></param>
		public override void OnTranslate(Object paramSender, System.EventArgs paramEvent)
		{
			// The base call comes first. The null checks let this run even when a knob form has
			// not been created.
			base.OnTranslate(paramSender, paramEvent);
			if(null != freqNotch1Form)
			{
				freqNotch1Form.Text = LVLanguage.GetText("LKEY2_103", System.Reflection.Assembly.GetExecutingAssembly());
			}
			if(null != freqLowpassForm)
			{
				freqLowpassForm.Text = LVLanguage.GetText("LKEY2_104", System.Reflection.Assembly.GetExecutingAssembly());
			}
			if(null != freqNotch2Form)
			{
				freqNotch2Form.Text = LVLanguage.GetText("LKEY2_105", System.Reflection.Assembly.GetExecutingAssembly());
			}
			// Redrawing fetches the three label texts again in the new language, since those
			// labels are not translated automatically.
			SynchronizeDrawing();
		}

		#endregion

		#region Overidden methods

		/// <summary>
		/// Is called to prepare the tps.
		/// </summary>
		protected override void PrepareTps()
		{
			// Binds test points TestPoint_0 to TestPoint_4 to TP numbers 9 to 13 in order, each
			// offering the oscilloscope. The base call comes after these assignments, so it sees
			// them.
			LVTestPoint lvTestPoint0 = (LVTestPoint)GetObject("TestPoint_0");
			lvTestPoint0.TP = 9;
			lvTestPoint0.Instruments = LVInstruments.None | LVInstruments.OSCILLOSCOPE;
			LVTestPoint lvTestPoint1 = (LVTestPoint)GetObject("TestPoint_1");
			lvTestPoint1.TP = 10;
			lvTestPoint1.Instruments = LVInstruments.None | LVInstruments.OSCILLOSCOPE;
			LVTestPoint lvTestPoint2 = (LVTestPoint)GetObject("TestPoint_2");
			lvTestPoint2.TP = 11;
			lvTestPoint2.Instruments = LVInstruments.None | LVInstruments.OSCILLOSCOPE;
			LVTestPoint lvTestPoint3 = (LVTestPoint)GetObject("TestPoint_3");
			lvTestPoint3.TP = 12;
			lvTestPoint3.Instruments = LVInstruments.None | LVInstruments.OSCILLOSCOPE;
			LVTestPoint lvTestPoint4 = (LVTestPoint)GetObject("TestPoint_4");
			lvTestPoint4.TP = 13;
			lvTestPoint4.Instruments = LVInstruments.None | LVInstruments.OSCILLOSCOPE;

			base.PrepareTps();
		}

		/// <summary>
		/// Called when a context menu is about to pop up.
		/// </summary>
		protected override void DrawingContextMenuPop(object sender, System.EventArgs e)
		{
			// The base call fills in the standard items first, and the code string is built
			// afterwards.
			base.DrawingContextMenuPop(sender, e);
			// Now the context menu has the "standard" items, let's add our own.
			string tempCode = "Always";
			bool tempFlag = true;
			// Probes?
			if(((LVContextMenuPopEventArgs)e).ProbeId != -1)
			{
				tempCode += ", Probes";
				tempFlag = false;
			}
			for(int i = 0; i < (((LVContextMenuPopEventArgs)e).ObjectId).Length; i++)
			{
				if(((LVContextMenuPopEventArgs)e).ObjectId[i] == "CIRCLE_0")
				{
					tempCode += ", FreqNotch1";
					tempFlag = false;
				}
				if(((LVContextMenuPopEventArgs)e).ObjectId[i] == "CIRCLE_9")
				{
					tempCode += ", FreqLowpass";
					tempFlag = false;
				}
				if(((LVContextMenuPopEventArgs)e).ObjectId[i] == "CIRCLE_12")
				{
					tempCode += ", FreqNotch2";
					tempFlag = false;
				}
			}
			// Default is added only when no probe or frequency circle matched.
			if(tempFlag)
			{
				tempCode += ", Default";
			}
			contextMenu.SetCode(tempCode);
		}

		protected override void MenuItemClick(object sender, EventArgs e)
		{
			// These ids come from idProvider.SetId in InitializeComponent. Every other id falls
			// through to the base class.
			switch(((LVModuleMenuEventArgs)e).Id)
			{
				case "FreqNotch1":
					freqNotch1Form.Show();					
					break;
				case "FreqLowpass":
					freqLowpassForm.Show();					
					break;
				case "FreqNotch2":
					freqNotch2Form.Show();					
					break;
				default:					
					base.MenuItemClick(sender, e);
					break;
			}
		}

		#endregion
		
		#region Local methods
		/// <summary>
		/// Called when clicking on an interactive object.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			LVCommonSettings lvSettings = MelvoTo.GetApp().CurrentModule.Settings;
			// Only left-button click events act. Other buttons and events do nothing here.
			if ((((LVInteractionEventArgs)e).Button == MouseButton.Left) && (((LVInteractionEventArgs)e).Event == MouseEvent.Click))
			{
				string lvObjectId = ((LVInteractionEventArgs)e).ID;
				switch (lvObjectId)
				{
					case "RECTANGLE_11":
					{
						// Writing the setting raises SettingChanged, and OnSettingChanged then
						// redraws, so no explicit sync is needed here.
						if((OnOffEnum)lvSettings[NotchsSetting].Value == OnOffEnum.On)
						{
							lvSettings[NotchsSetting].Value = OnOffEnum.Off;
						}
						else
						{
							lvSettings[NotchsSetting].Value = OnOffEnum.On;
						}
					}
						break;
					case "RECTANGLE_30":
					{
						// Switches the order between 2 and 4. Any other stored value is left as it
						// is.
						switch((int)lvSettings[OrderSetting].Value)
						{
							case 2:
								lvSettings[OrderSetting].Value = PcmSettings.Order4._4th;
								break;
							case 4:
								lvSettings[OrderSetting].Value = PcmSettings.Order4._2th;
								break;
						}							
					}
						break;
					case "RECTANGLE_31":
					{
						if((OnOffEnum)lvSettings[LowpassSetting].Value == OnOffEnum.On)
						{
							lvSettings[LowpassSetting].Value = OnOffEnum.Off;
						}
						else
						{
							lvSettings[LowpassSetting].Value = OnOffEnum.On;
						}
					}
						break;
					// The three circles open the same knob forms as the matching context menu
					// items.
					case "CIRCLE_0":
						freqNotch1Form.Show();	
						break;
					case "CIRCLE_9":
						freqLowpassForm.Show();	
						break;
					case "CIRCLE_12":
						freqNotch2Form.Show();	
						break;
				}
			}						
		}
		#endregion
		

		#region Private variables

		// Setting ids.
		private const int FreqNotch2Setting = 8;
		/// <summary>
		/// Together with FreqNotch2Setting above, these ids index lvSettings and serve as case
		/// labels in OnSettingChanged. As case labels, they must stay distinct.
		/// </summary>
		private const int LowpassSetting = 9;
		private const int OrderSetting = 11;
		private const int FreqLowpassSetting = 12;
		private const int FreqNotch1Setting = 13;
		private const int NotchsSetting = 14;

		// The components are initialized here.
		private System.ComponentModel.IContainer components;

		// Components
		protected FrequencyForm freqNotch1Form;
		/// <summary>
		/// The knob forms are created in the constructor and made owned by the module form in
		/// OnLoad.
		/// </summary>
		protected FrequencyForm freqLowpassForm;
		protected FrequencyForm freqNotch2Form;
		
		// The menu items.
        private System.Windows.Forms.MenuItem freqNotch1MenuItem;
        /// <summary>
        /// These items are appended to contextMenu in InitializeComponent, and their codes and ids
        /// drive the menu handling above.
        /// </summary>
        private System.Windows.Forms.MenuItem freqLowpassMenuItem;
        private System.Windows.Forms.MenuItem freqNotch2MenuItem;

		#endregion

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// this.languageProvider
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			freqNotch1MenuItem = new System.Windows.Forms.MenuItem();
			freqLowpassMenuItem = new System.Windows.Forms.MenuItem();
			freqNotch2MenuItem = new System.Windows.Forms.MenuItem();
			// this.contextMenu
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
								  freqNotch1MenuItem,
								  freqLowpassMenuItem,
								  freqNotch2MenuItem});
			// LanguageProvider
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_140");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_141");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_142");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_143");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_144");
			
			// freqNotch1MenuItem
			this.codeProvider.SetCode(freqNotch1MenuItem, "FreqNotch1");
			this.idProvider.SetId(freqNotch1MenuItem, "FreqNotch1");
			this.freqNotch1MenuItem.Index = 7;
			this.freqNotch1MenuItem.Text = "Frequency Adjust...";
			this.languageProvider.SetTranslationID(this.freqNotch1MenuItem, "LKEY2_100");
			// freqLowpassMenuItem
			this.codeProvider.SetCode(freqLowpassMenuItem, "FreqLowpass");
			this.idProvider.SetId(freqLowpassMenuItem, "FreqLowpass");
			this.freqLowpassMenuItem.Index = 8;
			this.freqLowpassMenuItem.Text = "Frequency Adjust...";
			this.languageProvider.SetTranslationID(this.freqLowpassMenuItem, "LKEY2_100");
			// freqNotch2MenuItem
			this.codeProvider.SetCode(freqNotch2MenuItem, "FreqNotch2");
			this.idProvider.SetId(freqNotch2MenuItem, "FreqNotch2");
			this.freqNotch2MenuItem.Index = 9;
			this.freqNotch2MenuItem.Text = "Frequency Adjust...";
			this.languageProvider.SetTranslationID(this.freqNotch2MenuItem, "LKEY2_100");
			
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "PcmPostFilteringDocument";
			mHelpProvider.SetShowHelp(this, true);
			this.Load += new EventHandler(OnLoad);
			
		}

		#endregion

		/// <summary>
		/// Makes the frequency forms owned by the module form.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void OnLoad(object sender, System.EventArgs e)
		{
			// AddOwnedForm ties each knob form to the module form, so they minimize and close with
			// it and stay above it.
			MelvoTo.GetApp().CurrentModule.ModuleForm.AddOwnedForm(freqNotch1Form);
			MelvoTo.GetApp().CurrentModule.ModuleForm.AddOwnedForm(freqLowpassForm);
			MelvoTo.GetApp().CurrentModule.ModuleForm.AddOwnedForm(freqNotch2Form);
			
		}

		/// <summary>
		/// Stores the notch 1 frequency knob value in the settings.
		/// </summary>
		/// <param name="e"></param>
		private void OnFreqNotch1FormValueChanged(Windows.Forms.KnobButtonEventArgs e)
		{						
			// Writing the setting raises SettingChanged, which sets the knob's Value again. The
			// inequality check stops that round trip from writing a second time.
			LVCommonSettings lvSettings = MelvoTo.GetApp().CurrentModule.Settings;
			if((int)lvSettings[FreqNotch1Setting].Value != (int)(e.Value))
			{
				lvSettings[FreqNotch1Setting].Value = (int)(e.Value);			
			}
		}

		/// <summary>
		/// Stores the low-pass frequency knob value in the settings.
		/// </summary>
		/// <param name="e"></param>
		private void OnFreqLowpassFormValueChanged(Windows.Forms.KnobButtonEventArgs e)
		{			
			// Uses the same compare-then-write guard as the notch 1 handler, applied to the
			// low-pass frequency.
			LVCommonSettings lvSettings = MelvoTo.GetApp().CurrentModule.Settings;
			if((int)lvSettings[FreqLowpassSetting].Value != (int)(e.Value))
			{							
				lvSettings[FreqLowpassSetting].Value = (int)(e.Value);			
			}
		}

		/// <summary>
		/// Stores the notch 2 frequency knob value in the settings.
		/// </summary>
		/// <param name="e"></param>
		private void OnFreqNotch2FormValueChanged(Windows.Forms.KnobButtonEventArgs e)
		{						
			// Uses the same compare-then-write guard, applied to the second notch frequency.
			LVCommonSettings lvSettings = MelvoTo.GetApp().CurrentModule.Settings;
			if((int)lvSettings[FreqNotch2Setting].Value != (int)(e.Value))
			{
				lvSettings[FreqNotch2Setting].Value = (int)(e.Value);			
			}
		}
	}
}
