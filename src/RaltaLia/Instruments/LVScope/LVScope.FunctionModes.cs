namespace RaltaLia.Instruments.LVScope
{
	public partial class LVScope
	{
		/// <summary>
		/// The values of the <see cref="LVScopeSettings.ViewMemories"/> setting as the trace
		/// display reads them: the memories drawn.
		/// </summary>
		public enum LVSCOPE_ACQU_FUNCMODE
		{
			FUNCMODE_DISPL_M1 = (int)LVScopeSettings.ViewMemories.Memory1,
			FUNCMODE_DISPL_M2 = (int)LVScopeSettings.ViewMemories.Memory2,
			FUNCMODE_DISPL_M1_M2 = (int)LVScopeSettings.ViewMemories.Both
		}
	}
}
