/*
 * Shows a low-pass filter diagram and keeps it in step with two module settings, the filter order
 * and the cutoff frequency. Setting changes arrive through OnSettingChanged. An order change
 * relabels the order text via SynchronizeDrawing, and a frequency change is pushed into the
 * FrequencyForm. User input flows the other way: clicking RECTANGLE_30 flips the order setting,
 * while clicking CIRCLE_9 or choosing the FreqLowpass menu entry opens the form, whose
 * ValueChanged handler writes the frequency setting back. The form becomes an owned form of the
 * module window when the document loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.Drawing;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.CyriNia.BelraVio
{
	/// <summary>
	/// This is a diagram document for setting the frequency of the low-pass filter.
	/// </summary>
	public class DpcmLowpassFilterDocument : TpDrawingCmDocument, ITranslatableContainer
	{
		#region Private Members

		/// <summary>
		/// Context-menu entry whose code and id are both "FreqLowpass"; MenuItemClick matches that
		/// id to open the frequency form.
		/// </summary>
		private MenuItem freqLowpassMenuItem;

		private IContainer components;

		/// <summary>
		/// One frequency dialog is used for every open request; it is created once in the
		/// constructor and only shown, never recreated, by MenuItemClick and InteractiveMouseClick.
		/// </summary>
		protected FrequencyForm freqLowpassForm;

		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="DpcmLowpassFilterDocument" /> class
		/// </summary>
		public DpcmLowpassFilterDocument()
            : base(((CyriNiaModule)(MelvoTo.GetApp() as LVModularApp).CurrentModule).AcqFactory)
		{
            LVCommonSettings settings = ((LVModule)(MelvoTo.GetApp() as LVModularApp).CurrentModule).Settings;
            //
			// Required for Win Form Designer support
			//
			InitializeComponent();

			// languageProvider is created inside InitializeComponent, so this registration has to
			// come after that call.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);


			//
			// Schematics setup
			//
			mXmlRessource = "RaltaLia.CyriNia.BelraVio.Resources.XmlDiagrams.LowPassFilter.xml";
			mRessourcesFile = "LowPassFilter_res";

			this.mSchemasDisplayPanel.MaxPreviousViews = 200;

			// FreqLowpass is listed here so that the code string built in DrawingContextMenuPop
			// can name it.
			contextMenu.Codes = new string[] {"None", "Always", "Default", "Probes", "FreqLowpass"};

			this.InitializeControl();

			mSchemasDisplayPanel.SetZoomBounds(0.1f,5.0f);

			#region Frequency Form

			freqLowpassForm = new FrequencyForm();
			freqLowpassForm.Text = LVLanguage.GetText("LKEY2_55", Assembly.GetExecutingAssembly() );
			// The dialog range is 200 to 10000 with a fine step of 100. Its starting value comes
			// from the LowpassFreq setting, cast to int.
			freqLowpassForm.Min = 200;
			freqLowpassForm.Max = 10000;
			freqLowpassForm.FineStep = 100;
			freqLowpassForm.Value = (int)settings[(int)DpcmSettings.Setting.LowpassFreq].Value;
            this.Controls.Add(mSchemasDisplayPanel);
			#endregion

			mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");

			this.mSchemasDisplayPanel.BackColor = Color.FromArgb(220,220,255 );

			//
			// event handling
			//
			settings[(int)DpcmSettings.Setting.LowpassFreq].SettingChanged +=new EventHandler(OnSettingChanged);
			// Both settings feed OnSettingChanged, which tells them apart by the sender's Id.
			settings[(int)DpcmSettings.Setting.LowpassOrder].SettingChanged +=new EventHandler(OnSettingChanged);
			// Together with OnSettingChanged this forms a two-way link.
			// OnFreqLowpassFormValueChanged writes only when the value differs, so an echo of the
			// same number coming back from the setting stops there.
			freqLowpassForm.ValueChanged +=new KnobButtonChanged(this.OnFreqLowpassFormValueChanged);
			
			
			this.mSchemasDisplayPanel.InteractiveMouseClick +=new EventHandler(InteractiveMouseClick);

			// Called once here because otherwise the order label is updated only when LowpassOrder
			// changes or the language switches.
			this.SynchronizeDrawing();

			// These two IDs match the cases handled in InteractiveMouseClick.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_30");
			mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_9");
			
			
			// MultiText_68 is the order label that SynchronizeDrawing fills itself, from LKEY2_48
			// or LKEY2_49.
			this.SetDoTranslation("MultiText_68", false);
			this.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}


		/// <summary>
		/// Sets the order label from the LowpassOrder setting. Any value other than the two
		/// known orders leaves the label as it is.
		/// </summary>
		public void SynchronizeDrawing()
		{
            LVCommonSettings settings = ((LVModule)(MelvoTo.GetApp() as LVModularApp).CurrentModule).Settings;
            LVMultiText order = (LVMultiText)this.GetObject("MultiText_68");
			
			switch( (int)settings[(int)DpcmSettings.Setting.LowpassOrder].Value )
			{
				case (int)DpcmSettings.Order4._2th:
					order.Text =  LVLanguage.GetText("LKEY2_48", Assembly.GetExecutingAssembly() );
					break;
				case (int)DpcmSettings.Order4._4th:
					order.Text =  LVLanguage.GetText("LKEY2_49", Assembly.GetExecutingAssembly() );
					break;
			}

			this.Refresh();
		}

		#region Events Handling

		public void OnSettingChanged(object sender, EventArgs args)
		{
            // The sender is cast to LVSetting, so this handler suits only setting events. A
            // frequency change moves the dialog value and leaves the drawing alone.
            switch (((LVSetting)sender).Id)
			{
				case (int)DpcmSettings.Setting.LowpassOrder: 
					this.SynchronizeDrawing();
					break;
                case (int)DpcmSettings.Setting.LowpassFreq:
					freqLowpassForm.Value = (int)((LVSetting)sender).Value;
					break;
			}
        }
        #endregion
		#region ITranslatableContainer implementation

		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Specifies the action to perform when the language is changed ...
		/// (Called by the TranslationProvider).
		/// </summary>
		public override void OnTranslate(object paramSender, EventArgs paramEvent)
		{
			base.OnTranslate (paramSender, paramEvent);

			if( freqLowpassForm != null )
			{
				freqLowpassForm.Text = LVLanguage.GetText("LKEY2_56", Assembly.GetExecutingAssembly() );
			}

			this.SynchronizeDrawing();
		}
		#endregion
		/// <summary>
		/// Initialize the test points
		/// </summary>
		protected override void PrepareTps()
		{
            // Both probes accept oscilloscope and spectrum analyzer, and they are configured
            // before base.PrepareTps runs.
            LVTestPoint tp1 = (LVTestPoint)this.GetObject("TestPoint_1");
			tp1.TP = 18;
			tp1.Instruments = LVInstruments.OSCILLOSCOPE |
				LVInstruments.SPECTRUM_ANALYZER;

            LVTestPoint tp2 = (LVTestPoint)this.GetObject("TestPoint_2");
			tp2.TP = 19;
			tp2.Instruments = LVInstruments.OSCILLOSCOPE |
				LVInstruments.SPECTRUM_ANALYZER;

			base.PrepareTps();
		}
		#region Context Menu

		protected override void DrawingContextMenuPop(object sender, EventArgs e)
		{
			base.DrawingContextMenuPop (sender, e);

			// Example: a right-click on CIRCLE_9 with no probe under the cursor gives "Always,
			// FreqLowpass", while empty space gives "Always, Default". Default is added only when
			// neither Probes nor FreqLowpass was.
			string codes = "Always";

            bool none = true;
            if (((LVContextMenuPopEventArgs)e).ProbeId != -1)
            {
                codes += ", Probes";
                none = false;
            }

            // Each CIRCLE_9 entry in ObjectId appends ", FreqLowpass" once.
            for (int i = 0; i < ((LVContextMenuPopEventArgs)e).ObjectId.Length; i++)
            {
                if (((LVContextMenuPopEventArgs)e).ObjectId[i] == "CIRCLE_9")
                {
                    codes += ", FreqLowpass";
                    none = false;
                }
            }

			if (none)
			{
                codes += ", Default";
            }

            contextMenu.SetCode(codes);
		}

        protected override void MenuItemClick(object sender, EventArgs e)
        {
            if (((LVModuleMenuEventArgs)e).Id == "FreqLowpass")
            {
                this.freqLowpassForm.Show();
            }
            else
            {
                base.MenuItemClick(sender, e);
            }
        }
		#endregion
		#region Mouse interaction

		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			LVCommonSettings settings = ((LVModule)(MelvoTo.GetApp() as LVModularApp).CurrentModule).Settings;
			if( (((LVInteractionEventArgs)e).Button == MouseButton.Left) &&
				(((LVInteractionEventArgs)e).Event == MouseEvent.Click ) )
			{
				string ID = ((LVInteractionEventArgs)e).ID;
				switch(ID)
				{
					case "RECTANGLE_30" : //switch 
							// The second test reads the local order taken before the write, so one
							// click flips the order only once. 2th becomes 4th, 4th becomes 2th,
							// and any other value stays as it is. The write raises SettingChanged,
							// which relabels the drawing.
							int order = (int)settings[(int)DpcmSettings.Setting.LowpassOrder].Value;
							if(order == (int)DpcmSettings.Order4._2th)
							{
								settings[(int)DpcmSettings.Setting.LowpassOrder].Value = DpcmSettings.Order4._4th;
							}
							if(order == (int)DpcmSettings.Order4._4th)
							{
								settings[(int)DpcmSettings.Setting.LowpassOrder].Value = DpcmSettings.Order4._2th;
							}	
						
						break;	
					case "CIRCLE_9" : //frequency
						this.freqLowpassForm.Show();
						break;
				}
			}
		}
		#endregion

		private void InitializeComponent()
		{
			this.components = new Container();
            this.languageProvider = new LVLanguagePropertyProvider(this.components);
			this.freqLowpassMenuItem = new System.Windows.Forms.MenuItem();
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
			                                                                         this.freqLowpassMenuItem});
			// 
			// languageProvider
			// 
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_135");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_136");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_137");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_138");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_139");
			// 
			// freqLowpassMenuItem
			// 
            this.codeProvider.SetCode(this.freqLowpassMenuItem, "FreqLowpass");
            this.idProvider.SetId(this.freqLowpassMenuItem, "FreqLowpass");
			this.freqLowpassMenuItem.Index = 7;
			this.freqLowpassMenuItem.Text = "Frequency Adjust...";
			this.languageProvider.SetTranslationID(this.freqLowpassMenuItem, "LKEY2_57");
			// 
			// DpcmLowpassFilterDocument
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
            this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
            this.mHelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
			this.Name = "DpcmLowpassFilterDocument";
            this.mHelpProvider.SetShowHelp(this, true);
			this.Load += new EventHandler(OnLoad);
		}
        #region Form

		/// <summary>
		/// AddOwnedForm ties the frequency dialog to the module window, so it stays in front of
		/// that window, minimizes with it and closes with it.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
            LVModule module = (LVModule)(MelvoTo.GetApp() as LVModularApp).CurrentModule;
            ((Form)module.ModuleForm).AddOwnedForm(freqLowpassForm);
        }
        #endregion
        #region Event Handling

		private void OnFreqLowpassFormValueChanged(KnobButtonEventArgs e)
		{
            LVCommonSettings settings = ((LVModule)(MelvoTo.GetApp() as LVModularApp).CurrentModule).Settings;
            // Skips the write when the setting already holds the value, which breaks the loop with
            // OnSettingChanged setting the form's Value.
            if( (int)settings[(int)DpcmSettings.Setting.LowpassFreq].Value != (int)e.Value )
            {
                settings[(int)DpcmSettings.Setting.LowpassFreq].Value = (int)e.Value;
            }
        }
        #endregion
	}
}
