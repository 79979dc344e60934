namespace RaltaLia.Drawing
{
	public class LVMultiText : LVVectorObject
	{
	}
}
