namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// A place on a graphic panel: the plot in the centre or one of the four strips around it.
	/// For an axis it also gives the direction the axis runs (north and south: horizontal; east
	/// and west: vertical) and the side its numbers are written on. The arrow names tell the way a
	/// marker placed in a strip points to reach the plot: a marker pointing right sits in the west
	/// strip, one pointing up in the south strip.
	/// </summary>
	public enum Orientation
	{
		Center = 0,
		NoOrientation = 0,
		CENTER = 0,
		MAIN = 0,
		North = 1,
		Horizontal = 1,
		HORIZONTAL = 1,
		Bottom = 1,
		South = 2,
		SOUTH = 2,
		Up = 2,
		East = 3,
		Vertical = 3,
		VERTICAL = 3,
		Left = 3,
		West = 4,
		WEST = 4,
		Right = 4
	}
}
