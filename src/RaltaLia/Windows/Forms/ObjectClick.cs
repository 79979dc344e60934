namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A mouse button went down in one place of a graphic panel; x and y are in panel pixels and
	/// obj holds the drawables of that place under the mouse.
	/// </summary>
	public delegate void ObjectClick(object sender, int x, int y, LVGraphicDrawable[] obj);
}
