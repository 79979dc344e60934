/*
 * Displays an interactive PCM demodulator diagram and keeps it in step with module settings 6, 7
 * and 18. Setting changes reach OnSettingChanged, which either redraws the law label and
 * connectors or updates the gain form. The gain form and clicks on the diagram write those
 * settings back. UpdateValues writes decoder values into text objects and hands the repaint to
 * RefreshThreadSafe, so it may be called off the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using RaltaLia.Drawing;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Acq;
using RaltaLia;

namespace RaltaLia.CyriNia.GalveVel
{
	public class PcmDemodulatorDocument : TpDrawingCmDocument, ITranslatableContainer
	{
		private MenuItem		gainMenuItem;
		private IContainer components;
		protected GainForm gainForm;

		public PcmDemodulatorDocument() : base(MelvoTo.GetApp().CurrentModule.AcqFactory)
		{
			// In this settings list, 6 holds the gain, 7 the expansion law code and 18 the
			// shown-connections choice.
			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;
			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The form will then add the language property to this container
			// of the outer container is already initialized also.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			//Needed since this document is brought to life dynamically
			this.mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			this.mXmlRessource = @"RaltaLia.CyriNia.GalveVel.Resources.XmlDiagrams.PcmDemodulator.xml";
			this.mRessourcesFile = @"PcmDemodulator_res";
			this.mSchemasDisplayPanel.MaxPreviousViews = 200;
			// Each time the menu opens, DrawingContextMenuPop picks a comma-separated subset of
			// these codes; gainMenuItem carries the Gain code.
			this.contextMenu.Codes = new string[]{"None", "Always", "Default", "Probes", "Gain"};

			//initialize the control with the parameters obtained
			this.InitializeControl();

			this.mSchemasDisplayPanel.SetZoomBounds(0.1f, 5.0f);

			//Create the gain form
			gainForm = new GainForm();
			gainForm.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_102", Assembly.GetExecutingAssembly());
			gainForm.Min = 0.0f;
			gainForm.Max = 5.0f;
			gainForm.FineStep = 1.0f;
			// The cast unboxes, so setting 6 must hold a boxed float or this line throws.
			gainForm.Value = (float)settings[6].Value;

			//Add the display panel to the form
			this.Controls.Add(this.mSchemasDisplayPanel);
			
			//Cursors assignment
			this.mSchemasDisplayPanel.CursorPan			= new Cursor(this.GetType(), @"Resources.CursorOpenedHand.cur");
			this.mSchemasDisplayPanel.CursorGrab		= new Cursor(this.GetType(), @"Resources.CursorClosedHand.cur");
			this.mSchemasDisplayPanel.CursorZoom		= new Cursor(this.GetType(), @"Resources.CursorZoom.cur");
			this.mSchemasDisplayPanel.CursorZoomWindow	= new Cursor(this.GetType(), @"Resources.CursorZoomWindow.cur");
			this.mSchemasDisplayPanel.CursorPutProbe	= new Cursor(this.GetType(), @"Resources.CursorPickHand.cur");

			this.mSchemasDisplayPanel.BackColor = Color.LightCyan;
			
			settings[18].SettingChanged += new EventHandler(OnSettingChanged);
			settings[6].SettingChanged += new EventHandler(OnSettingChanged);
			settings[7].SettingChanged += new EventHandler(OnSettingChanged);
			this.gainForm.ValueChanged    += new KnobButtonChanged(OnGainFormValueChanged);
			this.mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(this.InteractiveMouseClick);

			// Runs once so the label and connectors match the current settings before any change
			// event arrives.
			SynchronizeDrawing();

			//Make the rectangle clickable
			this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_11");
			this.mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_0");

			// This label's text comes from setting 7 in SynchronizeDrawing, so it is left out of
			// automatic translation; OnTranslate re-runs SynchronizeDrawing to fetch it in the new
			// language instead.
			SetDoTranslation("MultiText_31", false);

			SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

		/// <summary>
		/// Sets one of four localized names on MultiText_31 from setting 7 and leaves the text
		/// unchanged for codes outside 0 to 3. Segment_62 is shown only when setting 18 is
		/// Filtering; otherwise Segment_61 is shown.
		/// </summary>
		public void SynchronizeDrawing()
		{
			LVCommonSettings sett = MelvoTo.GetApp().CurrentModule.Settings;

			LVMultiText expansionLawName = (LVMultiText)this.GetObject("MultiText_31");
			LVPolyline conn1 = (LVPolyline)this.GetObject("Segment_61");
			LVPolyline conn2 = (LVPolyline)this.GetObject("Segment_62");

			switch((int)sett[7].Value)
			{
				case 0:
					expansionLawName.Text = LVLanguage.GetText("LKEY2_52", Assembly.GetExecutingAssembly());
					break;
				case 1:
					expansionLawName.Text = LVLanguage.GetText("LKEY2_53", Assembly.GetExecutingAssembly());
					break;
				case 2:
					expansionLawName.Text = LVLanguage.GetText("LKEY2_54", Assembly.GetExecutingAssembly());
					break;
				case 3:
					expansionLawName.Text = LVLanguage.GetText("LKEY2_55", Assembly.GetExecutingAssembly());
					break;
			}

			if((ShownConnections)sett[18].Value == ShownConnections.Filtering)
			{
				conn1.IsVisible = false;
				conn2.IsVisible = true;
			}
			else
			{
				conn1.IsVisible = true;
				conn2.IsVisible = false;
			}
			
			this.Refresh();
		}

		/// <summary>
		/// Dispatches on the Id of the sender, which must be an LVSetting; ids other than 6, 7 and
		/// 18 are ignored.
		/// </summary>
		public void OnSettingChanged(object sender, EventArgs args)
		{
			int settingID = ((LVSetting) sender).Id;

			if(settingID == 7)
				this.SynchronizeDrawing();

			else if(settingID == 6)
				//All we have to do is update the gain form
				this.gainForm.Value = (float)((LVSetting) sender).Value;
			else if(settingID == 18)
				this.SynchronizeDrawing();
		}

		// To return the Resource manager appropriate with the language wished by the user
		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());			 
		}

		public override void OnTranslate(Object paramSender, EventArgs paramEvent)
		{
			base.OnTranslate(paramSender, paramEvent);

			if(this.gainForm != null)
				this.gainForm.Text = RaltaLia.Localization.LVLanguage.GetText("LKEY2_102", Assembly.GetExecutingAssembly());

			this.SynchronizeDrawing();
		}
		/// <summary>
		/// DecoderInput fills MultiText_48 to 50 and DecoderOutput fills MultiText_51 to 53, each
		/// as a hex string and two binary strings.
		/// </summary>
		public void UpdateValues(PcmData data)
		{
			LVHexBinDisplay hexBinDisplay = new LVHexBinDisplay(data.DecoderInput);
			
			//Update
			((LVMultiText)this.GetObject("MultiText_48")).Text = hexBinDisplay.GetHexValue();
			((LVMultiText)this.GetObject("MultiText_49")).Text = hexBinDisplay.GetHighBin();
			((LVMultiText)this.GetObject("MultiText_50")).Text = hexBinDisplay.GetLowBin();

			hexBinDisplay = new LVHexBinDisplay(data.DecoderOutput);
			
			//Update
			((LVMultiText)this.GetObject("MultiText_51")).Text = hexBinDisplay.GetHexValue();
			((LVMultiText)this.GetObject("MultiText_52")).Text = hexBinDisplay.GetHighBin();
			((LVMultiText)this.GetObject("MultiText_53")).Text = hexBinDisplay.GetLowBin();

			//update the form from this thread
			this.RefreshThreadSafe();
		}

		/// <summary>
		/// When called from another thread, it queues itself with BeginInvoke and returns at once;
		/// the queued call then finds InvokeRequired false and calls Refresh. Any exception is
		/// discarded.
		/// </summary>
		public void RefreshThreadSafe()
		{
			try
			{
				//if we are called from an external thread, this is why we 
				//need to invoke
				if(this.InvokeRequired)
				{
					RefreshCallback refreshCallback = new RefreshCallback(this.RefreshThreadSafe);
				
					//start refreshing the current form (this one) for the current thread
					this.BeginInvoke(refreshCallback);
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

		protected override void PrepareTps()
		{
			LVTestPoint tp;

			tp = (LVTestPoint)this.GetObject("TestPoint_2");
			tp.TP = 8;
			tp.Instruments = (LVInstruments)19;
			
			base.PrepareTps();
		}

		/// <summary>
		/// Always is always included, Probes when a probe was hit, Gain when CIRCLE_0 is among the
		/// hit objects, and Default only when neither of those applied. A right-click on an empty
		/// area gives "Always, Default", and one on a probe alone gives "Always, Probes".
		/// </summary>
		protected override void DrawingContextMenuPop(object sender, EventArgs e)
		{
			base.DrawingContextMenuPop (sender, e);
			
			string menuSet		 = "Always";
			bool overridePriority = true;

			// obtain the menus from the right click message     
			if(((LVContextMenuPopEventArgs)e).ProbeId != -1)
			{
				menuSet += ", Probes";
				overridePriority = false;
			}

			for(int i=0; i<((LVContextMenuPopEventArgs)e).ObjectId.Length; i++)
			{
				if(((LVContextMenuPopEventArgs)e).ObjectId[i] == "CIRCLE_0")
				{
					menuSet += ", Gain";
					overridePriority = false;
				}	
			}

			if(overridePriority == true)
				menuSet += ", Default";

			this.contextMenu.SetCode(menuSet);
		}

		protected override void MenuItemClick(object sender, EventArgs e) 
		{
			if(((LVModuleMenuEventArgs)e).Id == "Gain")
				this.gainForm.Show();
			else
				base.MenuItemClick (sender, e);
		}

		/// <summary>
		/// A left click on RECTANGLE_11 sets setting 7 to the ExpansionLaw member paired with its
		/// current code (0 _Sign, 1 _Mu, 2 _A, 3 _Offset). A left click on CIRCLE_0 opens the gain
		/// form.
		/// </summary>
		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;

			if(((LVInteractionEventArgs)e).Button == MouseButton.Left &&
				((LVInteractionEventArgs)e).Event == MouseEvent.Click)
			{
				switch(((LVInteractionEventArgs)e).ID)
				{
					case "RECTANGLE_11":
						int newValue = (int)settings[7].Value;

						// newValue is read once, so although the ifs are not chained with else,
						// only the branch for the original code runs.
						if(newValue == 0)
							settings[7].Value = PcmSettings.ExpansionLaw._Sign;
						if(newValue == 1)
							settings[7].Value = PcmSettings.ExpansionLaw._Mu;
						if(newValue == 2)
							settings[7].Value = PcmSettings.ExpansionLaw._A;
						if(newValue == 3)
							settings[7].Value = PcmSettings.ExpansionLaw._Offset;

						break;

					case "CIRCLE_0":
						gainForm.Show();
						break;

				}
			}
		}

		#region Code généré par le Concepteur de composants
		/// <summary>
		/// Creates languageProvider, which the constructor registers only after this returns. Also
		/// creates gainMenuItem with the Gain code and id that both menu handlers test for.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			//
			// languageProvider
			//
			this.languageProvider = new LVLanguagePropertyProvider(this.components);

			this.gainMenuItem = new MenuItem();
			//
			// contextMenu
			//
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]{this.gainMenuItem});

			languageProvider.SetTranslationID(this.panMenuItem         , "LKEY2_140");
			languageProvider.SetTranslationID(this.zoomMenuItem        , "LKEY2_141");
			languageProvider.SetTranslationID(this.zoomWindowMenuItem  , "LKEY2_142");
			languageProvider.SetTranslationID(this.homeMenuItem        , "LKEY2_143");
			languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_144");
				
			this.codeProvider.SetCode(this.gainMenuItem, "Gain");
			this.idProvider.SetId(this.gainMenuItem, "Gain");
			this.gainMenuItem.Index = 7;
			this.gainMenuItem.Text = "Gain Adjust...";
			languageProvider.SetTranslationID(this.gainMenuItem, "LKEY2_101");
			//
			// PcmDemodulatorDocument
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, @"Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "PcmDemodulatorDocument";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Load += new System.EventHandler(this.OnLoad);

		}
		#endregion

		/// <summary>
		/// As an owned form, the gain form stays above the module form and is minimized and closed
		/// along with it.
		/// </summary>
		private void OnLoad(object sender, EventArgs e)
		{
			MelvoTo.GetApp().CurrentModule.ModuleForm.AddOwnedForm(gainForm);
		}

		/// <summary>
		/// Writes only a value that differs from the current one; OnSettingChanged pushes setting 6
		/// back into the form, so this check stops an equal value from being written again.
		/// </summary>
		private void OnGainFormValueChanged(KnobButtonEventArgs e)
		{
			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;

			if((float)(settings[6].Value) != e.Value)
				settings[6].Value = e.Value;
		}

		private delegate void RefreshCallback();
	}
}
