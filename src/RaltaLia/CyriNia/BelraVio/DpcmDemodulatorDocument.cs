/*
 * Displays a DPCM demodulator diagram loaded from an embedded XML resource and keeps it in step
 * with the decoder-operation setting. The constructor builds the display panel, subscribes to that
 * setting's changes and to interactive clicks, then calls SynchronizeDrawing. SynchronizeDrawing
 * picks the label text and which of two segments is visible. A right-button press on the
 * interactive rectangle flips the setting between normal and skip, and when the setting raises
 * SettingChanged, OnSettingChanged redraws the diagram. UpdateValues writes five decoder values
 * into diagram texts and refreshes through RefreshThreadSafe, which may be called off the UI
 * thread.
 */
using System;
using System.Drawing;

using System.Windows.Forms;

using System.Reflection;
using System.Resources;
using RaltaLia.Drawing;
using RaltaLia.Localization;
using RaltaLia.Util;
using RaltaLia.Windows.Forms;
using System.ComponentModel;

using RaltaLia.Windows.GuiComponents;

namespace RaltaLia.CyriNia.BelraVio
{
	public class DpcmDemodulatorDocument : TpDrawingCmDocument, ITranslatableContainer{
		private System.ComponentModel.IContainer components;

		public DpcmDemodulatorDocument() : base(MelvoTo.GetApp().CurrentModule.AcqFactory) {
			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;

			InitializeComponent();

			// languageProvider is created inside InitializeComponent, so it can only be registered
			// after that call.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this,this.languageProvider);
			
			// Set the schema's components.
			this.mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			this.mXmlRessource = "RaltaLia.CyriNia.BelraVio.Resources.XmlDiagrams.DpcmDemodulator.xml";
			this.mRessourcesFile = "DpcmDemodulator_res";
			this.mSchemasDisplayPanel.MaxPreviousViews = 200;
			// These codes are the ones DrawingContextMenuPop later combines into the string it
			// passes to SetCode.
			this.contextMenu.Codes = new String[]{"None","Always","Default","Probes"};

			this.InitializeControl();

			// Set the schema's control.
			this.mSchemasDisplayPanel.SetZoomBounds(0.1f,5);
			this.Controls.Add(this.mSchemasDisplayPanel);
			// Set the cursor resources.
			this.mSchemasDisplayPanel.CursorPan = new Cursor (this.GetType(), "Resources.CursorOpenedHand.cur");
			this.mSchemasDisplayPanel.CursorGrab = new Cursor (this.GetType(), "Resources.CursorClosedHand.cur");
			this.mSchemasDisplayPanel.CursorZoom = new Cursor (this.GetType(), "Resources.CursorZoom.cur");
			this.mSchemasDisplayPanel.CursorZoomWindow = new Cursor (this.GetType(), "Resources.CursorZoomWindow.cur");
			this.mSchemasDisplayPanel.CursorPutProbe = new Cursor (this.GetType(), "Resources.CursorPickHand.cur");


			this.mSchemasDisplayPanel.BackColor = Color.LightCyan;

			// Only the decoder-operation setting is watched, and OnSettingChanged filters on the
			// same Id.
			settings[(int)DpcmSettings.Setting.DecoderOperation].SettingChanged +=new EventHandler (this.OnSettingChanged);
			this.mSchemasDisplayPanel.InteractiveMouseClick+=new System.EventHandler(this.InteractiveMouseClick);
			// Runs once here so the diagram matches the stored setting before any change event
			// arrives.
			this.SynchronizeDrawing();

			// Makes RECTANGLE_37 clickable; InteractiveMouseClick reacts to this ID only.
			mSchemasDisplayPanel.InteractiveObjects.Add ("RECTANGLE_37");
			// Translation is turned off for MultiText_101, whose text SynchronizeDrawing sets from
			// its own keys.
			SetDoTranslation("MultiText_101",false);
			SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
		}

		/// <summary>
		/// Reads the decoder-operation setting: _Normal shows Segment_70 with text LKEY2_85, and
		/// _Skip shows Segment_78 with text LKEY2_86.
		/// </summary>
		public void SynchronizeDrawing(){
			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;
			LVMultiText label = (LVMultiText)GetObject("MultiText_101");
			LVVectorObject normal = GetObject("Segment_70");
			LVVectorObject skip = GetObject("Segment_78");

			// Any other value matches no case, so the label and segment visibility keep their
			// previous state, but the panel is still refreshed.
			switch ((int)settings[(int)DpcmSettings.Setting.DecoderOperation].Value){
				case (int)DpcmSettings.Operation._Normal:
					label.Text = LVLanguage.GetText("LKEY2_85",System.Reflection.Assembly.GetExecutingAssembly());
					normal.IsVisible = true;
					skip.IsVisible=false;
					break;
				case (int)DpcmSettings.Operation._Skip:
					label.Text = LVLanguage.GetText("LKEY2_86",System.Reflection.Assembly.GetExecutingAssembly());
					normal.IsVisible =false;
					skip.IsVisible =true;
					break;

			}
			this.Refresh();
		}

		public void OnSettingChanged(Object sender,EventArgs args){
			if (((LVSetting)sender).Id ==(int)DpcmSettings.Setting.DecoderOperation){
				this.SynchronizeDrawing();
			}
		}

		public ResourceManager GetRessMgr(){
			return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// Re-syncing after the base translation rewrites MultiText_101 in the new language, since
		/// that object is excluded from automatic translation.
		/// </summary>
		public override void OnTranslate(object paramSender, System.EventArgs paramEvent){
			base.OnTranslate(paramSender, paramEvent);
			this.SynchronizeDrawing();
		}


		/// <summary>
		/// Each of TB1 to TB5 fills three texts: the hex value, the high binary part and the low
		/// binary part. The object IDs are not consecutive, so each group is listed explicitly.
		/// </summary>
		public void UpdateValues(DpcmData data)
		{
			LVHexBinDisplay hexDpcmDecoderTB1 = new LVHexBinDisplay(data.DpcmDecoderTB1);
			((LVMultiText)GetObject("MultiText_62")).Text =hexDpcmDecoderTB1.GetHexValue();
			((LVMultiText)GetObject("MultiText_66")).Text =  hexDpcmDecoderTB1.GetHighBin();
			((LVMultiText)GetObject("MultiText_70")).Text =  hexDpcmDecoderTB1.GetLowBin();
			
			LVHexBinDisplay hexDpcmDecoderTB2 = new LVHexBinDisplay(data.DpcmDecoderTB2);
			((LVMultiText)GetObject("MultiText_78")).Text =hexDpcmDecoderTB2.GetHexValue();
			((LVMultiText)GetObject("MultiText_83")).Text =  hexDpcmDecoderTB2.GetHighBin();
			((LVMultiText)GetObject("MultiText_88")).Text =  hexDpcmDecoderTB2.GetLowBin();

			LVHexBinDisplay hexDpcmDecoderTB3 = new LVHexBinDisplay(data.DpcmDecoderTB3);
			((LVMultiText)GetObject("MultiText_79")).Text =hexDpcmDecoderTB3.GetHexValue();
			((LVMultiText)GetObject("MultiText_84")).Text =  hexDpcmDecoderTB3.GetHighBin();
			((LVMultiText)GetObject("MultiText_89")).Text =  hexDpcmDecoderTB3.GetLowBin();

			LVHexBinDisplay hexDpcmDecoderTB4 = new LVHexBinDisplay(data.DpcmDecoderTB4);
			((LVMultiText)GetObject("MultiText_80")).Text =hexDpcmDecoderTB4.GetHexValue();
			((LVMultiText)GetObject("MultiText_85")).Text =  hexDpcmDecoderTB4.GetHighBin();
			((LVMultiText)GetObject("MultiText_90")).Text =  hexDpcmDecoderTB4.GetLowBin();

			LVHexBinDisplay hexDpcmDecoderTB5 = new LVHexBinDisplay(data.DpcmDecoderTB5);
			((LVMultiText)GetObject("MultiText_82")).Text =hexDpcmDecoderTB5.GetHexValue();
			((LVMultiText)GetObject("MultiText_87")).Text =  hexDpcmDecoderTB5.GetHighBin();
			((LVMultiText)GetObject("MultiText_92")).Text =  hexDpcmDecoderTB5.GetLowBin();

			RefreshThreadSafe();
		}

		#region Refresh/PreventRefresh
		private delegate void RefreshCallback();
		
		/// <summary>
		/// When called off the UI thread, it posts itself through BeginInvoke and returns without
		/// waiting; the posted call then runs Refresh on the UI thread. Any exception is swallowed.
		/// </summary>
		public void RefreshThreadSafe(){
			try{
				if (this.InvokeRequired){
					RefreshCallback RC = new RefreshCallback(this.RefreshThreadSafe);
					this.BeginInvoke(RC);
				}else{
					this.Refresh();
				}
			}catch{}
		}

		#endregion	
		
		#region Events
		protected override void PrepareTps(){
			base.PrepareTps();
		
		}
		
		/// <summary>
		/// The code string is "Always, Probes" when the click hit a probe (ProbeId other than -1)
		/// and "Always, Default" otherwise.
		/// </summary>
		protected override void DrawingContextMenuPop(Object sender, System.EventArgs e){
			base.DrawingContextMenuPop(sender, e);
		
			String codetoset = "Always";
			Boolean usedefault = true;
			if (((LVContextMenuPopEventArgs)e).ProbeId !=-1){
				codetoset +=", Probes";
				usedefault = false;
			}
			if (usedefault)
				codetoset+=", Default";
			this.contextMenu.SetCode(codetoset);
		}
		
		protected override void MenuItemClick(object sender, System.EventArgs e){
			string addintomenu = ((LVModuleMenuEventArgs)e).Id;
			base.MenuItemClick(sender,e);
			
			
		}
		#endregion
		#region InteractiveControls
		/// <summary>
		/// Acts only on a right-button down event on RECTANGLE_37.
		/// </summary>
		private void InteractiveMouseClick(System.Object sender,System.EventArgs e){
			LVCommonSettings settings = MelvoTo.GetApp().CurrentModule.Settings;
			if (((LVInteractionEventArgs)e).Button==MouseButton.Right &&((LVInteractionEventArgs)e).Event==MouseEvent.Down){
				if (((LVInteractionEventArgs)e).ID=="RECTANGLE_37"){
					// The value is read once before either write, so the second test sees the old
					// value; a re-read would turn a Normal-to-Skip change straight back to Normal.
					int operation = (int)settings[(int)DpcmSettings.Setting.DecoderOperation].Value;
					if (operation ==(int)DpcmSettings.Operation._Normal)
						settings[(int)DpcmSettings.Setting.DecoderOperation].Value = DpcmSettings.Operation._Skip;
					if (operation == (int)DpcmSettings.Operation._Skip)
						settings[(int)DpcmSettings.Setting.DecoderOperation].Value = DpcmSettings.Operation._Normal;
				}
			}
		}
		#endregion

		#region  Code généré par le Concepteur Windows Form 

		/// <summary>
		/// Creates the container and language provider, binds the view menu items to their
		/// translation keys, and sets the size and help topic.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();			
			this.languageProvider = new LVLanguagePropertyProvider(this.components);

			this.languageProvider.SetTranslationID(this.panMenuItem,"LKEY2_135");
			this.languageProvider.SetTranslationID(this.zoomMenuItem,"LKEY2_136");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem,"LKEY2_137");
			this.languageProvider.SetTranslationID(this.homeMenuItem,"LKEY2_138");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem,"LKEY2_139");
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "DpcmDemodulatorDocument";
			mHelpProvider.SetShowHelp(this, true);
		}

		#endregion



	}
}
