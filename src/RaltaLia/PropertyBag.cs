namespace RaltaLia
{
	public class PropertyBag
	{
	}
}
