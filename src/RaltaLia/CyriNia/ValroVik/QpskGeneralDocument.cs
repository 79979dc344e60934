/*
 * Shows a QPSK overview diagram from an embedded XML resource in an interactive display panel, and
 * turns clicks and context-menu choices into either opening other documents or changing module
 * setting 9. The constructor builds the components, configures the panel and hooks setting 9's
 * change event. It then calls UpdateConnection once so the diagram matches the setting's current
 * value. Setting 9 is the shared state here: right clicks on two rectangles write it, and
 * OnSettingChanged redraws whenever that setting reports a change.
 */
#region using

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

using RaltaLia;
using RaltaLia.Localization;
using RaltaLia.Util;
using RaltaLia.X;
using RaltaLia.Drawing;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;

#endregion

namespace RaltaLia.CyriNia.ValroVik
{
  public class QpskGeneralDocument : DrawingCmDocument,
    ITranslatableContainer
  {
    #region Components Declaration

    private MenuItem modulatorMenuItem;
    private MenuItem demodulatorMenuItem;
    private MenuItem rtmConnectionsMenuItem;
    private System.ComponentModel.IContainer components;

    #endregion

    public QpskGeneralDocument()
    {
      this.InitializeComponent();
      // The provider is created inside InitializeComponent, so this registration has to come after
      // that call.
      LVLanguage.LanguagePropertyProviderHashtable.Add(this, languageProvider);
      
      //Initialize the display panel !
      mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
      // Both resource names are assigned before InitializeControl runs and before UpdateConnection
      // looks up diagram objects by name.
      mXmlRessource = "RaltaLia.CyriNia.ValroVik.Resources.XmlDiagrams.QpskGeneral.xml";
      mRessourcesFile = "QpskGeneral_res";
      mSchemasDisplayPanel.MaxPreviousViews = 200;

      // Every code the menu can receive is listed here. DrawingContextMenuPop picks a
      // comma-separated subset of them, and the three View codes match the codes given to the menu
      // items in InitializeComponent.
      this.contextMenu.Codes = new string[]{
                                             "None",
                                             "Always",
                                             "Default",
                                             "ViewModulator",
                                             "ViewDemodulator",
                                             "ViewRtmConnections"
                                           };

     
      this.InitializeControl();
      mSchemasDisplayPanel.SetZoomBounds(0.1f,5.0f);
      this.Controls.Add(mSchemasDisplayPanel);

      //Manual Setting of the cursors !!

      mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
      mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
      mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(), "Resources.CursorZoom.cur");
      mSchemasDisplayPanel.CursorZoomWindow = new Cursor(this.GetType(), "Resources.CursorZoomWindow.cur");
      mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");

      // Subscribing before the direct call means later changes go through OnSettingChanged, while
      // the immediate call syncs the diagram with the value already stored.
      MelvoTo.GetApp().CurrentModule.Settings[9].SettingChanged += new EventHandler(OnSettingChanged);
      UpdateConnection();

      this.mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);
      // Only these five diagram objects raise InteractiveMouseClick: three open other documents
      // and two switch setting 9.
      this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_4");
      this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_8");
      this.mSchemasDisplayPanel.InteractiveObjects.Add("MULTITEXT_1");
      this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_9");
      this.mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_11");
      this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name);
    }

    public void OnSettingChanged(object sender,EventArgs args)
    {
      // The Id check makes the handler ignore any other setting it might be attached to.
      if(((LVSetting)sender).Id == 9)
        UpdateConnection();
    }

    protected void UpdateConnection()
    {
      // Any value other than Hide counts as shown: RECTANGLE_9 turns white, RECTANGLE_11 turns
      // gray, and the three segments and three triangles appear. Hide swaps the colours and hides
      // them. Refresh repaints once after all the changes.
      if((ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[9].Value != ShownConnections.Hide)
      {
        ((LVRectangle)GetObject("RECTANGLE_9")).FillColor = Color.White;
        ((LVRectangle)GetObject("RECTANGLE_11")).FillColor = Color.LightGray;
        GetObject("SEGMENT_1").IsVisible = true;
        GetObject("SEGMENT_2").IsVisible = true;
        GetObject("SEGMENT_3").IsVisible = true;
        GetObject("TRIANGLE_1").IsVisible = true;
        GetObject("TRIANGLE_2").IsVisible = true;
        GetObject("TRIANGLE_3").IsVisible = true;
      }
      else
      {
        ((LVRectangle)GetObject("RECTANGLE_9")).FillColor = Color.LightGray;       
        ((LVRectangle)GetObject("RECTANGLE_11")).FillColor = Color.White;
        GetObject("SEGMENT_1").IsVisible = false;
        GetObject("SEGMENT_2").IsVisible = false;
        GetObject("SEGMENT_3").IsVisible = false;
        GetObject("TRIANGLE_1").IsVisible = false;
        GetObject("TRIANGLE_2").IsVisible = false;
        GetObject("TRIANGLE_3").IsVisible = false;
      }
      this.Refresh();
    }

    protected override void DrawingContextMenuPop(object sender, EventArgs e)
    {
      base.DrawingContextMenuPop (sender, e);

      // The code string always starts with Always, and each listed object under the pointer
      // appends its view code. Default is added only when none matched. For example, ObjectId
      // {"RECTANGLE_8"} gives "Always, ViewDemodulator", while an empty array gives "Always,
      // Default".
      string s = "Always";
      bool b = true;
      
      for(int i = 0; i < ((LVContextMenuPopEventArgs)e).ObjectId.Length; i++)
      {
        if(((LVContextMenuPopEventArgs)e).ObjectId[i] == "RECTANGLE_4")
        {
          s += ", ViewModulator";
          b = false;
        }
        if(((LVContextMenuPopEventArgs)e).ObjectId[i] == "RECTANGLE_8")
        {
          s += ", ViewDemodulator";
          b = false;
        }
        if(((LVContextMenuPopEventArgs)e).ObjectId[i] == "MULTITEXT_1")
        {
          s += ", ViewRtmConnections";
          b = false;
        }
        
      }

      if(b)
        s += ", Default";

      this.contextMenu.SetCode(s);
    }

    protected override void MenuItemClick (object sender, EventArgs e)
    {
      // The three view ids open documents through the main form cast to QpskModuleForm. Every
      // other id falls to the base class so pan, zoom and the other inherited items keep working.
      switch (((LVModuleMenuEventArgs)e).Id)
      {
        case "ViewModulator" :
          ((QpskModuleForm)(MelvoTo.GetApp().MainForm)).ShowModulatorDoc ();
          break;

        case "ViewDemodulator" :
          ((QpskModuleForm)(MelvoTo.GetApp().MainForm)).ShowDemodulatorDoc ();
          break;

        case "ViewRtmConnections" :
          ((QpskModuleForm)(MelvoTo.GetApp().MainForm)).ShowRtmConnectionsDoc ();
          break;

        default :
          base.MenuItemClick (sender, e);
          break;
      }
    }

    private void InteractiveMouseClick(
      object sender,
      System.EventArgs e)
    {
      // Every interaction is traced as "ID : Event" before the switch, including ones no case
      // handles.
      string s = (((LVInteractionEventArgs)e).ID + " : " + ((LVInteractionEventArgs)e).Event.ToString ());
      System.Diagnostics.Trace.WriteLine (s);

      switch(((LVInteractionEventArgs)e).ID)
      {
        case "RECTANGLE_4" :
          // The three document-opening objects need a right double click, whereas the two setting
          // switches below react to a single right click.
          if(((LVInteractionEventArgs)e).Button == MouseButton.Right
            && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
          {
            ((QpskModuleForm)(MelvoTo.GetApp().MainForm)).ShowModulatorDoc();
          }
          break;

        case "RECTANGLE_8" :
          if(((LVInteractionEventArgs)e).Button == MouseButton.Right
            && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
          {
            ((QpskModuleForm)(MelvoTo.GetApp().MainForm)).ShowDemodulatorDoc();
          }
          break;

        case "MULTITEXT_1" :
          if(((LVInteractionEventArgs)e).Button == MouseButton.Right
            && ((LVInteractionEventArgs)e).Event == MouseEvent.DoubleClick)
          {
            ((QpskModuleForm)(MelvoTo.GetApp().MainForm)).ShowRtmConnectionsDoc();
          }
          break;

        case "RECTANGLE_9" :
          if(((LVInteractionEventArgs)e).Button == MouseButton.Right
            && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
          {
            // Nothing is redrawn here directly; the visible change relies on setting 9 raising
            // SettingChanged and reaching OnSettingChanged.
            MelvoTo.GetApp().CurrentModule.Settings[9].Value = ShownConnections.Hide;
          }
          break;

        case"RECTANGLE_11" :
          if(((LVInteractionEventArgs)e).Button == MouseButton.Right
            && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
          {
            MelvoTo.GetApp().CurrentModule.Settings[9].Value = ShownConnections.Default;
          }
          break;
      }
    }

    #region CodeGenerated

    /// <summary>
    /// Designer-generated setup. The three new items take indexes 6 to 8 after the inherited ones,
    /// and their code and id strings must equal the contextMenu codes and the MenuItemClick cases.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
      this.modulatorMenuItem = new System.Windows.Forms.MenuItem();
      this.demodulatorMenuItem = new System.Windows.Forms.MenuItem();
      this.rtmConnectionsMenuItem = new System.Windows.Forms.MenuItem();
      // 
      // contextMenu
      // 
      this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
      this.modulatorMenuItem,
      this.demodulatorMenuItem,
      this.rtmConnectionsMenuItem});
      // 
      // panMenuItem
      // 
      this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_77");
      // 
      // zoomMenuItem
      // 
      this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_78");
      // 
      // zoomWindowMenuItem
      // 
      this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_79");
      // 
      // homeMenuItem
      // 
      this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_80");
      // 
      // PreviousViewMenuItem
      // 
      this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_81");
      // 
      // modulatorMenuItem
      // 
      this.codeProvider.SetCode(this.modulatorMenuItem, "ViewModulator");
      this.idProvider.SetId(this.modulatorMenuItem, "ViewModulator");
      this.modulatorMenuItem.Index = 6;
      this.modulatorMenuItem.Text = "View QPSK Modulator Diagram";
      this.languageProvider.SetTranslationID(this.modulatorMenuItem, "LKEY2_84");
      // 
      // demodulatorMenuItem
      // 
      this.codeProvider.SetCode(this.demodulatorMenuItem, "ViewDemodulator");
      this.idProvider.SetId(this.demodulatorMenuItem, "ViewDemodulator");
      this.demodulatorMenuItem.Index = 7;
      this.demodulatorMenuItem.Text = "View QPSK Demodulator Diagram";
      this.languageProvider.SetTranslationID(this.demodulatorMenuItem, "LKEY2_85");
      // 
      // rtmConnectionsMenuItem
      // 
      this.codeProvider.SetCode(this.rtmConnectionsMenuItem, "ViewRtmConnections");
      this.idProvider.SetId(this.rtmConnectionsMenuItem, "ViewRtmConnections");
      this.rtmConnectionsMenuItem.Index = 8;
      this.rtmConnectionsMenuItem.Text = "View RTM Connections Diagram";
      this.languageProvider.SetTranslationID(this.rtmConnectionsMenuItem, "LKEY2_86");
      // 
      // QpskGeneralDocument
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(1292, 1015);
      this.DockPadding.All = 2;
      this.Name = "QpskGeneralDocument";
      this.mHelpProvider.SetShowHelp(this, true);

    }
    #endregion


    /// <summary>
    /// GetExecutingAssembly is the assembly holding this class, so the manager reads translations
    /// from this module's own resources.
    /// </summary>
    public System.Resources.ResourceManager GetRessMgr()
    {
      return RaltaLia.Localization.LVLanguage.GetTranslateResManager( System.Reflection.Assembly.GetExecutingAssembly() );
    }

  }
}
