namespace RaltaLia.CyriNia
{
	public interface IGeneratorController
	{
	}
}
