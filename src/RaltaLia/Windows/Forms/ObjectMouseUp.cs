namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// The mouse button pressed in one place of a graphic panel was released.
	/// </summary>
	public delegate void ObjectMouseUp();
}
