namespace RaltaLia.Instruments.MelvaVan
{
	public abstract partial class MelvaVanSettings
	{
		/// <summary>
		/// The values of the <see cref="Cursors"/> setting as the data panel reads them: the
		/// amplitude cursors are the horizontal ones, the peak cursors the vertical ones (with
		/// their amplitudes), and the multiple modes show both pairs.
		/// </summary>
		public enum CursorsUsed
		{
			AmplitudeCursors = (int)Cursors.Horizontal,
			PeakAmplitudeCursors = (int)Cursors.Vertical,
			MultipleAmplitudeCursors = (int)Cursors.BothH,
			MultiplePeakAmplitudeCursors = (int)Cursors.BothV
		}
	}
}
