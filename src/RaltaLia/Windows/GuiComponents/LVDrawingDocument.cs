using System;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using RaltaLia.Drawing;

namespace RaltaLia.Windows.GuiComponents
{
	/// <summary>
	/// A dockable document that shows a diagram. A derived document creates
	/// <see cref="mSchemasDisplayPanel"/>, names the diagram resource in
	/// <see cref="mXmlRessource"/> and the translations of its texts in
	/// <see cref="mRessourcesFile"/>, then calls <see cref="InitializeControl"/>.
	/// </summary>
	public class LVDrawingDocument : RaltaLia.DockContent
	{
		/// <summary>
		/// The panel that shows the diagram.
		/// </summary>
		protected LVInteractiveDisplayPanel mSchemasDisplayPanel;
		/// <summary>
		/// The name of the embedded XML resource that holds the diagram.
		/// </summary>
		protected string mXmlRessource;
		/// <summary>
		/// The name of the translations of the diagram's texts, a resource beside the diagram.
		/// </summary>
		protected string mRessourcesFile;

		#region Properties
		/// <summary>
		/// Gets the panel that shows the diagram.
		/// </summary>
		public LVInteractiveDisplayPanel PanelControl
		{
			get { return mSchemasDisplayPanel; }
		}

		/// <summary>
		/// Gets whether this is the active document of its dock panel: the one its document pane
		/// shows. The panel's own ActiveDocument follows the keyboard focus, which Mono never
		/// gives a document that is shown again (Show, Activate).
		/// </summary>
		public bool IsActiveDocument
		{
			get { return DockPanel != null && DockPanel.ActiveDocumentPane != null && DockPanel.ActiveDocumentPane.ActiveContent == this; }
		}
		#endregion

		#region Diagram
		/// <summary>
		/// Fills the document with the display panel and loads the diagram into it.
		/// </summary>
		protected virtual void InitializeControl()
		{
			mSchemasDisplayPanel.Dock = DockStyle.Fill;
			using (Stream stream = GetType().Assembly.GetManifestResourceStream(mXmlRessource))
			{
				if (stream == null)
				{
					throw new MissingManifestResourceException(mXmlRessource);
				}
				mSchemasDisplayPanel.LoadDrawing(stream);
			}
		}

		/// <summary>
		/// Gets the object of the diagram named <paramref name="name"/>, or null.
		/// </summary>
		public LVVectorObject GetObject(string name)
		{
			return mSchemasDisplayPanel.GetObject(name);
		}

		/// <summary>
		/// Sets whether a language change translates the text named <paramref name="name"/>.
		/// </summary>
		public void SetDoTranslation(string name, bool doTranslation)
		{
			((LVMultiText)GetObject(name)).DoTranslation = doTranslation;
		}

		public void AutoFitDrawing()
		{
			mSchemasDisplayPanel.AutoFitDrawing();
		}

		/// <summary>
		/// Fits the diagram once the document is docked and sized, when its module window loads.
		/// </summary>
		public void AutoFitDrawingFirstTime()
		{
			mSchemasDisplayPanel.AutoFitDrawing();
		}

		public void PreviousView()
		{
			mSchemasDisplayPanel.PreviousView();
		}

		public void PanMode()
		{
			mSchemasDisplayPanel.PanMode();
		}

		public void ZoomMode()
		{
			mSchemasDisplayPanel.ZoomMode();
		}

		public void ZoomWindowMode()
		{
			mSchemasDisplayPanel.ZoomWindowMode();
		}
		#endregion

		#region Translation
		/// <summary>
		/// Translates the document's texts; the language is the one of the user interface
		/// culture.
		/// </summary>
		public void SetLanguage(string language)
		{
			OnTranslate(this, EventArgs.Empty);
		}

		/// <summary>
		/// Translates the document's texts and the diagram's texts, each found under the name
		/// of its object in <see cref="mRessourcesFile"/>. A text with no translation stays as it
		/// is, and so does every text when the translations are absent.
		/// </summary>
		public override void OnTranslate(object sender, EventArgs e)
		{
			base.OnTranslate(sender, e);
			ResourceManager resources = DiagramResources();
			if (resources == null || mSchemasDisplayPanel == null)
			{
				return;
			}
			for (int l = 0; mSchemasDisplayPanel.GetLayer(l) != null; l++)
			{
				LVGraphicLayer layer = mSchemasDisplayPanel.GetLayer(l);
				for (int i = 0; i < layer.Count; i++)
				{
					LVMultiText text = layer[i] as LVMultiText;
					if (text != null && text.DoTranslation && text.Name.Length > 0)
					{
						string translation = resources.GetString(text.Name);
						if (translation != null)
						{
							text.Text = translation;
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets the translations of the diagram's texts, kept beside the diagram resource, or
		/// null when the assembly has none.
		/// </summary>
		private ResourceManager DiagramResources()
		{
			if (mXmlRessource == null || mRessourcesFile == null)
			{
				return null;
			}
			string folder = mXmlRessource.Substring(0, mXmlRessource.LastIndexOf('.'));
			folder = folder.Substring(0, folder.LastIndexOf('.') + 1);
			string baseName = folder + mRessourcesFile;
			Assembly assembly = GetType().Assembly;
			if (assembly.GetManifestResourceInfo(baseName + ".resources") == null)
			{
				return null;
			}
			return new ResourceManager(baseName, assembly);
		}
		#endregion
	}
}
