using System.Reflection;
using RaltaLia.Localization;

namespace RaltaLia.CyriNia.SyvoRix
{
	/// <summary>
	/// Window of a constellation table: one row per tone, in the order of the tone order table,
	/// with the tone's number of bits and its values.
	/// </summary>
	public class ConstellationTableForm : TableForm
	{
		/// <summary>
		/// Whether the values may be edited.
		/// </summary>
		public enum EditMode
		{
			ReadOnly,
			Edition
		}

		private EditMode mDisplayMode = EditMode.ReadOnly;

		public ConstellationTableForm()
		{
			Table.HeaderTitleText(0, LVLanguage.GetText("LKEY2_289", Assembly.GetExecutingAssembly()));
			Table.HeaderTitleText(1, LVLanguage.GetText("LKEY2_290", Assembly.GetExecutingAssembly()));
		}

		/// <summary>
		/// Whether the values may be edited.
		/// </summary>
		public EditMode DisplayMode
		{
			get { return mDisplayMode; }
			set
			{
				mDisplayMode = value;
				Table.ReadOnly = value == EditMode.ReadOnly;
				Table.Columns[0].ReadOnly = true;
			}
		}
	}
}
