namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// The mouse moved with its button held after a press in one place of a graphic panel; x and
	/// y are in panel pixels.
	/// </summary>
	public delegate void ObjectMove(object sender, int x, int y);
}
