/*
 * Shows a connection diagram in an interactive display panel and keeps it in step with the
 * module's ShownConnections setting. The constructor builds the panel and subscribes to that
 * setting's SettingChanged event. It then draws the current state once and registers three
 * rectangles as clickable. A right-click on one of them writes the ShownConnections and
 * Dac3_Output settings. When the setting raises SettingChanged, UpdateConnection recolours the
 * rectangles, shows or hides the segments and sets the caption text.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

using RaltaLia;
using RaltaLia.Acq;
using RaltaLia.Acq.Rtm;
using RaltaLia.Drawing;
using RaltaLia.Localization;
using RaltaLia.Util;
using RaltaLia.Windows.GuiComponents;
using WeifenLuo.WinFormsUI.Docking;

namespace RaltaLia.CyriNia.NorvoRo
{
	public class FhssRtmConnectionsDocument : DrawingCmDocument, RaltaLia.Localization.ITranslatableContainer
	{
		private System.ComponentModel.IContainer components;

		public FhssRtmConnectionsDocument() : base()
		{
			InitializeComponent();
			// InitializeComponent must run first, because it creates languageProvider; this form
			// is then added to the shared table with that provider.
			LVLanguage.LanguagePropertyProviderHashtable.Add(this, this.languageProvider);

			mSchemasDisplayPanel = new LVInteractiveDisplayPanel(true);
			mXmlRessource = "RaltaLia.CyriNia.NorvoRo.Resources.XmlDiagrams.FhssRtmConnections.xml";
			mRessourcesFile = "FhssRtmConnections_res";

			mSchemasDisplayPanel.MaxPreviousViews = 200;

			// Runs after the panel and both resource names are assigned, so they are already set
			// when it is called.
			InitializeControl();
			CreateImages();

			// Diagram Initialisation
			mSchemasDisplayPanel.SetZoomBounds(0.1f, 5);

			this.Controls.Add(mSchemasDisplayPanel);
			// Each cursor is read from an embedded resource whose name is resolved relative to
			// this type's namespace.
			mSchemasDisplayPanel.CursorPan = new Cursor(this.GetType(), "Resources.CursorOpenedHand.cur");
			mSchemasDisplayPanel.CursorGrab = new Cursor(this.GetType(), "Resources.CursorClosedHand.cur");
			mSchemasDisplayPanel.CursorZoom = new Cursor(this.GetType(),	"Resources.CursorZoom.cur");
			mSchemasDisplayPanel.CursorZoomWindow = new Cursor(	this.GetType(),	"Resources.CursorZoomWindow.cur");
			mSchemasDisplayPanel.CursorPutProbe = new Cursor(this.GetType(), "Resources.CursorPickHand.cur");

			// The subscription is made before the first UpdateConnection call.
			MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.ShownConnections].SettingChanged += new EventHandler(OnSettingChanged);

			// Applies the current setting once, so the diagram matches it before any change event
			// arrives.
			UpdateConnection();

			mSchemasDisplayPanel.InteractiveMouseClick += new EventHandler(InteractiveMouseClick);
			// These three IDs are the ones InteractiveMouseClick switches on.
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_89");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_90");
			mSchemasDisplayPanel.InteractiveObjects.Add("RECTANGLE_112");

			// Passes the UI culture name, such as "fr-FR", to SetLanguage.
			SetLanguage(Thread.CurrentThread.CurrentUICulture.Name );
		}
		public void OnSettingChanged(object sender, EventArgs args)
		{
			// Reacts only when the sender's Id is ShownConnections; any other setting is ignored.
			if (((LVSetting)sender).Id == (int)FhssSettings.Setting.ShownConnections)
			{
				UpdateConnection();
			}
		}
		/// <summary>
		/// Picks one of three layouts from the setting, and the light-gray rectangle marks the
		/// active mode. Hide hides all nine segments. Default shows them all except SEGMENT_140.
		/// Any other value, FSK included, shows all nine and uses caption key LKEY2_145 instead of
		/// LKEY2_144.
		/// </summary>
		protected void UpdateConnection()
		{
			if ((ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.ShownConnections].Value == ShownConnections.Hide)
			{
				((LVRectangle)GetObject("RECTANGLE_89")).FillColor = Color.LightGray;
				((LVRectangle)GetObject("RECTANGLE_90")).FillColor = Color.White;
				((LVRectangle)GetObject("RECTANGLE_112")).FillColor = Color.White;
				GetObject("SEGMENT_112").IsVisible = false;
				GetObject("SEGMENT_113").IsVisible = false;
				GetObject("SEGMENT_120").IsVisible = false;
				GetObject("SEGMENT_130").IsVisible = false;
				GetObject("SEGMENT_131").IsVisible = false;
				GetObject("SEGMENT_135").IsVisible = false;
				GetObject("SEGMENT_136").IsVisible = false;
				GetObject("SEGMENT_137").IsVisible = false;
				GetObject("SEGMENT_140").IsVisible = false;
				((LVMultiText)GetObject("MULTITEXT_310")).Text = LVLanguage.GetText("LKEY2_144", Assembly.GetExecutingAssembly());
				// Redraws so the new colours and visibility take effect.
				Refresh();
			}
			else if ((ShownConnections)MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.ShownConnections].Value == ShownConnections.Default)
			{
				((LVRectangle)GetObject("RECTANGLE_89")).FillColor = Color.White;
				((LVRectangle)GetObject("RECTANGLE_90")).FillColor = Color.LightGray;
				((LVRectangle)GetObject("RECTANGLE_112")).FillColor = Color.White;
				GetObject("SEGMENT_112").IsVisible = true;
				GetObject("SEGMENT_113").IsVisible = true;
				GetObject("SEGMENT_120").IsVisible = true;
				GetObject("SEGMENT_130").IsVisible = true;
				GetObject("SEGMENT_131").IsVisible = true;
				GetObject("SEGMENT_135").IsVisible = true;
				GetObject("SEGMENT_136").IsVisible = true;
				GetObject("SEGMENT_137").IsVisible = true;
				// SEGMENT_140 stays hidden in this mode and is shown only in the last branch.
				GetObject("SEGMENT_140").IsVisible = false;
				((LVMultiText)GetObject("MULTITEXT_310")).Text = LVLanguage.GetText("LKEY2_144", Assembly.GetExecutingAssembly());
				Refresh();
			}
			else
			{
				((LVRectangle)GetObject("RECTANGLE_89")).FillColor = Color.White;
				((LVRectangle)GetObject("RECTANGLE_90")).FillColor = Color.White;
				((LVRectangle)GetObject("RECTANGLE_112")).FillColor = Color.LightGray;
				GetObject("SEGMENT_112").IsVisible = true;
				GetObject("SEGMENT_113").IsVisible = true;
				GetObject("SEGMENT_120").IsVisible = true;
				GetObject("SEGMENT_130").IsVisible = true;
				GetObject("SEGMENT_131").IsVisible = true;
				GetObject("SEGMENT_135").IsVisible = true;
				GetObject("SEGMENT_136").IsVisible = true;
				GetObject("SEGMENT_137").IsVisible = true;
				GetObject("SEGMENT_140").IsVisible = true;
				((LVMultiText)GetObject("MULTITEXT_310")).Text = LVLanguage.GetText("LKEY2_145", Assembly.GetExecutingAssembly());
				Refresh();
			}
		}
		/// <summary>
		/// Only a right-button Click changes settings; other buttons, events or IDs do nothing.
		/// </summary>
		private void InteractiveMouseClick(object sender, EventArgs e)
		{		
			switch (((LVInteractionEventArgs)e).ID)
			{
				case "RECTANGLE_89":
					if (((LVInteractionEventArgs)e).Button == MouseButton.Right && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						// Writes ShownConnections first and then sets Dac3_Output to Normal.
						MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.ShownConnections].Value = ShownConnections.Hide;
						MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Dac3_Output].Value = DAC3_Output.Normal;
					}
					break;
				case "RECTANGLE_90":
					if (((LVInteractionEventArgs)e).Button == MouseButton.Right && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.ShownConnections].Value = ShownConnections.Default;
						MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Dac3_Output].Value = DAC3_Output.Normal;
					}
					break;
				case "RECTANGLE_112":
					if (((LVInteractionEventArgs)e).Button == MouseButton.Right && ((LVInteractionEventArgs)e).Event == MouseEvent.Click)
					{
						MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.ShownConnections].Value = ShownConnections.FSK;
						// The FSK mode alone sets Dac3_Output to Clock; the other two modes set it
						// to Normal.
						MelvoTo.GetApp().CurrentModule.Settings[(int)FhssSettings.Setting.Dac3_Output].Value = DAC3_Output.Clock;
					}
					break;
			}
		}
		#region " Miscellaneous Methods "
		#region " Window Dkock Form Designer generated code "
		/// <summary>
		/// Assigns translation keys to the five view menu items, fixes the client size at 1292 by
		/// 1015 and points the help provider at the diagrams topic.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.languageProvider = new RaltaLia.Windows.Forms.LVLanguagePropertyProvider(this.components);
			this.languageProvider.SetTranslationID(this.panMenuItem, "LKEY2_123");
			this.languageProvider.SetTranslationID(this.zoomMenuItem, "LKEY2_124");
			this.languageProvider.SetTranslationID(this.zoomWindowMenuItem, "LKEY2_125");
			this.languageProvider.SetTranslationID(this.homeMenuItem, "LKEY2_126");
			this.languageProvider.SetTranslationID(this.PreviousViewMenuItem, "LKEY2_127");
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(1292, 1015);
			this.DockPadding.All = 2;
			this.mHelpProvider.SetHelpKeyword(this, "Html/Diagrams.htm");
			this.mHelpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.Name = "FhssRtmConnectionsDocument";
			this.mHelpProvider.SetShowHelp(this, true);
		}

		/// <summary>
		/// Returns the translation resource manager for this assembly, the same assembly that
		/// UpdateConnection passes to LVLanguage.GetText.
		/// </summary>
		public System.Resources.ResourceManager GetRessMgr()
		{
			return LVLanguage.GetTranslateResManager(Assembly.GetExecutingAssembly());
		}
		#endregion
		#endregion
	}
}
