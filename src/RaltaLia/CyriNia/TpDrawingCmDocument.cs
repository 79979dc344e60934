namespace RaltaLia.CyriNia
{
	/// <summary>
	/// A diagram document with test points and the diagram context menu: the documents that
	/// place probes derive from it. It is <see cref="DrawingCmDocument"/>, which already holds
	/// the context menu on a document with test points.
	/// </summary>
	public class TpDrawingCmDocument : DrawingCmDocument
	{
	}
}
