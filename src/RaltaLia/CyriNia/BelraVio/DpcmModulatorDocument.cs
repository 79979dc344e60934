/*
 * Shows the DPCM modulator diagram, where eight clickable rectangles each flip one bit of the
 * EncoderBitInterruptor setting and a ninth toggles the BufferMemOutput setting. The bit setting
 * is stored as an eight-digit binary string split by a space, such as "1010 0110";
 * InteractiveMouseClick parses it, XORs one bit and writes it back. Each write raises
 * SettingChanged, and OnSettingChanged then calls SynchronizeDrawing, which shows one of two
 * segments per bit and sets the output label. UpdateValues separately writes six encoder
 * test-block values as hex and binary texts. Both paths end in RefreshThreadSafe, so the redraw
 * runs on the control's thread.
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
	/// This is a diagram document for the DPCM Modulator.
	/// </summary>
	public class DpcmModulatorDocument : TpDrawingCmDocument, ITranslatableContainer
	{
		#region Private Members
		private System.ComponentModel.IContainer components;
		#endregion
        public DpcmModulatorDocument()
            : base(((CyriNiaModule)(MelvoTo.GetApp() as LVModularApp).CurrentModule).AcqFactory)
        {
            LVCommonSettings settings = ((LVModule)(MelvoTo.GetApp() as LVModularApp).CurrentModule).Settings;
			//
			// Required for Win Form Designer support
			//
			InitializeComponent();

			// languageProvider is created inside InitializeComponent, so this registration has to
			// follow that call.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);


			//
			// Schematics setup
			//
			mXmlRessource = "RaltaLia.CyriNia.BelraVio.Resources.XmlDiagrams.DpcmModulator.xml";
			mRessourcesFile = "DpcmModulator_res";

			this.mSchemasDisplayPanel.MaxPreviousViews = 200;

			// Only the base codes are listed, matching the two code strings DrawingContextMenuPop
			// can build.
			contextMenu.Codes = new string[] {"None", "Always", "Default", "Probes"};

			this.InitializeControl();

			mSchemasDisplayPanel.SetZoomBounds(0.1f,5.0f);

			this.Controls.Add(mSchemasDisplayPanel);

			mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");

			this.mSchemasDisplayPanel.BackColor = Color.LightGoldenrodYellow;

            // Subscribing before the first SynchronizeDrawing means later changes trigger a
            // redraw, while the call below paints the state the settings already hold.
            settings[(int)DpcmSettings.Setting.EncoderBitInterruptor].SettingChanged += new EventHandler(OnSettingChanged);
            settings[(int)DpcmSettings.Setting.BufferMemOutput].SettingChanged += new EventHandler(OnSettingChanged);
			this.mSchemasDisplayPanel.InteractiveMouseClick +=new EventHandler(InteractiveMouseClick);

			this.SynchronizeDrawing();

			// The nine IDs match the cases in InteractiveMouseClick. RECTANGLE_17, 16, 15, 14, 18,
			// 19, 20 and 21 map to bits 7 down to 0, and RECTANGLE_35 maps to the buffer output.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_17");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_16");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_15");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_14");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_18");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_19");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_20");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_21");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_35");

			// Each text listed here is one the code writes at runtime: the 18 test-block fields in
			// UpdateValues and MultiText_102 in SynchronizeDrawing.
			this.SetDoTranslation("MultiText_62", false);
			this.SetDoTranslation("MultiText_66", false);
			this.SetDoTranslation("MultiText_70", false);
			this.SetDoTranslation("MultiText_78", false);
			this.SetDoTranslation("MultiText_83", false);
			this.SetDoTranslation("MultiText_88", false);
			this.SetDoTranslation("MultiText_79", false);
			this.SetDoTranslation("MultiText_84", false);
			this.SetDoTranslation("MultiText_89", false);
			this.SetDoTranslation("MultiText_80", false);
			this.SetDoTranslation("MultiText_85", false);
			this.SetDoTranslation("MultiText_90", false);
			this.SetDoTranslation("MultiText_81", false);
			this.SetDoTranslation("MultiText_86", false);
			this.SetDoTranslation("MultiText_91", false);
			this.SetDoTranslation("MultiText_82", false);
			this.SetDoTranslation("MultiText_87", false);
			this.SetDoTranslation("MultiText_92", false);
			this.SetDoTranslation("MultiText_102", false);
			this.SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		
			
		}
        public void SynchronizeDrawing()
		{
			
            LVCommonSettings settings = ((LVModule)(MelvoTo.GetApp() as LVModularApp).CurrentModule).Settings;
			string dataDisplay = (string)settings[(int)DpcmSettings.Setting.EncoderBitInterruptor].Value;

			// The stored form has a space between nibbles, but Convert.ToInt32 with base 2 accepts
			// digits only and throws FormatException on any other character. Example: "1010 0110"
			// becomes "10100110", which parses to 166 (0xA6).
			dataDisplay = dataDisplay.Replace(" ", "");
			
			int dataIndex = System.Convert.ToInt32(dataDisplay, 2);

			LVMultiText Show_data = (LVMultiText)this.GetObject("MultiText_102");

			// BufferMemOutput is read as the enum: Normal selects LKEY2_131, and every other value
			// selects LKEY2_132.
			if( (DpcmSettings.BufferMemOutput)settings[(int)DpcmSettings.Setting.BufferMemOutput].Value == DpcmSettings.BufferMemOutput.Normal)
			{
				Show_data.Text =  LVLanguage.GetText("LKEY2_131", Assembly.GetExecutingAssembly() );
			}
			else
			{
				Show_data.Text =  LVLanguage.GetText("LKEY2_132", Assembly.GetExecutingAssembly() );
			}

			//B7

			if ( (dataIndex & 0x80) != 0)
			{
				// Each bit shows exactly one segment of its pair: a set bit shows the first
				// segment and hides the second, and a clear bit does the reverse. With 166 (1010
				// 0110), bit 7 is set, so Segment_35 shows and Segment_69 is hidden.
				this.GetObject("Segment_35").IsVisible = true;
				this.GetObject("Segment_69").IsVisible = false;
			}
			else
			{
				this.GetObject("Segment_35").IsVisible = false;
				this.GetObject("Segment_69").IsVisible = true;
			}

			//B6

			if ( ( dataIndex & 0x40 ) != 0)
			{
				this.GetObject("Segment_34").IsVisible = true;
				this.GetObject("Segment_70").IsVisible = false;
			}
			else
			{
				// With 166, bit 6 is clear, so this branch runs: Segment_70 shows and Segment_34
				// is hidden.
				this.GetObject("Segment_34").IsVisible = false;
				this.GetObject("Segment_70").IsVisible = true;
			}
			
			//B5

			if ( (dataIndex & 0x20) != 0)
			{
				this.GetObject("Segment_33").IsVisible = true;
				this.GetObject("Segment_71").IsVisible = false;
			}
			else
			{
				this.GetObject("Segment_33").IsVisible = false;
				this.GetObject("Segment_71").IsVisible = true;
			}
			
			//B4

			if ( (dataIndex & 0x10) != 0)
			{
				this.GetObject("Segment_27").IsVisible = true;
				this.GetObject("Segment_72").IsVisible = false;
			}
			else
			{
				this.GetObject("Segment_27").IsVisible = false;
				this.GetObject("Segment_72").IsVisible = true;
			}
			
			//B3

			if ( (dataIndex & 0x8) != 0)
			{
				this.GetObject("Segment_39").IsVisible = true;
				this.GetObject("Segment_73").IsVisible = false;
			}
			else
			{
				this.GetObject("Segment_39").IsVisible = false;
				this.GetObject("Segment_73").IsVisible = true;
			}
			
			//B2

			if ( (dataIndex & 0x4) != 0)
			{
				this.GetObject("Segment_40").IsVisible = true;
				this.GetObject("Segment_74").IsVisible = false;
			}
			else
			{
				this.GetObject("Segment_40").IsVisible = false;
				this.GetObject("Segment_74").IsVisible = true;
			}
			
			//B1

			if ( (dataIndex & 0x2) != 0)
			{
				this.GetObject("Segment_41").IsVisible = true;
				this.GetObject("Segment_75").IsVisible = false;
			}
			else
			{
				this.GetObject("Segment_41").IsVisible = false;
				this.GetObject("Segment_75").IsVisible = true;
			}
			
			//B0

			if ( (dataIndex & 0x1) != 0)
			{
				this.GetObject("Segment_42").IsVisible = true;
				this.GetObject("Segment_76").IsVisible = false;
			}
			else
			{
				this.GetObject("Segment_42").IsVisible = false;
				this.GetObject("Segment_76").IsVisible = true;
			}

			// Goes through RefreshThreadSafe, so a call from another thread still redraws on the
			// control's thread.
			this.RefreshThreadSafe();
		}
		#region Events Handling

		public void OnSettingChanged(object sender, EventArgs args)
		{
            // Both subscribed settings redraw the whole diagram, since SynchronizeDrawing reads
            // both of them each time.
            switch (((LVSetting)sender).Id)
			{
                case (int)DpcmSettings.Setting.EncoderBitInterruptor:
                case (int)DpcmSettings.Setting.BufferMemOutput: 
					this.SynchronizeDrawing();
					break;
			}
        }
        #endregion
		#region ITranslatableContainer implementation
		public ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

		public override void OnTranslate(object paramSender, EventArgs paramEvent)
		{
			base.OnTranslate (paramSender, paramEvent);

			// Runs after the base, so the MultiText_102 label is fetched again through
			// LVLanguage.GetText.
			this.SynchronizeDrawing();
		}
		#endregion
		#region Reading and Monitoring

        public void UpdateValues(DpcmData data)
        {
            // Each of the six test-block values fills three texts from LVHexBinDisplay: the hex
            // value, the high binary and the low binary. These are the texts passed to
            // SetDoTranslation with false in the constructor.
            LVHexBinDisplay hexString = new LVHexBinDisplay(data.DpcmEncoderTB1);
			//test block 1
			((LVMultiText)this.GetObject("MultiText_62")).Text = hexString.GetHexValue();
			((LVMultiText)this.GetObject("MultiText_66")).Text = hexString.GetHighBin();
			((LVMultiText)this.GetObject("MultiText_70")).Text = hexString.GetLowBin();

			//test block 2
            hexString = new LVHexBinDisplay(data.DpcmEncoderTB2);

			((LVMultiText)this.GetObject("MultiText_78")).Text = hexString.GetHexValue();
			((LVMultiText)this.GetObject("MultiText_83")).Text = hexString.GetHighBin();
			((LVMultiText)this.GetObject("MultiText_88")).Text = hexString.GetLowBin();

			//test block 3
            hexString = new LVHexBinDisplay(data.DpcmEncoderTB3);

            ((LVMultiText)this.GetObject("MultiText_79")).Text = hexString.GetHexValue();
            ((LVMultiText)this.GetObject("MultiText_84")).Text = hexString.GetHighBin();
            ((LVMultiText)this.GetObject("MultiText_89")).Text = hexString.GetLowBin();

			//test block 4
            hexString = new LVHexBinDisplay(data.DpcmEncoderTB4);
			((LVMultiText)this.GetObject("MultiText_80")).Text = hexString.GetHexValue();
			((LVMultiText)this.GetObject("MultiText_85")).Text = hexString.GetHighBin();
			((LVMultiText)this.GetObject("MultiText_90")).Text = hexString.GetLowBin();

			//test block 5
            hexString = new LVHexBinDisplay(data.DpcmEncoderTB5);
			((LVMultiText)this.GetObject("MultiText_81")).Text = hexString.GetHexValue();
			((LVMultiText)this.GetObject("MultiText_86")).Text = hexString.GetHighBin();
			((LVMultiText)this.GetObject("MultiText_91")).Text = hexString.GetLowBin();

			//test block 6
            hexString = new LVHexBinDisplay(data.DpcmEncoderTB6);
			((LVMultiText)this.GetObject("MultiText_82")).Text = hexString.GetHexValue();
			((LVMultiText)this.GetObject("MultiText_87")).Text = hexString.GetHighBin();
			((LVMultiText)this.GetObject("MultiText_92")).Text = hexString.GetLowBin();

			// One refresh covers all eighteen texts written above.
			this.RefreshThreadSafe();
		}

		public void RefreshThreadSafe()
		{
			try
			{
				// Off the control's thread, BeginInvoke posts this same method to that thread and
				// returns at once without waiting. The posted call then finds InvokeRequired false
				// and refreshes.
				if (this.InvokeRequired)
				{
					RefreshCallback i = new RefreshCallback(this.RefreshThreadSafe);
					this.BeginInvoke(i);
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

        /// <summary>
        /// Parameterless delegate matching RefreshThreadSafe, needed because BeginInvoke takes a
        /// Delegate.
        /// </summary>
        private delegate void RefreshCallback();
		#endregion

		/// <summary>
		/// No test points are configured for this diagram; only the base setup runs.
		/// </summary>
		protected override void PrepareTps()
		{
			base.PrepareTps();
		}
        #region Context Menu

        protected override void DrawingContextMenuPop(object sender, EventArgs e)
        {
            base.DrawingContextMenuPop(sender, e);

            // Gives "Always, Probes" when a probe is under the cursor and "Always, Default"
            // otherwise; no diagram object adds a code here.
            string codes = "Always";

            bool none = true;
            if (((LVContextMenuPopEventArgs)e).ProbeId != -1)
            {
                codes += ", Probes";
                none = false;
            }


            if (none)
            {
                codes += ", Default";
            }

            contextMenu.SetCode(codes);
        }

        protected override void MenuItemClick(object sender, EventArgs e)
        {
            // Every id falls to the default branch, so all menu clicks are handled by the base.
            switch (((LVModuleMenuEventArgs)e).Id)
            {
                default:
                    base.MenuItemClick(sender, e);
                    break;
            }
        }
		#endregion
		#region Mouse interaction
		private void InteractiveMouseClick(object sender, EventArgs e)
		{
            LVCommonSettings settings = ((LVModule)(MelvoTo.GetApp() as LVModularApp).CurrentModule).Settings;
            // The setting is parsed before the button test, so it is read on every interaction
            // event; only a left click then acts on it.
            string strDataDisplay = (string)settings[(int)DpcmSettings.Setting.EncoderBitInterruptor].Value;

			strDataDisplay = strDataDisplay.Replace(" ", "");
			
			int dataIndex = System.Convert.ToInt32(strDataDisplay, 2);

			if( (((LVInteractionEventArgs)e).Button == MouseButton.Left) &&
				(((LVInteractionEventArgs)e).Event == MouseEvent.Click ) )
			{
				string ID = ((LVInteractionEventArgs)e).ID;
				switch(ID)
				{
					case "RECTANGLE_17" :

						// Worked example: "1010 0110" is 166, and 166 ^ 0x80 is 38, printed as
						// "100110", padded to "00100110" and split to "0010 0110". The same parse,
						// flip, pad and split steps repeat in each bit case below with its own
						// mask.
						dataIndex ^= 0x80;
						strDataDisplay = System.Convert.ToString(dataIndex, 2);

						// Convert.ToString drops leading zeros, so padding restores eight digits
						// before the space is inserted after the fourth one.
						while (strDataDisplay.Length < 8)
						{
							strDataDisplay = "0" + strDataDisplay;
						}
											
						strDataDisplay = strDataDisplay.Insert(4," ");

						// Writing the setting raises SettingChanged, and the redraw comes from
						// OnSettingChanged rather than from this handler.
						settings[(int)DpcmSettings.Setting.EncoderBitInterruptor].Value = strDataDisplay;

						break;
					case "RECTANGLE_16" :

						dataIndex ^= 0x40;
						strDataDisplay = System.Convert.ToString(dataIndex, 2);

						while (strDataDisplay.Length < 8)
						{
							strDataDisplay = "0" + strDataDisplay;
						}
											
						strDataDisplay = strDataDisplay.Insert(4," ");

						settings[(int)DpcmSettings.Setting.EncoderBitInterruptor].Value = strDataDisplay;

						break;
					case "RECTANGLE_15" :

						dataIndex ^= 0x20;
						strDataDisplay = System.Convert.ToString(dataIndex, 2);

						while (strDataDisplay.Length < 8)
						{
							strDataDisplay = "0" + strDataDisplay;
						}
											
						strDataDisplay = strDataDisplay.Insert(4," ");

						settings[(int)DpcmSettings.Setting.EncoderBitInterruptor].Value = strDataDisplay;

						break;
					case "RECTANGLE_14" :

						dataIndex ^= 0x10;
						strDataDisplay = System.Convert.ToString(dataIndex, 2);

						while (strDataDisplay.Length < 8)
						{
							strDataDisplay = "0" + strDataDisplay;
						}
											
						strDataDisplay = strDataDisplay.Insert(4," ");

						settings[(int)DpcmSettings.Setting.EncoderBitInterruptor].Value = strDataDisplay;

						break;
					// RECTANGLE_18 starts the low nibble at bit 3 (0x8); the rectangles numbered
					// 14 to 17 cover the high nibble.
					case "RECTANGLE_18" :

						dataIndex ^= 0x8;
						strDataDisplay = System.Convert.ToString(dataIndex, 2);

						while (strDataDisplay.Length < 8)
						{
							strDataDisplay = "0" + strDataDisplay;
						}
											
						strDataDisplay = strDataDisplay.Insert(4," ");

						settings[(int)DpcmSettings.Setting.EncoderBitInterruptor].Value = strDataDisplay;

						break;
					case "RECTANGLE_19" :

						dataIndex ^= 0x4;
						strDataDisplay = System.Convert.ToString(dataIndex, 2);

						while (strDataDisplay.Length < 8)
						{
							strDataDisplay = "0" + strDataDisplay;
						}
											
						strDataDisplay = strDataDisplay.Insert(4," ");

						settings[(int)DpcmSettings.Setting.EncoderBitInterruptor].Value = strDataDisplay;

						break;
					case "RECTANGLE_20" :

						dataIndex ^= 0x2;
						strDataDisplay = System.Convert.ToString(dataIndex, 2);

						while (strDataDisplay.Length < 8)
						{
							strDataDisplay = "0" + strDataDisplay;
						}
											
						strDataDisplay = strDataDisplay.Insert(4," ");
						
						settings[(int)DpcmSettings.Setting.EncoderBitInterruptor].Value = strDataDisplay;

						break;
					case "RECTANGLE_21" :

						dataIndex ^= 0x1;
						strDataDisplay = System.Convert.ToString(dataIndex, 2);

						while (strDataDisplay.Length < 8)
						{
							strDataDisplay = "0" + strDataDisplay;
						}
											
						strDataDisplay = strDataDisplay.Insert(4," ");
						
						settings[(int)DpcmSettings.Setting.EncoderBitInterruptor].Value = strDataDisplay;

						break;
					case "RECTANGLE_35" :
						// Toggles only between Normal and _00; any value other than Normal becomes
						// Normal.
						if ( (DpcmSettings.BufferMemOutput)settings[(int)DpcmSettings.Setting.BufferMemOutput].Value == DpcmSettings.BufferMemOutput.Normal)
						{
							settings[(int)DpcmSettings.Setting.BufferMemOutput].Value = DpcmSettings.BufferMemOutput._00;
						}
						else
						{
							settings[(int)DpcmSettings.Setting.BufferMemOutput].Value = DpcmSettings.BufferMemOutput.Normal;
						}
					
						break;
				}
			}
		}
		#endregion

		/// <summary>
		/// Sets only the translation IDs for the base menu items, the size and the help settings;
		/// no menu item is added here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
            this.languageProvider = new LVLanguagePropertyProvider(this.components);
            this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_135");
            this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_136");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_137");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_138");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_139");
			// 
			// DpcmModulatorDocument
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
            this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
            this.mHelpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
			this.Name = "DpcmModulatorDocument";
            this.mHelpProvider.SetShowHelp(this, true);
		}
	}
}
