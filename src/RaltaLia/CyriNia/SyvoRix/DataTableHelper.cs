namespace RaltaLia.CyriNia.SyvoRix
{
	public class DataTableHelper
	{
		public virtual string VariableName
		{
			get { return null; }
			set { }
		}

		public virtual void RefreshData()
		{
		}

		public virtual void Show()
		{
		}

		protected virtual void WriteData()
		{
		}
	}
}
