/*
 * Shows an interactive diagram for the current module and ties parts of it to module settings and
 * probes. The constructor picks one of two XML diagrams by controller type and sets the resource
 * names before InitializeControl. It then hooks settings 0 and 1 to OnSettingChanged, which
 * rewrites two labels through SynchronizeDrawing. PrepareTps gives named diagram test points their
 * numbers and allowed instruments. Clicks on three rectangles change settings 0, 1 and 2. A count
 * of docked logic-analyser probes, kept by the dock and undock handlers, chooses the context-menu
 * codes and whether more such probes are refused.
 */
using System;
using System.Threading;
using System.ComponentModel;
using System.Windows.Forms;
using RaltaLia.Acq.Rtm;
using RaltaLia.Localization;
using RaltaLia.Windows.GuiComponents;
using RaltaLia.Windows.Forms;
using RaltaLia.Drawing;

namespace RaltaLia.CyriNia.PriraZo
{
    /// <summary>
    /// Empty class whose only member is a parameterless constructor; it holds no state.
    /// </summary>
    public class NAMESPACE
    {
        public NAMESPACE()
        {
        }
    }

    /// <summary>
    /// Document that displays the Station.
    /// </summary>
    public class QamDemodulatorDocument : TpDrawingCmDocument, ITranslatableContainer
    {	

		// Menu items
		private MenuItem disconnectAllMenuItem;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		// Logic analyser probes
		protected int nbOfLogicAnalyserProbe;
		/// <summary>
		/// Inclusive range of probe ids, 5 through 14 (ten ids), that MenuItemClick deletes one by
		/// one for the DisconnectAll command.
		/// </summary>
		protected const int firstLAProbeId = 5;
		protected const int lastLAProbeId = 14;

		/// <summary>
		/// Default Constructor
		/// </summary>
		public QamDemodulatorDocument()
            : base(MelvoTo.GetApp().CurrentModule.AcqFactory)
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			// Registers this document's language provider under the document itself as key.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);

            // The panel must exist before InitializeControl and before the zoom, Controls.Add and
            // cursor lines below, which all use it.
            mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);

            // The controller type chooses which diagram resource is loaded. LV9431_10 loads the
            // plain diagram, and any other type loads the noise variant.
            if (((IRtmController)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(IGeneratorController))).GetControllerType() == ControllerType.LV9431_10)
            {
                // Only ControllerType.LV9431_10 gets this diagram; every other controller type
                // falls to the else branch.
                mXmlRessource = "RaltaLia.CyriNia.PriraZo.Resources.XmlDiagrams.QamDemodulator.xml";
            }
            else
            {
                mXmlRessource = "RaltaLia.CyriNia.PriraZo.Resources.XmlDiagrams.QamDemodulatorNoise.xml";
            }
            // Both resource names are set before InitializeControl is called a few lines below.
            mRessourcesFile = "QamDemodulator_res";
            mSchemasDisplayPanel.MaxPreviousViews = 200;
			InitializeControl();

            // Zoom is held between 0.1 and 5.
            mSchemasDisplayPanel.SetZoomBounds(0.1f, 5f);

			Controls.Add(mSchemasDisplayPanel);
			// Each cursor is read from an embedded resource named relative to this type's
			// namespace.
			mSchemasDisplayPanel.CursorPan			= new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab			= new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom			= new Cursor(this.GetType(), "Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow	= new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe		= new Cursor(this.GetType(), "Resources.CursorPickHand.cur");
			mSchemasDisplayPanel.BackColor = System.Drawing.Color.LightCyan;
			
            // Both settings share one handler, which tells them apart by Id; the subscriptions
            // come before the first SynchronizeDrawing, so any change from then on is shown.
            MelvoTo.GetApp().CurrentModule.Settings[1].SettingChanged += OnSettingChanged;
            MelvoTo.GetApp().CurrentModule.Settings[0].SettingChanged += OnSettingChanged;
			SynchronizeDrawing();
			
			// Only these three objects are made interactive, and they are the cases
			// InteractiveMouseClick handles.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_23");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_27");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_32");
			// Turns translation off for the two labels whose text SynchronizeDrawing sets from the
			// settings.
			SetDoTranslation("MultiText_70", false);
			SetDoTranslation("MultiText_80", false);
			mSchemasDisplayPanel.InteractiveMouseClick += this.InteractiveMouseClick;
			// Applies the UI culture of the thread that builds the document.
			SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
		}

		/// <summary>
		/// MultiText_70 follows setting 1 and MultiText_80 follows setting 0. Each shows LKEY2_55
		/// when its setting equals On and LKEY2_56 otherwise, and a value of any other enum type
		/// also counts as not On. Refresh runs once, after both labels are set.
		/// </summary>
		public void SynchronizeDrawing()
		{
			LVMultiText multitext = (LVMultiText)GetObject("MultiText_70");
			if (MelvoTo.GetApp().CurrentModule.Settings[1].Value.Equals(OnOffEnum.On))
			{
				multitext.Text = LVLanguage.GetText("LKEY2_55", System.Reflection.Assembly.GetExecutingAssembly());
			}
			else
			{
				multitext.Text = LVLanguage.GetText("LKEY2_56", System.Reflection.Assembly.GetExecutingAssembly());
			}
			
			multitext = (LVMultiText)GetObject("MultiText_80");
			// Setting 0 is compared with OnOffQamEnum, not OnOffEnum as setting 1 is.
			if (MelvoTo.GetApp().CurrentModule.Settings[0].Value.Equals(OnOffQamEnum.On))
			{
				multitext.Text = LVLanguage.GetText("LKEY2_55", System.Reflection.Assembly.GetExecutingAssembly());
			}
			else
			{
				multitext.Text = LVLanguage.GetText("LKEY2_56", System.Reflection.Assembly.GetExecutingAssembly());
			}
			Refresh();
		}
		
        public void OnSettingChanged(object sender, EventArgs args)
		{
			// The sender must be an LVSetting, or the cast throws InvalidCastException.
			int Id = ((LVSetting)sender).Id;
			switch (Id)
			{
				// Ids 0 and 1 both redraw the labels; any other id is ignored.
				case 0:
					SynchronizeDrawing();
					break;
				case 1:
					SynchronizeDrawing();
					break;
			}
		}
		
        /// <summary>
        /// Read-only view of the logic-analyser probe count kept by OnDockedProbe and
        /// OnUnDockedProbe.
        /// </summary>
        public int NbOfLogicAnalyserProbe
        {
            get
            {
                return nbOfLogicAnalyserProbe;
            }
        }
		#region General TP methods
		/// <summary>
		/// Creates the test points.
		/// </summary>
		protected override void PrepareTps()
		{
			// Gives 25 diagram objects the test-point numbers 23 through 47 in order. All 25 allow
			// the oscilloscope and LAB_VIEW, and 11 of them (35 and 38 to 47) also allow the logic
			// analyser.
			LVTestPoint tp = (LVTestPoint)GetObject("TestPoint_0");
			tp.TP = 23;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_2");
			tp.TP = 24;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_16");
			tp.TP = 25;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_12");
			tp.TP = 26;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_17");
			tp.TP = 27;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_14");
			tp.TP = 28;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_18");
			tp.TP = 29;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_13");
			tp.TP = 30;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_15");
			tp.TP = 31;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_19");
			tp.TP = 32;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_21");
			tp.TP = 33;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_22");
			tp.TP = 34;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_20");
			tp.TP = 35;
			tp.Instruments = LVInstruments.LOGIC_ANALYSER|LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_23");
			tp.TP = 36;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_24");
			tp.TP = 37;
			tp.Instruments = LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_30");
			tp.TP = 38;
			tp.Instruments = LVInstruments.LOGIC_ANALYSER|LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_31");
			tp.TP = 39;
			tp.Instruments = LVInstruments.LOGIC_ANALYSER|LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_32");
			tp.TP = 40;
			tp.Instruments = LVInstruments.LOGIC_ANALYSER|LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_33");
			tp.TP = 41;
			tp.Instruments = LVInstruments.LOGIC_ANALYSER|LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_9");
			tp.TP = 42;
			tp.Instruments = LVInstruments.LOGIC_ANALYSER|LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_27");
			tp.TP = 43;
			tp.Instruments = LVInstruments.LOGIC_ANALYSER|LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_25");
			tp.TP = 44;
			tp.Instruments = LVInstruments.LOGIC_ANALYSER|LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_34");
			tp.TP = 45;
			tp.Instruments = LVInstruments.LOGIC_ANALYSER|LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_35");
			tp.TP = 46;
			tp.Instruments = LVInstruments.LOGIC_ANALYSER|LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			tp = (LVTestPoint)GetObject("TestPoint_36");
			tp.TP = 47;
			tp.Instruments = LVInstruments.LOGIC_ANALYSER|LVInstruments.OSCILLOSCOPE|LVInstruments.LAB_VIEW;

			// Runs after every test point is set, so the base class sees the final numbers and
			// instruments.
			base.PrepareTps();
		}
		#endregion

		private void InteractiveMouseClick(object sender, EventArgs e)
		{
			// Every branch casts e to LVInteractionEventArgs, so other argument types throw.
			string ID = ((LVInteractionEventArgs)e).ID;
			switch (ID)
			{
				case "RECTANGLE_23":
					LVRectangle obj = (LVRectangle)GetObject("RECTANGLE_23");

					if (((LVInteractionEventArgs)e).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left)
					{
						if (((LVInteractionEventArgs)e).Event == RaltaLia.Windows.GuiComponents.MouseEvent.Click)
						{
							// A left click turns setting 2 by 90, wrapping at 360, so 270 becomes
							// 360 and then 0, and 180 becomes 270. A sum below zero is set to 0,
							// so -100 gives -10 and then 0. The grey fill with Refresh shows the
							// press while the setting is written.
							int val = 0;
							obj.FillColor = System.Drawing.Color.LightGray;
							Refresh();
							// The stored value must be a boxed int, or the unboxing cast throws.
							val = (int)MelvoTo.GetApp().CurrentModule.Settings[2].Value;
							val = val + 90;
							while (val >= 360)
							{
								val -= 360;
							}
							if (val < 0)
							{
								val = 0;
							}
							MelvoTo.GetApp().CurrentModule.Settings[2].Value = val;
							obj.FillColor = System.Drawing.Color.White;
						}
					}
					break;

				case "RECTANGLE_27":
					if (((LVInteractionEventArgs)e).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left)
					{
						if (((LVInteractionEventArgs)e).Event == RaltaLia.Windows.GuiComponents.MouseEvent.Click)
						{
							// Toggles setting 1, the one MultiText_70 shows through
							// OnSettingChanged.
							if (MelvoTo.GetApp().CurrentModule.Settings[1].Value.Equals(OnOffEnum.On))
							{
								MelvoTo.GetApp().CurrentModule.Settings[1].Value = OnOffEnum.Off;
							}
							else
							{
								MelvoTo.GetApp().CurrentModule.Settings[1].Value = OnOffEnum.On;
							}
						}
					}
					break;

				case "RECTANGLE_32":
					if (((LVInteractionEventArgs)e).Button == RaltaLia.Windows.GuiComponents.MouseButton.Left)
					{
						if (((LVInteractionEventArgs)e).Event == RaltaLia.Windows.GuiComponents.MouseEvent.Click)
						{
							// Toggles setting 0, the one MultiText_80 shows through
							// OnSettingChanged.
							if (MelvoTo.GetApp().CurrentModule.Settings[0].Value.Equals(OnOffQamEnum.On))
							{
								MelvoTo.GetApp().CurrentModule.Settings[0].Value = OnOffQamEnum.Off;
							}
							else
							{
								MelvoTo.GetApp().CurrentModule.Settings[0].Value = OnOffQamEnum.On;
							}
						}
					}
					break;
			}

		}//InteractiveMouseClick

		/// <summary>
		/// When a probe is docked on the panel.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void OnDockedProbe(object sender, EventArgs e)
		{
			// The logic-analyser count is raised before the accept-or-refuse decision below.
			LVInstruments Instrument = ((LVProbeEventArgs)e).Instrument;
			if (LVInstruments.LOGIC_ANALYSER == Instrument)
			{
				nbOfLogicAnalyserProbe++;
			}

			// Probes for other instruments are always passed to the base class. A logic-analyser
			// probe is passed on only when the module form allows it; otherwise a message is shown
			// and the probe is deleted by its id.
			if (((QamModuleForm)MelvoTo.GetApp().CurrentModule.ModuleForm).CanDemodulatorDockLAProbe()
				|| LVInstruments.LOGIC_ANALYSER != Instrument)
			{
				// OK
				base.OnDockedProbe(sender, e);
			}
			else
			{
				// NOK
				MessageBox.Show(LVLanguage.GetText("LKEY2_64", System.Reflection.Assembly.GetExecutingAssembly()), LVLanguage.GetText("LKEY2_65", System.Reflection.Assembly.GetExecutingAssembly()), MessageBoxButtons.OK, MessageBoxIcon.Information);
				mSchemasDisplayPanel.DeleteProbe(((LVProbeEventArgs)e).ID);
			}
		}

		/// <summary>
		/// When a probe is undocked from the panel.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void OnUnDockedProbe(object sender, EventArgs e)
		{
			// The base handler runs first, then the count drops only for logic-analyser probes.
			base.OnUnDockedProbe (sender, e);
			if (LVInstruments.LOGIC_ANALYSER == ((LVProbeEventArgs)e).Instrument)
			{
				nbOfLogicAnalyserProbe--;
			}
		}

        protected override void DrawingContextMenuPop(object sender, EventArgs e)
        {
            base.DrawingContextMenuPop(sender, e);
            // Builds the comma-separated code list from "Always" plus the matching cases. A click
            // on a probe (ProbeId not -1) with two logic-analyser probes docked gives "Always,
            // Probes, AllProbes", and "Default" is added only when neither case holds. The
            // DisconnectAll item carries the AllProbes code.
            String item = "Always";
            bool noProbe = true;
            if (((LVContextMenuPopEventArgs)e).ProbeId != -1)
            {
                item += ", Probes";
                noProbe = false;
            }
            if (nbOfLogicAnalyserProbe > 0)
            {
                item += ", AllProbes";
                noProbe = false;
            }
            if (noProbe)
            {
                item += ", Default";
            }
            contextMenu.SetCode(item);
        }

		protected override void MenuItemClick(object sender, EventArgs e)
		{
			// DisconnectAll deletes each id in the fixed 5 to 14 range; every other menu id goes
			// to the base class.
			if(((LVModuleMenuEventArgs)e).Id == "DisconnectAll")
			{
				for (int i = firstLAProbeId; i <= lastLAProbeId; i++)
				{
					mSchemasDisplayPanel.DeleteProbe(i);
				}
			}
			else
			{
				base.MenuItemClick(sender, e);
			}
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new LVLanguagePropertyProvider(this.components);

			this.disconnectAllMenuItem = new MenuItem();

			this.contextMenu.Codes = new string[] { "None", "Always", "Default", "Probes", "AllProbes" };
			this.contextMenu.MenuItems.AddRange(new MenuItem[] { this.disconnectAllMenuItem });
			
			languageProvider.SetTranslationID(panMenuItem, "LKEY2_72");
			languageProvider.SetTranslationID(zoomMenuItem, "LKEY2_73");
			languageProvider.SetTranslationID(zoomWindowMenuItem, "LKEY2_74");
			languageProvider.SetTranslationID(homeMenuItem, "LKEY2_75");
			languageProvider.SetTranslationID(PreviousViewMenuItem, "LKEY2_76");
			languageProvider.SetTranslationID(disconnectProbeMenuItem, "LKEY2_77");

			codeProvider.SetCode(this.disconnectAllMenuItem, "AllProbes");
			idProvider.SetId(this.disconnectAllMenuItem, "DisconnectAll");
			this.disconnectAllMenuItem.Index = 7;
			this.disconnectAllMenuItem.Text = "Disconnect All Logic Analyzer Probes";
			languageProvider.SetTranslationID(this.disconnectAllMenuItem, "LKEY2_78");
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.Name = "QamDemodulatorDocument";
			this.mHelpProvider.SetShowHelp(this, true);
		}
        /// <summary>
        /// Returns the translation resource manager for the assembly that holds this document.
        /// </summary>
        public System.Resources.ResourceManager GetRessMgr()
        {
            return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
        }
	}
}
