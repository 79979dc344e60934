/*
 * Builds an interactive diagram document: the constructor picks one of two embedded XML diagrams
 * by controller type, sets up the display panel, and subscribes to changes of module settings 1
 * and 3 so that SynchronizeDrawing rewrites two diagram labels from them. Clicks on three
 * registered rectangles write module settings 0, 1 and 3. PrepareTps binds named diagram test
 * points to numbered test points and instrument sets. Probe docking and undocking keep a logic
 * analyser probe count, which decides whether the context menu offers the item that deletes probe
 * ids 5 to 14.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Drawing;
using RaltaLia.CyriNia;
using RaltaLia.Localization;
using RaltaLia.Util;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;


namespace RaltaLia.CyriNia.ValroVik
{  
  /// <summary>
  /// ITranslatableContainer is met through GetRessMgr, which hands the translation system this
  /// assembly's resource manager.
  /// </summary>
  public class QpskDemodulatorDocument : TpDrawingCmDocument, ITranslatableContainer
  {
    /// <summary>
    /// Context menu item carrying the code AllProbes and the id DisconnectAll;
    /// DrawingContextMenuPop decides when its code is active and MenuItemClick handles its click.
    /// </summary>
    private System.Windows.Forms.MenuItem disconenctAllMenuItem;

    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Number of docked logic analyser probes, raised in OnDockedProbe and lowered in
    /// OnUnDockedProbe; above zero it adds AllProbes to the context menu codes.
    /// </summary>
    protected int nbOfLogicAnalyserProbe;

    /// <summary>
    /// Lowest probe id removed by DisconnectAll; with lastLAProbeId it spans ids 5 through 14
    /// inclusive, ten ids in all.
    /// </summary>
    protected const int firstLAProbeId = 5;

    protected const int lastLAProbeId = 14;

    /// <summary>
    /// Constructor
    /// </summary>
    public QpskDemodulatorDocument() : base(MelvoTo.GetApp().CurrentModule.AcqFactory)
    {
      // InitializeComponent must run first because it creates languageProvider, which the next
      // line registers.
      InitializeComponent();
      LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);		//Needed for automatic translation of forms

      // The panel and both resource names are set before InitializeControl is called below.
      mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
      // A 9431-10 controller loads the plain diagram; any other controller type loads the diagram
      // variant that has the noise section.
      if (((IRtmController)MelvoTo.GetApp().CurrentModule.AcqFactory.GetInstanceOf(typeof(IGeneratorController))).GetControllerType() == ControllerType.LV9431_10)
      {
        this.mXmlRessource = "RaltaLia.CyriNia.ValroVik.Resources.XmlDiagrams.QpskDemodulator.xml";
      }
      else
      {
        this.mXmlRessource = "RaltaLia.CyriNia.ValroVik.Resources.XmlDiagrams.QpskDemodulatorNoise.xml";
      }
      this.mRessourcesFile = "QpskDemodulator_res";

      // Caps the previous-view history at 200 entries.
      mSchemasDisplayPanel.MaxPreviousViews = 200;
      this.InitializeControl();
      // Zoom is bounded between a tenth and five times scale.
      mSchemasDisplayPanel.SetZoomBounds(0.1f, 5.0f);
      Controls.Add(mSchemasDisplayPanel);

      // Each cursor comes from an embedded resource whose name is resolved relative to this type's
      // namespace.
      mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
      mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
      mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
      mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
      mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");

      mSchemasDisplayPanel.BackColor = Color.LightCyan;


      // Both subscriptions share one handler that filters on the setting id.
      MelvoTo.GetApp().CurrentModule.Settings[1].SettingChanged += new EventHandler(OnSettingChanged);
      MelvoTo.GetApp().CurrentModule.Settings[3].SettingChanged += new EventHandler(OnSettingChanged);

      // Fills the two labels from the current settings once, since the handlers react only to
      // later changes.
      this.SynchronizeDrawing();

      // Registers the three rectangles handled in InteractiveMouseClick; these ids must match the
      // strings checked there.
      mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_23");
      mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_27");
      mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_30");

      // Automatic translation is turned off for the two labels whose text SynchronizeDrawing sets
      // from language keys.
      base.SetDoTranslation("MultiText_65", false);
      base.SetDoTranslation("MultiText_75", false);

      mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(this.InteractiveMouseClick);

      // Applies the current UI culture once all controls exist.
      SetLanguage(Thread.CurrentThread.CurrentUICulture.Name);
    }

    /// <summary>
    /// Sets each label to one of two language texts depending on whether its setting is On; setting
    /// 1 is unboxed as OnOffEnum and setting 3 as OnOffQpskEnum. Both labels are rewritten on every
    /// call, whichever setting changed.
    /// </summary>
    public void SynchronizeDrawing()
    {
      LVMultiText multiText;

      // The cast requires MultiText_65 to be an LVMultiText in the loaded diagram.
      multiText = (LVMultiText)GetObject("MultiText_65");
      if ((OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[1].Value == OnOffEnum.On)
      {
        multiText.Text = LVLanguage.GetText("LKEY2_57", Assembly.GetExecutingAssembly());
      }
      else
      {
        multiText.Text = LVLanguage.GetText("LKEY2_58", Assembly.GetExecutingAssembly());
      }

      multiText = (LVMultiText)GetObject("MultiText_75");
      if ((OnOffQpskEnum)MelvoTo.GetApp().CurrentModule.Settings[3].Value == OnOffQpskEnum.On)
      {
        multiText.Text = LVLanguage.GetText("LKEY2_57", Assembly.GetExecutingAssembly());
      }
      else
      {
        multiText.Text = LVLanguage.GetText("LKEY2_58", Assembly.GetExecutingAssembly());
      }

      // Repaints so the new label text shows.
      Refresh();
    }

    /// <summary>
    /// Cases 1 and 3 both call SynchronizeDrawing and other ids are ignored; sender must be an
    /// LVSetting or the cast throws.
    /// </summary>
    public void OnSettingChanged(object sender, EventArgs args)
    {
      switch(((LVSetting)sender).Id)
      {
        case 1:
          SynchronizeDrawing();
          break;

        case 3:
          SynchronizeDrawing();
          break;
      }
    }

    #region GUI Properties
    /// <summary>
    /// Read-only view of the docked logic analyser probe count.
    /// </summary>
    public int NbOfLogicAnalyserProbe
    {
      get
      {
        return nbOfLogicAnalyserProbe;
      }
    }
    #endregion


    #region Test Points

    /// <summary>
    /// Prepares all the test points of the document. This method is normally overriden by derived classes.
    /// </summary>
    protected override void PrepareTps()
    {
      // Test point numbers run 19 through 43 consecutively while the object names do not follow
      // that order, so each pairing must match the diagram. Points 31 and 34 to 43 get
      // LVInstruments.ACQ and the rest LVInstruments.ALL.
      LVTestPoint objectTP;

      objectTP = (LVTestPoint)GetObject("TestPoint_0");
      objectTP.TP = 19;
      objectTP.Instruments = LVInstruments.ALL;

      objectTP = (LVTestPoint)GetObject("TestPoint_2");
      objectTP.TP = 20;
      objectTP.Instruments = LVInstruments.ALL;

      objectTP = (LVTestPoint)GetObject("TestPoint_16");
      objectTP.TP = 21;
      objectTP.Instruments = LVInstruments.ALL;

      objectTP = (LVTestPoint)GetObject("TestPoint_12");
      objectTP.TP = 22;
      objectTP.Instruments = LVInstruments.ALL;

      objectTP = (LVTestPoint)GetObject("TestPoint_17");
      objectTP.TP = 23;
      objectTP.Instruments = LVInstruments.ALL;

      objectTP = (LVTestPoint)GetObject("TestPoint_14");
      objectTP.TP = 24;
      objectTP.Instruments = LVInstruments.ALL;

      objectTP = (LVTestPoint)GetObject("TestPoint_18");
      objectTP.TP = 25;
      objectTP.Instruments = LVInstruments.ALL;

      objectTP = (LVTestPoint)GetObject("TestPoint_13");
      objectTP.TP = 26;
      objectTP.Instruments = LVInstruments.ALL;

      objectTP = (LVTestPoint)GetObject("TestPoint_15");
      objectTP.TP = 27;
      objectTP.Instruments = LVInstruments.ALL;

      objectTP = (LVTestPoint)GetObject("TestPoint_19");
      objectTP.TP = 28;
      objectTP.Instruments = LVInstruments.ALL;

      objectTP = (LVTestPoint)GetObject("TestPoint_21");
      objectTP.TP = 29;
      objectTP.Instruments = LVInstruments.ALL;

      objectTP = (LVTestPoint)GetObject("TestPoint_22");
      objectTP.TP = 30;
      objectTP.Instruments = LVInstruments.ALL;

      objectTP = (LVTestPoint)GetObject("TestPoint_20");
      objectTP.TP = 31;
      objectTP.Instruments = LVInstruments.ACQ;

      objectTP = (LVTestPoint)GetObject("TestPoint_29");
      objectTP.TP = 32;
      objectTP.Instruments = LVInstruments.ALL;

      objectTP = (LVTestPoint)GetObject("TestPoint_30");
      objectTP.TP = 33;
      objectTP.Instruments = LVInstruments.ALL;

      objectTP = (LVTestPoint)GetObject("TestPoint_23");
      objectTP.TP = 34;
      objectTP.Instruments = LVInstruments.ACQ;

      objectTP = (LVTestPoint)GetObject("TestPoint_24");
      objectTP.TP = 35;
      objectTP.Instruments = LVInstruments.ACQ;

      objectTP = (LVTestPoint)GetObject("TestPoint_28");
      objectTP.TP = 36;
      objectTP.Instruments = LVInstruments.ACQ;

      objectTP = (LVTestPoint)GetObject("TestPoint_9");
      objectTP.TP = 37;
      objectTP.Instruments = LVInstruments.ACQ;

      objectTP = (LVTestPoint)GetObject("TestPoint_26");
      objectTP.TP = 38;
      objectTP.Instruments = LVInstruments.ACQ;

      objectTP = (LVTestPoint)GetObject("TestPoint_27");
      objectTP.TP = 39;
      objectTP.Instruments = LVInstruments.ACQ;

      objectTP = (LVTestPoint)GetObject("TestPoint_25");
      objectTP.TP = 40;
      objectTP.Instruments = LVInstruments.ACQ;

      objectTP = (LVTestPoint)GetObject("TestPoint_31");
      objectTP.TP = 41;
      objectTP.Instruments = LVInstruments.ACQ;

      objectTP = (LVTestPoint)GetObject("TestPoint_33");
      objectTP.TP = 42;
      objectTP.Instruments = LVInstruments.ACQ;

      objectTP = (LVTestPoint)GetObject("TestPoint_32");
      objectTP.TP = 43;
      objectTP.Instruments = LVInstruments.ACQ;

      //Call the base in case one is added
      base.PrepareTps();
    }
    #endregion

    #region ProbeManagement

    /// <summary>
    /// The logic analyser count is raised before the docking decision. Any other instrument goes
    /// straight to the base handler; a logic analyser probe does only when the module form's
    /// CanDemodulatorDockLAProbe allows it, otherwise a message box is shown and the probe is
    /// deleted from the panel by its id. The module form must be a QpskModuleForm for the cast.
    /// </summary>
    protected override void OnDockedProbe(object sender, EventArgs e)
    {
      LVInstruments instrument = ((LVProbeEventArgs)e).Instrument;

      if (LVInstruments.LOGIC_ANALYSER == instrument)
      {
        nbOfLogicAnalyserProbe++;
      }

      if (((QpskModuleForm)MelvoTo.GetApp().CurrentModule.ModuleForm).CanDemodulatorDockLAProbe() ||
          LVInstruments.LOGIC_ANALYSER != instrument)
      {
        base.OnDockedProbe(sender, e);
      }
      else
      {
        MessageBox.Show(LVLanguage.GetText("LKEY2_69", Assembly.GetExecutingAssembly()),
                        LVLanguage.GetText("LKEY2_70", Assembly.GetExecutingAssembly()),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Information);

        mSchemasDisplayPanel.DeleteProbe(((LVProbeEventArgs)e).ID);
      }
    }


    /// <summary>
    /// Lowers the count for an undocked logic analyser probe, then calls the base handler in every
    /// case.
    /// </summary>
    protected override void OnUnDockedProbe(object sender, EventArgs e)
    {
      if (LVInstruments.LOGIC_ANALYSER == ((LVProbeEventArgs)e).Instrument)
      {
        nbOfLogicAnalyserProbe--;
      }

      base.OnUnDockedProbe(sender, e);
    }


    /// <summary>
    /// Acts only on a left-button press over one of the three registered rectangles; other buttons,
    /// events and ids do nothing.
    /// </summary>
    private void InteractiveMouseClick(object sender, EventArgs e)
    {
      string objectID = ((LVInteractionEventArgs)e).ID;

      if ((objectID == "RECTANGLE_23"))
      {
        LVRectangle button = (LVRectangle)GetObject("RECTANGLE_23");
        if ((((LVInteractionEventArgs)e).Button == MouseButton.Left) &&
            (((LVInteractionEventArgs)e).Event == MouseEvent.Down))
        {
          int base_phase = 0;
          // Shows the rectangle gray while setting 0 is updated, then white again.
          button.FillColor = System.Drawing.Color.LightGray;
          Refresh();
          // Advances setting 0 by 90 and wraps it into 0 to 359: 270 gives 360 then 0, and 300
          // gives 390 then 30. A sum still below zero is forced to 0, so -100 gives -10 and then 0
          // rather than 350.
          base_phase = (int)MelvoTo.GetApp().CurrentModule.Settings[0].Value;
          base_phase += 90;
          while (base_phase >= 360)
          {
            base_phase -= 360;
          }
          if (base_phase < 0)
          {
            base_phase = 0;
          }
          // No handler in this class listens to setting 0, so no label is redrawn here.
          MelvoTo.GetApp().CurrentModule.Settings[0].Value = base_phase;
          button.FillColor = System.Drawing.Color.White;
        }
      }
      else if ((objectID == "RECTANGLE_27"))
      {
        if ((((LVInteractionEventArgs)e).Button == MouseButton.Left) &&
            (((LVInteractionEventArgs)e).Event == MouseEvent.Down))
        {
          // Toggles setting 1; this handler only writes the value, and the label is redrawn by
          // OnSettingChanged when setting 1 reports a change.
          if ((OnOffEnum)MelvoTo.GetApp().CurrentModule.Settings[1].Value == OnOffEnum.On)
          {
            MelvoTo.GetApp().CurrentModule.Settings[1].Value = OnOffEnum.Off;
          }
          else
          {
            MelvoTo.GetApp().CurrentModule.Settings[1].Value = OnOffEnum.On;
          }
        }
      }
      else if ((objectID == "RECTANGLE_30"))
      {
        if ((((LVInteractionEventArgs)e).Button == MouseButton.Left) &&
            (((LVInteractionEventArgs)e).Event == MouseEvent.Down))
        {
          // Same toggle for setting 3, which is read as OnOffQpskEnum rather than OnOffEnum.
          if ((OnOffQpskEnum)MelvoTo.GetApp().CurrentModule.Settings[3].Value == OnOffQpskEnum.On)
          {
            MelvoTo.GetApp().CurrentModule.Settings[3].Value = OnOffQpskEnum.Off;
          }
          else
          {
            MelvoTo.GetApp().CurrentModule.Settings[3].Value = OnOffQpskEnum.On;
          }
        }
      }
    }
    #endregion

    #region Context Menu

    /// <summary>
    /// Reacts on the context menu pop (mouse right button down).
    /// Base implementation set the choice of the popped menu.
    /// Derived controls may override this method to modify the context menu before it is displayed.
    /// </summary>
    protected override void DrawingContextMenuPop(object sender, EventArgs e)
    {
      base.DrawingContextMenuPop(sender, e);

      // Builds a comma-separated code list starting with Always: Probes is added when the click
      // hit a probe (ProbeId not -1), AllProbes when any logic analyser probe is docked, and
      // Default only when neither was added. A click off any probe with two docked logic analyser
      // probes gives "Always, AllProbes".
      string currentContextMenus = "Always";

      bool hasOnlyDefaultContextMenu = true;

      if (((LVContextMenuPopEventArgs)e).ProbeId != -1)
      {
        currentContextMenus += ", Probes";
        hasOnlyDefaultContextMenu = false;
      }

      if (nbOfLogicAnalyserProbe > 0)
      {
        currentContextMenus += ", AllProbes";
        hasOnlyDefaultContextMenu = false;
      }

      if (hasOnlyDefaultContextMenu)
      {
        currentContextMenus += ", Default";
      }

      // Every code in the list must be one of the Codes declared in InitializeComponent.
      contextMenu.SetCode(currentContextMenus);
    }

    /// <summary>
    /// Reacts on a LVModuleMenuItem being clicked.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e">LVModuleMenuEventArgs containing clicked menu item</param>
    protected override void MenuItemClick(object sender, EventArgs e)
    {
      // DisconnectAll tries every probe id from 5 to 14 in turn without checking which are docked;
      // every other menu id goes to the base handler.
      if (((LVModuleMenuEventArgs)e).Id == "DisconnectAll")
      {
        for (int i = firstLAProbeId; i <= lastLAProbeId; i++)
        {
          this.mSchemasDisplayPanel.DeleteProbe(i);
        }
      }
      else
      {
        base.MenuItemClick(sender, e);
      }
    }

    #endregion

    #region InitializeComponent
    /// <summary>
    /// Creates the container and languageProvider, adds the disconnect-all item to the inherited
    /// context menu at index 7, and binds inherited menu items to translation keys. The item's code
    /// AllProbes must match the string DrawingContextMenuPop adds, and its id DisconnectAll is the
    /// one MenuItemClick compares against.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      languageProvider = new LVLanguagePropertyProvider(components);
      this.disconenctAllMenuItem = new System.Windows.Forms.MenuItem();
      //
      // contextMenu
      //
      this.contextMenu.Codes = new string[] { "None", "Always", "Default", "Probes", "AllProbes" };
      this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
             this.disconenctAllMenuItem});
      //
      // panMenuItem
      //
      this.languageProvider.SetTranslationID(panMenuItem, "LKEY2_77");
      //
      // zoomMenuItem
      //			
      this.languageProvider.SetTranslationID(zoomMenuItem, "LKEY2_78");
      //
      // zoomWindowMenuItem
      //			
      this.languageProvider.SetTranslationID(zoomWindowMenuItem, "LKEY2_79");
      //
      // homeMenuItem
      //			
      this.languageProvider.SetTranslationID(homeMenuItem, "LKEY2_80");
      //
      // PreviousViewMenuItem
      //			
      this.languageProvider.SetTranslationID(PreviousViewMenuItem, "LKEY2_81");
      //
      // disconnectProbeMenuItem
      //			
      this.languageProvider.SetTranslationID(disconnectProbeMenuItem, "LKEY2_82");
      //
      // disconenctAllMenuItem
      //
      this.codeProvider.SetCode(disconenctAllMenuItem, "AllProbes");
      this.idProvider.SetId(disconenctAllMenuItem, "DisconnectAll");
      this.disconenctAllMenuItem.Index = 7;
      this.disconenctAllMenuItem.Text = "Disconnect All Logic Analyzer Probes";
      this.languageProvider.SetTranslationID(this.disconenctAllMenuItem, "LKEY2_83");
      //
      // QpskDemodulatorDocument
      //
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(1292, 1015);
      this.DockPadding.All = 2;
      this.Name = "QpskDemodulatorDocument";
      this.mHelpProvider.SetShowHelp(this, true);

    }
    #endregion

    #region Language

    /// <summary>
    /// Uses the same assembly that every LVLanguage.GetText call in this class passes.
    /// </summary>
    public ResourceManager GetRessMgr()
    {
      return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
    }
    #endregion
  }
}
