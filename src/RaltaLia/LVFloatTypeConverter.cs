namespace RaltaLia
{
	public class LVFloatTypeConverter : System.ComponentModel.TypeConverter
	{
	}
}
