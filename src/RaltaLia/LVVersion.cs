namespace RaltaLia
{
	public class LVVersion
	{
	}
}
