/*
 * Shows the RTM connection diagram and lets the user choose which set of connections it displays.
 * Three clickable rectangles each write one fixed value, Hide, Default or Syncro, into the shared
 * ShownConnections setting. That setting's change event calls UpdateConnection, which the
 * constructor also runs once so the drawing starts out matching the stored value. Warning 108, a
 * member hiding an inherited one without new, is silenced for this whole file.
 */
#pragma warning disable 108

namespace RaltaLia.CyriNia.TelreRa
{
using System;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using RaltaLia.Localization;
using RaltaLia.Windows.Forms;
using RaltaLia.Windows.GuiComponents;



	public partial class BpskRtmConnectionsDocument : DrawingCmDocument, ITranslatableContainer
	{

								/// <summary>
								/// Required designer variable.
								/// </summary>
								private System.ComponentModel.IContainer components;


							/// <summary>
							/// Order matters here. InitializeComponent creates languageProvider
							/// before it is registered, the diagram and resource names are set
							/// before InitializeControl, and images are created after it.
							/// </summary>
							public BpskRtmConnectionsDocument()
							{
								//
								// Required for Windows Form Designer support
								//

								InitializeComponent();
								// Registers this document's language provider, keyed by the
								// document, before SetLanguage runs at the end.
								LVLanguage.LanguagePropertyProviderHashtable.Add(this,languageProvider);
								mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);

								//***** Xml File Instruction - Change the Url to a Default Xml File *****
								mXmlRessource = "RaltaLia.CyriNia.TelreRa.Resources.XmlDiagrams.BpskRtmConnections.xml";
								//***** Resources File Instruction - Always Add the "_res" Suffix *****
								mRessourcesFile = "BpskRtmConnections_res";
								mSchemasDisplayPanel.MaxPreviousViews = 200;

								//***** Initialization Instruction *****
								//Control Initialisation
								this.InitializeControl();
								//Ressources Initialisation
								CreateImages();

								//Zoom
								mSchemasDisplayPanel.SetZoomBounds(0.1f,5);

								//Add Applicatif Control display panel
								base.Controls.Add(mSchemasDisplayPanel);

								//Custom cursor
								mSchemasDisplayPanel.CursorPan = new Cursor(GetType(),"Resources.CursorOpenedHand.cur");
								mSchemasDisplayPanel.CursorGrab = new Cursor(GetType(),"Resources.CursorClosedHand.cur");
								mSchemasDisplayPanel.CursorZoom = new Cursor(GetType(),"Resources.CursorZoom.cur");
								mSchemasDisplayPanel.CursorZoomWindow = new Cursor(GetType(),"Resources.CursorZoomWindow.cur");
								mSchemasDisplayPanel.CursorPutProbe = new Cursor(GetType(),"Resources.CursorPickHand.cur");

								// Later changes to ShownConnections, from these rectangles or
								// elsewhere, redraw through OnSettingChanged.
								MelvoTo.GetApp().CurrentModule.Settings[(int)BpskSettings.Setting.ShownConnections].SettingChanged += new EventHandler(OnSettingChanged);

								// The change event only reports later changes, so the current
								// stored value is applied once here.
								UpdateConnection();

								mSchemasDisplayPanel.InteractiveMouseClick +=new EventHandler(InteractiveMouseClick);
								
								// These three shapes are the only ones registered as clickable,
								// and each maps to one ShownConnections value in
								// InteractiveMouseClick.
								mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_91");
								mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_93");
								mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_104");
							
								this.SetLanguage(System.Threading.Thread.CurrentThread.CurrentUICulture.Name); 
							}


							#region	"	************************************** Events"

							/// <summary>
							/// Value Changed Handler
							/// </summary>
							/// <param name="sender">sender Object</param>
							/// <param name="args">EventArgs</param>
							public void OnSettingChanged(Object sender, EventArgs args)
							{
								// Only ShownConnections is handled; any other setting id passing
								// through is ignored.
								switch (((BpskSettings.Setting)((LVSetting)sender).Id))
								{
									case BpskSettings.Setting.ShownConnections:
										UpdateConnection();
										break;
								}
							}
	

				
							private void InteractiveMouseClick(object sender, EventArgs e)
							{

								// Only a single left click acts. Each rectangle assigns the
								// setting instead of calling UpdateConnection directly, so the
								// redraw always goes through the setting's change event.
								switch(((LVInteractionEventArgs)e).ID) 
								{
									//***** Mouse Interaction Area (Except Mouse DoubleClick Interaction) *****
									//Mouse Click Interaction

									case "RECTANGLE_91": 
										
										//Single click on left button
										if ((((LVInteractionEventArgs)e).Button == MouseButton.Left)&&(((LVInteractionEventArgs)e).Event == MouseEvent.Click)) 
										{

											MelvoTo.GetApp().CurrentModule.Settings[(int)BpskSettings.Setting.ShownConnections].Value = ShownConnections.Hide;
										}
										break;

									case "RECTANGLE_93": 
										
										//Single click on left button
										if ((((LVInteractionEventArgs)e).Button == MouseButton.Left)&&(((LVInteractionEventArgs)e).Event == MouseEvent.Click)) 
										{

											MelvoTo.GetApp().CurrentModule.Settings[(int)BpskSettings.Setting.ShownConnections].Value = ShownConnections.Default;
										}
										break;

									case "RECTANGLE_104": 
										
										//Single click on left button
										if ((((LVInteractionEventArgs)e).Button == MouseButton.Left)&&(((LVInteractionEventArgs)e).Event == MouseEvent.Click)) 
										{

											MelvoTo.GetApp().CurrentModule.Settings[(int)BpskSettings.Setting.ShownConnections].Value = ShownConnections.Syncro;
										}
										break;

								}
							}
	

							#endregion



							#region "Designer generated code"

							/// <summary>
							/// Required method for Designer support - do not modify
							/// the contents of this method with the code editor.
							/// </summary>
							void InitializeComponent()
							{
								this.components = new System.ComponentModel.Container();
								this.languageProvider = new LVLanguagePropertyProvider(components);
								this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_65");
								this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_66");
								this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_67");
								this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_68");
								this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_69");
								this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
								this.ClientSize = new System.Drawing.Size(1292, 1015);
								this.DockPadding.All = 2;
								this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
								this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
								this.Name = "BpskRtmConnectionsDocument";
								this.mHelpProvider.SetShowHelp(this, true);
							}
							#endregion



						#region ITranslatableContainer Members

						/// <summary>
						/// Gives the translation layer the resource manager for this assembly's
						/// translated texts.
						/// </summary>
						public ResourceManager GetRessMgr()
						{

							return LVLanguage.GetTranslateResManager(System.Reflection.Assembly.GetExecutingAssembly());
						
						}
						#endregion
	}
}
#pragma warning restore 108
