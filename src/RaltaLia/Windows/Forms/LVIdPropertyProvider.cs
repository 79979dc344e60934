using System.Collections;
using System.ComponentModel;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Gives each component of a container an identifier that menus and handlers use to tell items apart.
	/// </summary>
	[ProvideProperty("Id", typeof(object))]
	public class LVIdPropertyProvider : Component, IExtenderProvider
	{
		private Hashtable mIds = new Hashtable();

		public LVIdPropertyProvider()
		{
		}

		public LVIdPropertyProvider(IContainer container)
		{
			if (container != null)
			{
				container.Add(this);
			}
		}

		public bool CanExtend(object extendee)
		{
			return extendee is Component;
		}

		/// <summary>
		/// Gets the id of <paramref name="component"/>, or null.
		/// </summary>
		public string GetId(object component)
		{
			return component == null ? null : (string)mIds[component];
		}

		public void SetId(object component, string id)
		{
			if (component != null)
			{
				mIds[component] = id;
			}
		}
	}
}
