namespace RaltaLia.Windows.Forms
{
	public enum Orientation
	{
	}
}
