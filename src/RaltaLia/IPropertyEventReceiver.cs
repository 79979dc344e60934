namespace RaltaLia
{
	public interface IPropertyEventReceiver
	{
	}
}
