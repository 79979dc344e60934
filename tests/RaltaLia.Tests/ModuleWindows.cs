using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace RaltaLia.Tests
{
	/// <summary>
	/// Closes a module window the way the program's exit does for good: its documents go with it,
	/// so that their timers and language handlers don't run into later tests.
	/// </summary>
	internal static class ModuleWindows
	{
		public static void Close(Form form)
		{
			if (form == null)
			{
				return;
			}
			List<Form> contents = new List<Form>();
			// The trainer's window also keeps the documents it has not shown yet.
			FieldInfo documents = typeof(RaltaLia.CyriNia.CyriNiaModuleFrm).GetField("drawingDocs", BindingFlags.NonPublic | BindingFlags.Instance);
			if (form is RaltaLia.CyriNia.CyriNiaModuleFrm && documents != null)
			{
				foreach (object document in (System.Collections.IList)documents.GetValue(form))
				{
					contents.Add((Form)document);
				}
			}
			Collect(form, contents);
			foreach (Form content in contents)
			{
				if (!content.IsDisposed)
				{
					content.Dispose();
				}
			}
			form.Dispose();
		}

		private static void Collect(Control control, List<Form> contents)
		{
			if (control is DockPanel)
			{
				foreach (IDockContent content in ((DockPanel)control).Contents)
				{
					contents.Add(content.DockHandler.Form);
				}
			}
			foreach (Control child in control.Controls)
			{
				Collect(child, contents);
			}
		}
	}
}
