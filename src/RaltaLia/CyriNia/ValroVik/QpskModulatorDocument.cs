/*
 * Shows a QPSK modulator diagram, loaded from an embedded XML resource, and keeps it in step with
 * the current module's settings. Clickable rectangles on the diagram toggle the scrambler,
 * differential and filter settings, open a polynomial editor, or set a one-bit shift. Each setting
 * change comes back through OnSettingChanged, which calls SynchronizeDrawing to rewrite the On/Off
 * labels. The polynomial is held in settings as a base-2 string and is synced both ways with the
 * editor form. Docked logic analyser probes are counted, and that count decides the context menu
 * codes.
 */
using System;
using System.Threading;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using RaltaLia;
using RaltaLia.Localization;
using RaltaLia.Util;
using RaltaLia.Drawing;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Windows.Forms;
using MouseEvent = RaltaLia.Windows.GuiComponents.MouseEvent;

namespace RaltaLia.CyriNia.ValroVik
{
	public class QpskModulatorDocument : TpDrawingCmDocument, ITranslatableContainer
	{
		#region Attributes
		/// <summary>
		/// Context menu entry with code "AllProbes" and id "DisconnectAll", both set in
		/// InitializeComponent; MenuItemClick handles its clicks.
		/// </summary>
		private MenuItem disconenctAllMenuItem;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Created in the constructor, made an owned form of the module form in OnLoad, and shown
		/// by a left click on RECTANGLE_14.
		/// </summary>
		protected PolynomialEditor mPolynomialEditorForm;
		/// <summary>
		/// Incremented on every logic analyser dock event and decremented on every undock event.
		/// DrawingContextMenuPop and NbOfLogicAnalyserProbe read it.
		/// </summary>
		protected int nbOfLogicAnalyserProbe ;
		/// <summary>
		/// The inclusive range 5..14 (ten ids) holds the probe ids that "DisconnectAll" deletes.
		/// lastLAProbeId is also the TP number given to TestPoint_15 in PrepareTps.
		/// </summary>
		protected const int firstLAProbeId = 5;
		protected const int lastLAProbeId = 14;
		#endregion //Attributes
		#region Accessors and Modifiers
		#endregion	//Accessors and Modifiers
		#region constructor/destructor
		/// <summary>
		/// The acquisition factory comes from the current module, so a module must already be
		/// current when this document is built.
		/// </summary>
		public QpskModulatorDocument()
            : base(MelvoTo.GetApp().CurrentModule.AcqFactory)
		{
			InitializeComponent();
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

			this.mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);

			// Both resource names are set before InitializeControl is called below.
			mXmlRessource = "RaltaLia.CyriNia.ValroVik.Resources.XmlDiagrams.QpskModulator.xml";
			mRessourcesFile = "QpskModulator_res";

			mSchemasDisplayPanel.MaxPreviousViews = 200;
			this.InitializeControl();

			mSchemasDisplayPanel.SetZoomBounds(0.1f, 5f);

			mPolynomialEditorForm = new PolynomialEditor();
			// The Polynome setting is text in base 2, so "1011" is parsed to 11 before it goes to
			// the editor.
			mPolynomialEditorForm.InitializePolynomial(LVLanguage.GetText("LKEY2_64", Assembly.GetExecutingAssembly() ),16, Convert.ToInt32(MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.Polynome].Value.ToString(),2));
			// Only the first button whose text is "0" is made read-only. Setting the index to
			// Count ends the loop as a break would.
			for (int iButtonsNum=0;iButtonsNum<mPolynomialEditorForm.Buttons.Count;iButtonsNum++)
			{
				if(((PolynomialEditor.PolynomialTerm)mPolynomialEditorForm.Buttons[iButtonsNum]).Text=="0")
				{
					((PolynomialEditor.PolynomialTerm)mPolynomialEditorForm.Buttons[iButtonsNum]).ReadOnly = true;
					iButtonsNum=mPolynomialEditorForm.Buttons.Count;
				}

			}
			// Edits in the editor reach the settings through Polynomial_ValueChanged.
			mPolynomialEditorForm.PolynomialChanged += new PolynomialEditor.PolynomialChangedEvent(Polynomial_ValueChanged);
			Controls.Add( mSchemasDisplayPanel);
			mSchemasDisplayPanel.CursorPan = new System.Windows.Forms.Cursor(GetType(), "Resources.CursorOpenedHand.cur");
            mSchemasDisplayPanel.CursorGrab = new System.Windows.Forms.Cursor(GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new System.Windows.Forms.Cursor(GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new System.Windows.Forms.Cursor(GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new System.Windows.Forms.Cursor(GetType(), "Resources.CursorPickHand.cur");
			mSchemasDisplayPanel.BackColor = System.Drawing.Color.LightGoldenrodYellow;
			
			// All four settings share one handler, which tells them apart by setting Id.
			MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.ScramblerEnable].SettingChanged += new System.EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.Polynome].SettingChanged += new System.EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.DifferentialEnable].SettingChanged += new System.EventHandler(OnSettingChanged);
			MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.FilterEnable].SettingChanged += new System.EventHandler(OnSettingChanged);
			// Sets the labels from the current setting values before any change arrives.
			SynchronizeDrawing();

			// These ids match the cases handled in InteractiveMouseClick.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_13");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_14");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_17");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_18");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_20");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_22");

			// These four labels get their text in code from LKEY2_57/LKEY2_58 in
			// SynchronizeDrawing, so automatic translation is turned off for them.
			SetDoTranslation("MultiText_42",false);
			SetDoTranslation("MultiText_53",false);
			SetDoTranslation("MultiText_56",false);
			SetDoTranslation("MultiText_60",false);

			mSchemasDisplayPanel.InteractiveMouseClick +=new EventHandler(InteractiveMouseClick);
			// Applies the current UI culture once everything above is in place.
			SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

        #endregion constructor/destructor
		#region Methods
		/// <summary>
		/// After base translation, the editor title is fetched again. SynchronizeDrawing then runs
		/// because the four labels are excluded from translation and must be rewritten in the new
		/// language.
		/// </summary>
		public override void OnTranslate(object paramSender, System.EventArgs paramEvent) 
		{
			base.OnTranslate(paramSender, paramEvent);
			if (mPolynomialEditorForm!=null)
			{
				mPolynomialEditorForm.Text =LVLanguage.GetText("LKEY2_64", Assembly.GetExecutingAssembly() );
			}

            SynchronizeDrawing();
		}

		/// <summary>
		/// Each label gets LKEY2_57 when its setting is On and LKEY2_58 otherwise. FilterEnable
		/// drives two labels, 56 and 60. DifferentialEnable is cast to OnOffQpskEnum, not
		/// OnOffEnum. The final Refresh repaints the document.
		/// </summary>
		public void SynchronizeDrawing() 
		{
            LVMultiText current = (LVMultiText)GetObject("MultiText_42");
            if ((OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.ScramblerEnable].Value == OnOffEnum.On)
            {
                current.Text = LVLanguage.GetText("LKEY2_57", Assembly.GetExecutingAssembly() );
            }
            else
            {
                current.Text = LVLanguage.GetText("LKEY2_58", Assembly.GetExecutingAssembly() );
            }
            current = (LVMultiText)GetObject("MultiText_53");
            if ((OnOffQpskEnum)MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.DifferentialEnable].Value == OnOffQpskEnum.On)
            {
                current.Text = LVLanguage.GetText("LKEY2_57", Assembly.GetExecutingAssembly() );
            }
            else
            {
                current.Text = LVLanguage.GetText("LKEY2_58", Assembly.GetExecutingAssembly() );
            }
            current = (LVMultiText)GetObject("MultiText_56");
            LVMultiText third = (LVMultiText)GetObject("MultiText_60");
            if ((OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.FilterEnable].Value == OnOffEnum.On)
            {
                current.Text = LVLanguage.GetText("LKEY2_57", Assembly.GetExecutingAssembly() );
                third.Text = LVLanguage.GetText("LKEY2_57", Assembly.GetExecutingAssembly() );
            }
            else
            {
                current.Text = LVLanguage.GetText("LKEY2_58", Assembly.GetExecutingAssembly() );
                third.Text = LVLanguage.GetText("LKEY2_58", Assembly.GetExecutingAssembly() );
            }
            this.Refresh();
		}

		/// <summary>
		/// The sender is taken to be the LVSetting that changed. Polynome and FilterEnable both
		/// reload the editor's value from the base-2 setting text before redrawing. Ids without a
		/// case do nothing.
		/// </summary>
		public void OnSettingChanged(object sender,EventArgs args)
		{
			LVSetting setting = (LVSetting)sender;
			switch (setting.Id)
			{
				case (int)QpskSettings.Setting.ScramblerEnable:
					SynchronizeDrawing();
					break;
				case (int)QpskSettings.Setting.DifferentialEnable:
					SynchronizeDrawing();
					break;
				case (int)QpskSettings.Setting.Polynome:
					mPolynomialEditorForm.Polynomial = Convert.ToInt32(MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.Polynome].Value.ToString(),2);
					SynchronizeDrawing();
					break;
				case (int)QpskSettings.Setting.FilterEnable:
					mPolynomialEditorForm.Polynomial = Convert.ToInt32(MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.Polynome].Value.ToString(),2);
					SynchronizeDrawing();
					break;
				default:
					break;
			}
		}
		/// <summary>
		/// Read-only view of the logic analyser probe count kept by the dock and undock handlers.
		/// </summary>
		public int NbOfLogicAnalyserProbe
		{
			get
			{
				return nbOfLogicAnalyserProbe;
			}
		}
		#endregion //Methods

		#region Overloaded method

		/// <summary>
		/// Gives test points TP numbers 1 to 18. Numbers 1–9, the input side, allow the logic
		/// analyser. Numbers 10–18 allow only oscilloscope, TRMS and spectrum analyser. Base
		/// preparation runs after every point is set.
		/// </summary>
		protected override void PrepareTps()
		{
			//with LV_DIGITAL_INPUT

			LVTestPoint pointOneStatic = (LVTestPoint)GetObject("TestPoint_0"); //LV_DIGITAL_INPUT_ONE_STATIC_1
			pointOneStatic.TP = 1;
			pointOneStatic.Instruments = (LVInstruments)(  LVInstruments.OSCILLOSCOPE |   LVInstruments.TRMS |   LVInstruments.SPECTRUM_ANALYZER |   LVInstruments.LOGIC_ANALYSER);

			LVTestPoint pointOne = (LVTestPoint)GetObject("TestPoint_1");//LV_DIGITAL_INPUT_ONE_1
			pointOne.TP = 2;
			pointOne.Instruments = (LVInstruments)(   LVInstruments.OSCILLOSCOPE |   LVInstruments.TRMS |   LVInstruments.SPECTRUM_ANALYZER |   LVInstruments.LOGIC_ANALYSER);

			LVTestPoint pointOneClk = (LVTestPoint)GetObject("TestPoint_16");//LV_DIGITAL_INPUT_ONE_CLK
			pointOneClk.TP = 3;
			pointOneClk.Instruments = (LVInstruments)(  LVInstruments.OSCILLOSCOPE |   LVInstruments.TRMS |   LVInstruments.SPECTRUM_ANALYZER |   LVInstruments.LOGIC_ANALYSER);

			LVTestPoint pointZeroStatic = (LVTestPoint)GetObject("TestPoint_12"); //LV_DIGITAL_INPUT_ZERO_STATIC_1
			pointZeroStatic.TP = 4;
			pointZeroStatic.Instruments = (LVInstruments)(  LVInstruments.OSCILLOSCOPE |   LVInstruments.TRMS |   LVInstruments.SPECTRUM_ANALYZER |   LVInstruments.LOGIC_ANALYSER);

			LVTestPoint pointZero = (LVTestPoint)GetObject("TestPoint_17"); //LV_DIGITAL_INPUT_ZERO_1
			pointZero.TP = 5;
			pointZero.Instruments = (LVInstruments)(   LVInstruments.OSCILLOSCOPE |   LVInstruments.TRMS |   LVInstruments.SPECTRUM_ANALYZER |   LVInstruments.LOGIC_ANALYSER);

			LVTestPoint pointZeroB = (LVTestPoint)GetObject("TestPoint_2"); //LV_DIGITAL_INPUT_ZERO_1
			pointZeroB.TP = 6;
			pointZeroB.Instruments = (LVInstruments)(   LVInstruments.OSCILLOSCOPE |   LVInstruments.TRMS |   LVInstruments.SPECTRUM_ANALYZER |   LVInstruments.LOGIC_ANALYSER);

			LVTestPoint pointZeroClk = (LVTestPoint)GetObject("TestPoint_13");//LV_DIGITAL_INPUT_ZERO_CLK
			pointZeroClk.TP = 7;
			pointZeroClk.Instruments = (LVInstruments)(  LVInstruments.OSCILLOSCOPE |   LVInstruments.TRMS |   LVInstruments.SPECTRUM_ANALYZER |   LVInstruments.LOGIC_ANALYSER);

			LVTestPoint pointBurstALoad = (LVTestPoint)GetObject("TestPoint_3");//LV_DIGITAL_INPUT_BURST_A_LOAD
			pointBurstALoad.TP = 8;
			pointBurstALoad.Instruments = (LVInstruments)(  LVInstruments.OSCILLOSCOPE |   LVInstruments.TRMS |   LVInstruments.SPECTRUM_ANALYZER |   LVInstruments.LOGIC_ANALYSER);

			LVTestPoint pointFirstLoad = (LVTestPoint)GetObject("TestPoint_4");//LV_DIGITAL_INPUT_FIRST_LOAD
			pointFirstLoad.TP = 9;
			pointFirstLoad.Instruments = (LVInstruments)(  LVInstruments.OSCILLOSCOPE |   LVInstruments.TRMS |   LVInstruments.SPECTRUM_ANALYZER |   LVInstruments.LOGIC_ANALYSER);

			// with LV_DIGITAL_SCOPE

			LVTestPoint pointFirstLoad2 = (LVTestPoint)GetObject("TestPoint_5");//LV_DIGITAL_OUTPUT_FIRST_LOAD
			pointFirstLoad2.TP = 10;
			pointFirstLoad2.Instruments = (LVInstruments)(  LVInstruments.OSCILLOSCOPE |   LVInstruments.TRMS |   LVInstruments.SPECTRUM_ANALYZER );

			LVTestPoint pointP = (LVTestPoint)GetObject("TestPoint_7");//LV_DIGITAL_OUTPUT_P
			pointP.TP = 11;
			pointP.Instruments = (LVInstruments)(  LVInstruments.OSCILLOSCOPE |   LVInstruments.TRMS |   LVInstruments.SPECTRUM_ANALYZER );

			LVTestPoint pointB11 = (LVTestPoint)GetObject("TestPoint_14");//LV_DIGITAL_OUTPUT_B11
			pointB11.TP = 12;
			pointB11.Instruments = (LVInstruments)(  LVInstruments.OSCILLOSCOPE |   LVInstruments.TRMS |   LVInstruments.SPECTRUM_ANALYZER );

			LVTestPoint pointB10 = (LVTestPoint)GetObject("TestPoint_6");//LV_DIGITAL_OUTPUT_B10
			pointB10.TP = 13;
			pointB10.Instruments = (LVInstruments)(  LVInstruments.OSCILLOSCOPE |   LVInstruments.TRMS |   LVInstruments.SPECTRUM_ANALYZER );

			LVTestPoint pointB01 = (LVTestPoint)GetObject("TestPoint_15");//LV_DIGITAL_OUTPUT_B01
			// lastLAProbeId is 14, so the sequence 13, 14, 15 continues unbroken.
			pointB01.TP = QpskModulatorDocument.lastLAProbeId;
			pointB01.Instruments = (LVInstruments)(  LVInstruments.OSCILLOSCOPE |   LVInstruments.TRMS |   LVInstruments.SPECTRUM_ANALYZER );
                           
			LVTestPoint pointB00 = (LVTestPoint)GetObject("TestPoint_8");//LV_DIGITAL_OUTPUT_B00
			pointB00.TP = 15;
			pointB00.Instruments = (LVInstruments)(  LVInstruments.OSCILLOSCOPE |   LVInstruments.TRMS |   LVInstruments.SPECTRUM_ANALYZER );

			LVTestPoint pointS = (LVTestPoint)GetObject("TestPoint_11");//LV_DIGITAL_OUTPUT_S
			pointS.TP = 16;
			pointS.Instruments = (LVInstruments)(  LVInstruments.OSCILLOSCOPE |   LVInstruments.TRMS |   LVInstruments.SPECTRUM_ANALYZER );

			LVTestPoint pointQ = (LVTestPoint)GetObject("TestPoint_10");//LV_DIGITAL_OUTPUT_Q
			pointQ.TP = 17;
			pointQ.Instruments = (LVInstruments)(  LVInstruments.OSCILLOSCOPE |   LVInstruments.TRMS |   LVInstruments.SPECTRUM_ANALYZER );

			LVTestPoint pointI = (LVTestPoint)GetObject("TestPoint_9");//LV_DIGITAL_OUTPUT_I
			pointI.TP = 18;
			pointI.Instruments = (LVInstruments)(  LVInstruments.OSCILLOSCOPE |   LVInstruments.TRMS |   LVInstruments.SPECTRUM_ANALYZER );

			base.PrepareTps ();
		}

		/// <summary>
		/// A logic analyser probe is counted before the check below. It is kept only if the module
		/// form's CanModulatorDockLAProbe allows it. Any other instrument always goes to the base
		/// handler.
		/// </summary>
		protected override void OnDockedProbe(object sender, System.EventArgs e) 
		{
			LVProbeEventArgs args = ((LVProbeEventArgs)e);
			LVInstruments dockedInstr = args.Instrument;

			if (LVInstruments.LOGIC_ANALYSER == dockedInstr)
			{
				nbOfLogicAnalyserProbe++;
			}

			if (((QpskModuleForm)MelvoTo.GetApp().CurrentModule.ModuleForm).CanModulatorDockLAProbe() || (dockedInstr != LVInstruments.LOGIC_ANALYSER))
			{
				base.OnDockedProbe(sender, e);
			}
			else
			{
                MessageBox.Show(LVLanguage.GetText("LKEY2_69", Assembly.GetExecutingAssembly() ),LVLanguage.GetText("LKEY2_70", Assembly.GetExecutingAssembly() ),System.Windows.Forms.MessageBoxButtons.OK,System.Windows.Forms.MessageBoxIcon.Information);
				// A refused probe is removed by the id carried in the event, after the message.
				this.mSchemasDisplayPanel.DeleteProbe(args.ID);
			}
		}

		/// <summary>
		/// Each logic analyser undock lowers the count, then the base handler runs for every
		/// instrument.
		/// </summary>
		protected override void OnUnDockedProbe(object sender, System.EventArgs e) 
		{
			LVProbeEventArgs args = ((LVProbeEventArgs)e);
			LVInstruments undockedInstr = args.Instrument;

			if (LVInstruments.LOGIC_ANALYSER == undockedInstr)
			{
				nbOfLogicAnalyserProbe--;
			}
			base.OnUnDockedProbe(sender, e);
		}
		#endregion

		#region Events
		/// <summary>
		/// Each case acts only on a left-button Click. Toggles only write the setting, and the
		/// labels follow through the SettingChanged subscriptions made in the constructor.
		/// </summary>
		private void InteractiveMouseClick(object sender, System.EventArgs e)
		{
			string objectID = ((LVInteractionEventArgs)e).ID;
			switch(objectID)
			{
				case "RECTANGLE_13":
					if (((LVInteractionEventArgs)e).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						if ((OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.ScramblerEnable].Value == OnOffEnum.On)
						{
							MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.ScramblerEnable].Value = OnOffEnum.Off;
						}
						else
						{
							MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.ScramblerEnable].Value = OnOffEnum.On;
						}
					}
					break;
		
				case "RECTANGLE_17":
					if (((LVInteractionEventArgs)e).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						if ((OnOffQpskEnum)MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.DifferentialEnable].Value == OnOffQpskEnum.On)
						{
							MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.DifferentialEnable].Value = OnOffQpskEnum.Off;
						}
						else
						{
							MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.DifferentialEnable].Value = OnOffQpskEnum.On;
						}
					}
					break;
				case "RECTANGLE_14":
					if (((LVInteractionEventArgs)e).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						mPolynomialEditorForm.Show();
					}
					break;
				// Both rectangles toggle the same FilterEnable setting.
				case "RECTANGLE_18":
				case "RECTANGLE_20":
					if (((LVInteractionEventArgs)e).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						if ((OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.FilterEnable].Value == OnOffEnum.On)
						{
							MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.FilterEnable].Value =OnOffEnum.Off;
						}
						else
						{
							MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.FilterEnable].Value = OnOffEnum.On;
						}
					}
					break;
				case "RECTANGLE_22":
					if (((LVInteractionEventArgs)e).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						// The button turns light gray and Refresh paints that before Shift1Bit is
						// set to 1. White is then restored, with no Refresh after it.
						LVRectangle btn = (LVRectangle)GetObject("RECTANGLE_22");
						btn.FillColor = System.Drawing.Color.LightGray;
						this.Refresh();
						MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.Shift1Bit].Value = 1;
						btn.FillColor = System.Drawing.Color.White;
					}
					break;
				default:
					break;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Builds a comma-separated list of menu codes that always starts with "Always". "Probes"
		/// is added when the menu opened on a probe (ProbeId not -1), and "AllProbes" when any
		/// logic analyser probe is counted. "Default" is added only when neither applies. For
		/// example, opening on empty space with two probes counted gives "Always, AllProbes".
		/// </summary>
		protected override void DrawingContextMenuPop(object sender, System.EventArgs e)
		{
			base.DrawingContextMenuPop (sender, e);
			String code = "Always";
			bool noProbe = true;
			
			if(((LVContextMenuPopEventArgs)e).ProbeId != -1)
			{
				code = code + ", Probes";
				noProbe = false;
			}

			if(this.nbOfLogicAnalyserProbe > 0)
			{
				code = code + ", AllProbes";
				noProbe = false;
			}

			if(noProbe)
			{
				code = code + ", Default";
			}
			// The codes match those listed in InitializeComponent, so the disconnect-all item
			// coded "AllProbes" appears only when logic analyser probes are counted.
			contextMenu.SetCode(code);
		}

		/// <summary>
		/// "DisconnectAll" deletes every probe id from 5 to 14 inclusive. Every other menu id goes
		/// to the base class.
		/// </summary>
		protected override void MenuItemClick(object sender, System.EventArgs e)
		{
			if(((LVModuleMenuEventArgs)e).Id == "DisconnectAll")
			{
				int itr;
				for(itr = firstLAProbeId; itr <= lastLAProbeId; itr ++)
				{
					this.mSchemasDisplayPanel.DeleteProbe(itr);
				}

			}
			else
			{
				base.MenuItemClick(sender, e);
			}
		}
		#endregion Methods

		#region Designer
		/// <summary>
		/// Registers the menu codes, adds the disconnect-all item at index 7, assigns translation
		/// keys to the inherited menu items, sets help and size, and hooks OnLoad.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			languageProvider = new LVLanguagePropertyProvider(components);
			disconenctAllMenuItem = new MenuItem();
			this.contextMenu.Codes = new string[] {"None", "Always", "Default", "Probes", "AllProbes"};

			this.contextMenu.MenuItems.AddRange(new MenuItem[]{this.disconenctAllMenuItem});
			languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_77"); //"Pan"
			languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_78"); //"Zoom"
			languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_79");//"Zoom Window"
			languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_80"); //"Home"
			languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_81");//"Previous view"
			languageProvider.SetTranslationID(this.disconnectProbeMenuItem, "LKEY2_82");//"Disconnect Probe"

			this.codeProvider.SetCode(this.disconenctAllMenuItem, "AllProbes");
			this.idProvider.SetId(this.disconenctAllMenuItem, "DisconnectAll");
			this.disconenctAllMenuItem.Index = 7;
			this.disconenctAllMenuItem.Text = "Disconnect All Logic Analyzer Probes";
			languageProvider.SetTranslationID(this.disconenctAllMenuItem, "LKEY2_83");//"Disconnect All Logic Analyzer Probes"

			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html\\\\LVCT.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "QpskModulatorDocument";
			this.mHelpProvider.SetShowHelp(this, true);
			this.Load += new System.EventHandler(this.OnLoad);
		}
		

		#endregion

		/// <summary>
		/// Returns the translation resource manager for this assembly.
		/// </summary>
		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}

		/// <summary>
		/// The editor value is written back as base-2 text, so 11 becomes "1011". The setting write
		/// triggers the Polynome case in OnSettingChanged.
		/// </summary>
		private void Polynomial_ValueChanged(object sender, PolynomialEditor.PolynomialChangedEventArgs e)
		{
			if(MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.Polynome].Value.ToString() != e.PolynomialValue.ToString())
			{
				MelvoTo.GetApp().CurrentModule.Settings[(int)QpskSettings.Setting.Polynome].Value = Convert.ToString(e.PolynomialValue,2);
			}
		}
		/// <summary>
		/// The module form is only assumed to exist by load time, so the editor is attached as an
		/// owned form here rather than in the constructor.
		/// </summary>
		private void OnLoad(object sender, System.EventArgs e)
		{
			((QpskModuleForm)MelvoTo.GetApp().CurrentModule.ModuleForm).AddOwnedForm(this.mPolynomialEditorForm);
		}
	}
}
