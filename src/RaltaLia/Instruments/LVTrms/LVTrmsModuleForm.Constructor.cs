using System;
using RaltaLia.Windows.Forms;

namespace RaltaLia.Instruments.LVTrms
{
	public partial class LVTrmsModuleForm
	{
		/// <summary>
		/// Builds the true-RMS meter's window, owned by <paramref name="hParent"/> (zero for
		/// none): its menus, tool bar and status bar, and the form that shows the reading.
		/// </summary>
		public LVTrmsModuleForm(IntPtr hParent)
			: base(hParent)
		{
			InitializeComponent();
			trmsDisplayForm = new LVTrmsDisplayForm();
			aboutForm = new LVAboutForm();
		}
	}
}
