using System.Resources;

namespace RaltaLia.Localization
{
	/// <summary>
	/// A translatable container whose inherited controls take their texts from the resources of
	/// its base class.
	/// </summary>
	public interface ITranslatableHeritedContainer
	{
		/// <summary>
		/// Gets the resources that hold the translations of the inherited controls' texts.
		/// </summary>
		ResourceManager GetHeritedRessMgr();
	}
}
