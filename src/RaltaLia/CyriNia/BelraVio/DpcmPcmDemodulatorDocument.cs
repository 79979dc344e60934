/*
 * Displays the diagram from the PcmDemodulator XML resource and keeps it in step with two module
 * settings. Setting 6 holds a gain that a separate GainForm knob edits, and setting 7 selects
 * which localized label MultiText_31 shows. Left clicks on RECTANGLE_11 write a new setting 7
 * value, while a click on CIRCLE_0 or the Gain menu item opens the knob. SettingChanged handlers
 * push setting changes back into the knob and the drawing. UpdateValues writes the decoder input
 * and output as text, and RefreshThreadSafe hops to the UI thread when needed.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading;

using System.Windows.Forms;
using RaltaLia;
using RaltaLia.Drawing;
using RaltaLia.CyriNia;
using RaltaLia.Localization;
using RaltaLia.Util;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;

#endregion

namespace RaltaLia.CyriNia.BelraVio
{	
	public class DpcmPcmDemodulatorDocument : TpDrawingCmDocument, ITranslatableContainer
	{		
		#region Control Declarations

		/// <summary>
		/// Context-menu entry built in InitializeComponent; its code and id "Gain" tie it to the
		/// "Gain" entries in contextMenu.Codes, DrawingContextMenuPop and MenuItemClick.
		/// </summary>
		private System.Windows.Forms.MenuItem gainMenuItem;

		#endregion

		/// <summary>
		/// Container handed to the language property provider created in InitializeComponent.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// Knob window that edits setting 6; it is created once in the constructor, reopened with
		/// Show, and becomes an owned form of the module form in OnLoad.
		/// </summary>
		protected GainForm gainForm;


		public DpcmPcmDemodulatorDocument() : base( MelvoTo.GetApp().CurrentModule.AcqFactory )
		{			
			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;

			// This call is required by the Windows.Forms Designer.
			// required for Windows Form Designer support
			//
			InitializeComponent();			

			// languageProvider only exists once InitializeComponent has run, so this registration
			// has to follow that call.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			// CREATION DES RESSOURCES GRAPHIQUES
		    //-----------------------------------
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			mXmlRessource="RaltaLia.CyriNia.BelraVio.Resources.XmlDiagrams.PcmDemodulator.xml";
			mRessourcesFile="PcmDemodulator_res";
			mSchemasDisplayPanel.MaxPreviousViews=200;
			// Full set of codes the context menu knows; DrawingContextMenuPop picks a subset of
			// these by name on each popup.
			contextMenu.Codes = new String[] { "None", "Always", "Default", "Probes", "Gain" };

			InitializeControl();
			this.mSchemasDisplayPanel.SetZoomBounds(0.1f, 5.0f);

			// The knob is built before the setting and knob handlers are attached below, so
			// OnSettingChanged never finds gainForm null; it starts from setting 6's current value
			// within the range 0 to 5.
			gainForm = new GainForm();
			gainForm.Text = LVLanguage.GetText ( "LKEY2_80", System.Reflection.Assembly.GetExecutingAssembly() );
			gainForm.Min = 0.0f;
			gainForm.Max = 5.0f;
			gainForm.FineStep = 1.0f;
			gainForm.Value = (float) settings[6].Value;

			this.Controls.Add(this.mSchemasDisplayPanel);	

			mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");

			this.mSchemasDisplayPanel.BackColor = Color.FromArgb(255,220,200);

			// Both settings report to one handler, which tells them apart by the sender's Id.
			settings[6].SettingChanged += new EventHandler(OnSettingChanged);
			settings[7].SettingChanged += new EventHandler(OnSettingChanged);

			gainForm.ValueChanged += new KnobButtonChanged(this.OnGainFormValueChanged);
			mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);

			// Initialize text
			SynchronizeDrawing();

			// Registers the two ids that InteractiveMouseClick handles.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_11");
			mSchemasDisplayPanel.InteractiveObjects.Add("CIRCLE_0");

			// MultiText_31 gets its text from SynchronizeDrawing, which OnTranslate reruns, so it
			// is left out of the generic translation.
			SetDoTranslation("MultiText_31", false);

			// Applied last, after the knob, handlers and label all exist.
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}





		/// <summary>
		/// Sets MultiText_31 to the localized label for setting 7's value 0 to 3 (e.g. 2 gives
		/// LKEY2_73); any other value keeps the previous text. It calls Refresh directly rather
		/// than RefreshThreadSafe.
		/// </summary>
		public void SynchronizeDrawing()
		{
			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;	

			LVMultiText textObject = (LVMultiText) GetObject("MultiText_31");

			switch ( (int) settings[7].Value )
			{
				case 0: textObject.Text = LVLanguage.GetText("LKEY2_71", System.Reflection.Assembly.GetExecutingAssembly());
					break;
				case 1: textObject.Text = LVLanguage.GetText("LKEY2_72", System.Reflection.Assembly.GetExecutingAssembly());
					break;
				case 2: textObject.Text = LVLanguage.GetText("LKEY2_73", System.Reflection.Assembly.GetExecutingAssembly());
					break;
				case 3: textObject.Text = LVLanguage.GetText("LKEY2_74", System.Reflection.Assembly.GetExecutingAssembly());
					break;
			}

			this.Refresh();
		}


		/// <summary>
		/// Id 6 copies the new gain into the knob, Id 7 rebuilds the label, and other ids are
		/// ignored.
		/// </summary>
		public void OnSettingChanged(object sender, EventArgs args)
		{
			int numSetting = ((LVSetting) sender).Id;

			switch(numSetting)
			{
				case 6:
					gainForm.Value = (float) ( (LVSetting) sender ).Value;
					break;
				case 7:
					SynchronizeDrawing();
					break;
			}
		}   
    

		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}


		/// <summary>
		/// After the base translation, relabels the knob window and rebuilds MultiText_31, which is
		/// excluded from automatic translation.
		/// </summary>
		public override void OnTranslate(Object paramSender, EventArgs paramEvent)
		{
			base.OnTranslate(paramSender, paramEvent);

			if(gainForm != null)
			{
				gainForm.Text = LVLanguage.GetText ( "LKEY2_80", System.Reflection.Assembly.GetExecutingAssembly() );
			}

			this.SynchronizeDrawing();
		}


		/// <summary>
		/// Fills texts 48 to 50 from the decoder input and 51 to 53 from the decoder output with
		/// the hex, high-bin and low-bin strings of LVHexBinDisplay, then repaints through
		/// RefreshThreadSafe.
		/// </summary>
		public void UpdateValues
		(
			DpcmData data
		)
		{
			LVHexBinDisplay disp = new LVHexBinDisplay(data.PcmDecoderInput);

			( (LVMultiText) GetObject( "MultiText_48" ) ).Text = disp.GetHexValue();
			( (LVMultiText) GetObject( "MultiText_49" ) ).Text = disp.GetHighBin();
			( (LVMultiText) GetObject( "MultiText_50" ) ).Text = disp.GetLowBin();


			disp = new LVHexBinDisplay(data.PcmDecoderOutput);

			( (LVMultiText) GetObject( "MultiText_51" ) ).Text = disp.GetHexValue();
			( (LVMultiText) GetObject( "MultiText_52" ) ).Text = disp.GetHighBin();
			( (LVMultiText) GetObject( "MultiText_53" ) ).Text = disp.GetLowBin();

			RefreshThreadSafe();
		}


		/// <summary>
		/// Off the UI thread, it posts itself with BeginInvoke and returns at once; the posted call
		/// then finds InvokeRequired false and repaints. Any exception, such as BeginInvoke failing
		/// before the window handle exists, is swallowed and that repaint is lost.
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
					this.Refresh();
				}				
			}
			catch
			{
				// Nothing to do.
			}
		}




		/// <summary>
		/// TestPoint_2 is configured before the base preparation runs.
		/// </summary>
		protected override void PrepareTps()
		{
			LVTestPoint TP;

			TP = (LVTestPoint) GetObject("TestPoint_2");
			TP.TP = 17;
			TP.Instruments = (LVInstruments) 19;

			base.PrepareTps();
		}


		/// <summary>
		/// A probe hit adds Probes, a hit list containing CIRCLE_0 adds Gain, and Default is added
		/// only when neither applied. For example, CIRCLE_0 without a probe gives "Always, Gain",
		/// while empty space gives "Always, Default".
		/// </summary>
		protected override void DrawingContextMenuPop(object sender, EventArgs e)
		{
			base.DrawingContextMenuPop(sender, e);
			string strSettings = "Always";
			bool secondTime = true;
			if( ( (LVContextMenuPopEventArgs) e ).ProbeId != -1 )
			{
				strSettings += ", Probes";
				secondTime = false;
			}
			for( int i=0; i<( (LVContextMenuPopEventArgs) e ).ObjectId.Length; i++)
			{
				if( ( (LVContextMenuPopEventArgs) e ).ObjectId[i] == "CIRCLE_0" )
				{
					strSettings += ", Gain";
					secondTime = false;
				}
			}

			if (secondTime)
			{
				strSettings += ", Default";
			}
			contextMenu.SetCode(strSettings);
		}


		/// <summary>
		/// Gain opens the knob window; every other id goes to the base handling.
		/// </summary>
		protected override void MenuItemClick(object sender, EventArgs e)
		{
			switch (((LVModuleMenuEventArgs) e).Id)
			{			
				case "Gain": gainForm.Show();
					break;

				default:
					base.MenuItemClick(sender,e);
					break;

			}
		}


		/// <summary>
		/// Acts only on a left-button click. RECTANGLE_11 replaces setting 7 with an ExpansionLaw
		/// member chosen by its current value, and values outside 0 to 3 leave it unchanged.
		/// CIRCLE_0 opens the knob.
		/// </summary>
		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;

			if ( ( ( LVInteractionEventArgs ) e ).Button == MouseButton.Left && ( ( LVInteractionEventArgs ) e ).Event == MouseEvent.Click )
			{
				switch( ( ( LVInteractionEventArgs ) e ).ID )
				{
					case "RECTANGLE_11":
						switch ( (int) settings[7].Value )
						{
							case 0:		settings[7].Value = DpcmSettings.ExpansionLaw._Sign;		break;
							case 1:		settings[7].Value = DpcmSettings.ExpansionLaw._Mu;			break;
							case 2:		settings[7].Value = DpcmSettings.ExpansionLaw._A;			break;
							case 3:		settings[7].Value = DpcmSettings.ExpansionLaw._Offset;		break;
						}

						break;	
					
					case "CIRCLE_0":
						gainForm.Show();
						break;	
				}
			}
		}






		#region Control Layout Management


		/// <summary>
		/// Creates the components container and language provider, then appends the Gain item to
		/// the inherited context menu.
		/// </summary>
		private void InitializeComponent()
		{
			//
			// ContextMenu.
			//
			this.components = new System.ComponentModel.Container();
			languageProvider = new LVLanguagePropertyProvider( components );
			
			this.gainMenuItem = new System.Windows.Forms.MenuItem();

			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[]{
																						this.gainMenuItem});

			//
			// Language Provider.
			//
			languageProvider.SetTranslationID(panMenuItem, "LKEY2_135");
			languageProvider.SetTranslationID(zoomMenuItem, "LKEY2_136");
			languageProvider.SetTranslationID(zoomWindowMenuItem, "LKEY2_137");
			languageProvider.SetTranslationID(homeMenuItem, "LKEY2_138");
			languageProvider.SetTranslationID(PreviousViewMenuItem, "LKEY2_139");
			// 
			// gainMenuItem
			// 
			codeProvider.SetCode ( this.gainMenuItem, "Gain" );
			idProvider.SetId ( this.gainMenuItem, "Gain" );
			this.gainMenuItem.Index = 7;
			this.gainMenuItem.Text = "Gain Adjust...";
			languageProvider.SetTranslationID(gainMenuItem, "LKEY2_81");
			// 
			// DpcmPcmDemodulatorDocument
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
						this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "DpcmPcmDemodulatorDocument";
						this.mHelpProvider.SetShowHelp(this, true);
			this.Load += new System.EventHandler(this.OnLoad);
		}	


		/// <summary>
		/// Makes the knob an owned form of the module form, so it stays above that form and is
		/// minimized and closed with it.
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e)
		{

			((Form) MelvoTo.GetApp().CurrentModule.ModuleForm).AddOwnedForm((Form) gainForm);


		}


		/// <summary>
		/// Writes the knob value into setting 6 only when it differs, so an unchanged value causes
		/// no write.
		/// </summary>
		private void OnGainFormValueChanged(KnobButtonEventArgs e)
		{
			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;

			if ( (float) settings[6].Value != e.Value )
			{
				settings[6].Value = e.Value;
			}
		}


		#endregion


		/// <summary>
		/// Signature used to re-enter RefreshThreadSafe through BeginInvoke.
		/// </summary>
		private delegate void RefreshCallback();



	}
}
