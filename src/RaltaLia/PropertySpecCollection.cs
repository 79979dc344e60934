using System.Collections;

namespace RaltaLia
{
	/// <summary>
	/// The properties of a <see cref="PropertyBag"/>, in the order they were added.
	/// </summary>
	public class PropertySpecCollection : CollectionBase
	{
		public PropertySpec this[int index]
		{
			get { return (PropertySpec)List[index]; }
		}

		public int Add(PropertySpec spec)
		{
			return List.Add(spec);
		}

		/// <summary>
		/// Gets the property named <paramref name="name"/>, or null.
		/// </summary>
		public PropertySpec this[string name]
		{
			get
			{
				foreach (PropertySpec spec in List)
				{
					if (spec.Name == name)
					{
						return spec;
					}
				}
				return null;
			}
		}
	}
}
