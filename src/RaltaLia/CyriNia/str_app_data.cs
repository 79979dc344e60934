namespace RaltaLia.CyriNia
{
	public struct str_app_data
	{
	}
}
