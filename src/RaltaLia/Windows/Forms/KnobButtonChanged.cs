namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Handles a change of a knob's value.
	/// </summary>
	public delegate void KnobButtonChanged(KnobButtonEventArgs e);
}
