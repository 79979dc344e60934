using System;

namespace RaltaLia.Windows.GuiComponents
{
	/// <summary>
	/// The main window of a module.
	/// </summary>
	public class LVModuleForm : RaltaLia.Windows.Forms.LVForm
	{
		protected virtual void Initialize()
		{
		}

		protected virtual void OnMenuItemClick(object sender, EventArgs e)
		{
		}

		protected virtual void OnMenuPopUp(object sender, EventArgs e)
		{
		}
	}
}
