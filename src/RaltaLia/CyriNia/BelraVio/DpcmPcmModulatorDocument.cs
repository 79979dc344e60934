/*
 * Displays the diagram from the PcmModulator XML resource and keeps it in step with two module
 * settings. Setting 2 picks one of eight localized labels for MultiText_31. Setting 1, a
 * DpcmSettings.DataSource, picks the MultiText_69 label and which pair of polyline segments is
 * visible. Left clicks on RECTANGLE_11 and RECTANGLE_28 write new values into those settings, and
 * the shared SettingChanged handler redraws through SynchronizeDrawing. UpdateValues writes the
 * encoder input and output as text, and every repaint goes through RefreshThreadSafe, which hops
 * to the UI thread when needed.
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
	public class DpcmPcmModulatorDocument : TpDrawingCmDocument, ITranslatableContainer
	{
		#region Control Declarations

		#endregion
		
		/// <summary>
		/// Container passed to the language property provider made in InitializeComponent.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		
		

		public DpcmPcmModulatorDocument() : base( MelvoTo.GetApp().CurrentModule.AcqFactory )
		{
			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;

			// This call is required by the Windows.Forms Designer.
			// required for Windows Form Designer support
			//
			InitializeComponent();			

			// languageProvider is created inside InitializeComponent, so this registration must
			// come after that call.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			// CREATION DES RESSOURCES GRAPHIQUES
		    //-----------------------------------
			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			mXmlRessource="RaltaLia.CyriNia.BelraVio.Resources.XmlDiagrams.PcmModulator.xml";
			mRessourcesFile="PcmModulator_res";
			mSchemasDisplayPanel.MaxPreviousViews=200;
			// No Gain code here; DrawingContextMenuPop only ever selects Always plus either Probes
			// or Default.
			contextMenu.Codes = new String[] { "None", "Always", "Default", "Probes" };

			InitializeControl();
			this.mSchemasDisplayPanel.SetZoomBounds(0.1f, 5.0f);
			
			this.Controls.Add(this.mSchemasDisplayPanel);	

			mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");

			this.mSchemasDisplayPanel.BackColor = Color.FromArgb(220,255,200);

			// Both settings go to one handler, which tells them apart by the sender's Id.
			settings[2].SettingChanged += new EventHandler(OnSettingChanged);
			settings[1].SettingChanged += new EventHandler(OnSettingChanged);

			mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);

			// Initialize text
			SynchronizeDrawing();

			// Registers the two ids that InteractiveMouseClick handles.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_11");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_28");

			// Both texts are set by SynchronizeDrawing, which OnTranslate reruns, so they are left
			// out of the generic translation.
			SetDoTranslation("MultiText_31", false);
			SetDoTranslation("MultiText_69", false);

			// Applied last, after the handlers and both labels exist.
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}





		/// <summary>
		/// Destroys the window handle before the base disposal runs.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			DestroyHandle();
			base.Dispose( disposing );
		}




		/// <summary>
		/// Picks the MultiText_31 label for setting 2's value 0 to 7 (e.g. 4 gives LKEY2_64); any
		/// other value keeps the previous text. It then sets the source label and segments and
		/// repaints through RefreshThreadSafe, so it may run on any thread.
		/// </summary>
		public void SynchronizeDrawing()
		{
			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;	

			LVMultiText textObject = (LVMultiText) GetObject("MultiText_31");

			switch ( (int) settings[2].Value )
			{
				case 0: textObject.Text = LVLanguage.GetText("LKEY2_60", System.Reflection.Assembly.GetExecutingAssembly());
					break;
				case 1: textObject.Text = LVLanguage.GetText("LKEY2_61", System.Reflection.Assembly.GetExecutingAssembly());
					break;
				case 2: textObject.Text = LVLanguage.GetText("LKEY2_62", System.Reflection.Assembly.GetExecutingAssembly());
					break;
				case 3: textObject.Text = LVLanguage.GetText("LKEY2_63", System.Reflection.Assembly.GetExecutingAssembly());
					break;
				case 4: textObject.Text = LVLanguage.GetText("LKEY2_64", System.Reflection.Assembly.GetExecutingAssembly());
					break;
				case 5: textObject.Text = LVLanguage.GetText("LKEY2_65", System.Reflection.Assembly.GetExecutingAssembly());
					break;
				case 6: textObject.Text = LVLanguage.GetText("LKEY2_66", System.Reflection.Assembly.GetExecutingAssembly());
					break;
				case 7: textObject.Text = LVLanguage.GetText("LKEY2_67", System.Reflection.Assembly.GetExecutingAssembly());
					break;
			}

			textObject = (LVMultiText) GetObject("MultiText_69");
			LVPolyline segment59 = (LVPolyline) GetObject("Segment_59");
			LVPolyline segment57 = (LVPolyline) GetObject("Segment_57");
			LVPolyline segment61 = (LVPolyline) GetObject("Segment_61");
			LVPolyline segment60 = (LVPolyline) GetObject("Segment_60");
			// AtoD shows segments 57 and 60 and hides 59 and 61; any other source reverses this,
			// so exactly two of the four are visible.
			if ( (DpcmSettings.DataSource) settings[1].Value  == DpcmSettings.DataSource.AtoD)
			{
				textObject.Text = LVLanguage.GetText("LKEY2_144", System.Reflection.Assembly.GetExecutingAssembly());
				segment59.IsVisible = false;
				segment57.IsVisible = true;
				segment61.IsVisible = false;
				segment60.IsVisible = true;
			}
			else
			{
				textObject.Text = LVLanguage.GetText("LKEY2_145", System.Reflection.Assembly.GetExecutingAssembly());
				segment59.IsVisible = true;
				segment57.IsVisible = false;
				segment61.IsVisible = true;
				segment60.IsVisible = false;
			}

			RefreshThreadSafe();
		
		}


		/// <summary>
		/// Ids 1 and 2 both redraw everything; other ids are ignored.
		/// </summary>
		public void OnSettingChanged(object sender, EventArgs args)
		{
			int numSetting = ((LVSetting) sender).Id;

			switch(numSetting)
			{
				case 1:
				case 2:
					SynchronizeDrawing();
					break;
			}
		}   
    

		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}


		/// <summary>
		/// Rebuilds the two labels that are excluded from automatic translation after the base
		/// translation.
		/// </summary>
		public override void OnTranslate(Object paramSender, EventArgs paramEvent)
		{
			base.OnTranslate(paramSender, paramEvent);

			this.SynchronizeDrawing();
		}


		/// <summary>
		/// Same text layout as the demodulator view but fed from the encoder: texts 48 to 50 from
		/// the input, 51 to 53 from the output, then a repaint that may be requested from any
		/// thread.
		/// </summary>
		public void UpdateValues
		(
			DpcmData data
		)
		{
			LVHexBinDisplay disp = new LVHexBinDisplay(data.PcmEncoderInput);

			( (LVMultiText) GetObject( "MultiText_48" ) ).Text = disp.GetHexValue();
			( (LVMultiText) GetObject( "MultiText_49" ) ).Text = disp.GetHighBin();
			( (LVMultiText) GetObject( "MultiText_50" ) ).Text = disp.GetLowBin();


			disp = new LVHexBinDisplay(data.PcmEncoderOutput);

			( (LVMultiText) GetObject( "MultiText_51" ) ).Text = disp.GetHexValue();
			( (LVMultiText) GetObject( "MultiText_52" ) ).Text = disp.GetHighBin();
			( (LVMultiText) GetObject( "MultiText_53" ) ).Text = disp.GetLowBin();

			RefreshThreadSafe();
		}


		/// <summary>
		/// Posts itself to the UI thread with BeginInvoke when called elsewhere, where the repeat
		/// call repaints; any exception is swallowed and that repaint is dropped.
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
		/// TestPoint_2 is set up before the base preparation runs.
		/// </summary>
		protected override void PrepareTps()
		{
			LVTestPoint TP;

			TP = (LVTestPoint) GetObject("TestPoint_2");
			TP.TP = 1;
			TP.Instruments = (LVInstruments) 19;

			base.PrepareTps();
		}


		/// <summary>
		/// The result is "Always, Probes" when a probe was hit, otherwise "Always, Default".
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
			if (secondTime)
			{
				strSettings += ", Default";
			}
			contextMenu.SetCode(strSettings);
		}


		/// <summary>
		/// No ids are handled here; every click is passed to the base.
		/// </summary>
		protected override void MenuItemClick(object sender, EventArgs e)
		{
			switch (((LVModuleMenuEventArgs) e).Id)
			{					
				default:
					base.MenuItemClick(sender,e);
					break;

			}
		}


		/// <summary>
		/// Acts on left clicks only. RECTANGLE_11 replaces setting 2 with a CompressionLaw member
		/// chosen by its current value, and values outside 0 to 7 leave it unchanged. RECTANGLE_28
		/// switches the source: AtoD becomes UserData, and any other value becomes AtoD.
		/// </summary>
		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;

			if ( ( ( LVInteractionEventArgs ) e ).Button == MouseButton.Left && ( ( LVInteractionEventArgs ) e ).Event == MouseEvent.Click )
			{
				switch( ( ( LVInteractionEventArgs ) e ).ID )
				{
					case "RECTANGLE_11":
						switch ( (int) settings[2].Value )
						{
							case 0:		settings[2].Value = DpcmSettings.CompressionLaw._U1;		break;
							case 1:		settings[2].Value = DpcmSettings.CompressionLaw._U2;		break;
							case 2:		settings[2].Value = DpcmSettings.CompressionLaw._U3;		break;
							case 3:		settings[2].Value = DpcmSettings.CompressionLaw._U4;		break;
							case 4:		settings[2].Value = DpcmSettings.CompressionLaw._A1;		break;
							case 5:		settings[2].Value = DpcmSettings.CompressionLaw._A2;		break;
							case 6:		settings[2].Value = DpcmSettings.CompressionLaw._A3;		break;
							case 7:		settings[2].Value = DpcmSettings.CompressionLaw._Dir;		break;
						}

						break;
					
					case "RECTANGLE_28":
						if ( (DpcmSettings.DataSource) settings[1].Value == DpcmSettings.DataSource.AtoD )
						{
							settings[1].Value = DpcmSettings.DataSource.UserData;
						}
						else
						{
							settings[1].Value = DpcmSettings.DataSource.AtoD;
						}
						break;	

				}
			}
		}






		#region Control Layout Management


		/// <summary>
		/// Creates the components container and language provider and sets translation ids for the
		/// inherited view menu items; unlike the demodulator view, it adds no extra menu item and
		/// no Load handler.
		/// </summary>
		private void InitializeComponent()
		{
			//
			// ContextMenu.
			//
			this.components = new System.ComponentModel.Container();
			languageProvider = new LVLanguagePropertyProvider( components );		

			//
			// Language Provider.
			//
			languageProvider.SetTranslationID(panMenuItem, "LKEY2_135");
			languageProvider.SetTranslationID(zoomMenuItem, "LKEY2_136");
			languageProvider.SetTranslationID(zoomWindowMenuItem, "LKEY2_137");
			languageProvider.SetTranslationID(homeMenuItem, "LKEY2_138");
			languageProvider.SetTranslationID(PreviousViewMenuItem, "LKEY2_139");
			// 
			// DpcmPcmModulatorDocument
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
						this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "DpcmPcmModulatorDocument";
						this.mHelpProvider.SetShowHelp(this, true);
		}	


		#endregion


		/// <summary>
		/// Signature used to re-enter RefreshThreadSafe through BeginInvoke.
		/// </summary>
		private delegate void RefreshCallback();



	}
}
