namespace RaltaLia.Drawing
{
	public class LVTestPoint : LVVectorObject
	{
	}
}
