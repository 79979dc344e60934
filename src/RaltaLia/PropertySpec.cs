namespace RaltaLia
{
	public class PropertySpec
	{
	}
}
