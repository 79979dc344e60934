namespace RaltaLia.Drawing
{
	public class LVVectorObject
	{
	}
}
