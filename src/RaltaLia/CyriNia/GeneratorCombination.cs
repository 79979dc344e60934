namespace RaltaLia.CyriNia
{
	public enum GeneratorCombination
	{
	}
}
