using System.Collections;
using System.ComponentModel;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Gives each component of a container a code; a menu shows only the items whose code is among the codes it is set to.
	/// </summary>
	[ProvideProperty("Code", typeof(object))]
	public class LVCodePropertyProvider : Component, IExtenderProvider
	{
		private Hashtable mCodes = new Hashtable();

		public LVCodePropertyProvider()
		{
		}

		public LVCodePropertyProvider(IContainer container)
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
		/// Gets the code of <paramref name="component"/>, or null.
		/// </summary>
		public string GetCode(object component)
		{
			return component == null ? null : (string)mCodes[component];
		}

		public void SetCode(object component, string code)
		{
			if (component != null)
			{
				mCodes[component] = code;
			}
		}
	}
}
