namespace RaltaLia.Windows.Forms
{
	public delegate void KnobButtonChanged(KnobButtonEventArgs e);
}
