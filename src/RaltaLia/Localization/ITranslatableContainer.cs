using System.Resources;

namespace RaltaLia.Localization
{
	/// <summary>
	/// A form or control whose texts are translated with the resources it gives.
	/// </summary>
	public interface ITranslatableContainer
	{
		/// <summary>
		/// Gets the resources that hold the translations of the container's texts.
		/// </summary>
		ResourceManager GetRessMgr();
	}
}
