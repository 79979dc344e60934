using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Resources;
using RaltaLia.Localization;

namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Gives each control or menu item of a container a translation key; translating the
	/// container sets each one's text to the key's text in the current language.
	/// </summary>
	[ProvideProperty("TranslationID", typeof(object))]
	public class LVLanguagePropertyProvider : Component, IExtenderProvider
	{
		private Hashtable mIds = new Hashtable();
		private ArrayList mOrder = new ArrayList();

		public LVLanguagePropertyProvider()
		{
		}

		public LVLanguagePropertyProvider(IContainer container)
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
		/// Gets the translation key of <paramref name="component"/>, or null.
		/// </summary>
		public string GetTranslationID(object component)
		{
			return (string)mIds[component];
		}

		/// <summary>
		/// Sets the translation key of <paramref name="component"/>; null or "" removes it.
		/// </summary>
		public void SetTranslationID(object component, string id)
		{
			if (component == null)
			{
				return;
			}
			if (id == null || id.Length == 0)
			{
				mIds.Remove(component);
				mOrder.Remove(component);
				return;
			}
			if (!mIds.ContainsKey(component))
			{
				mOrder.Add(component);
			}
			mIds[component] = id;
		}

		/// <summary>
		/// Sets the text of every component with a key to the key's text, taken from the
		/// resources of <paramref name="container"/> (and of its base class for an
		/// <see cref="ITranslatableHeritedContainer"/>).
		/// </summary>
		public void Translate(object container)
		{
			ResourceManager own = null;
			ResourceManager herited = null;
			if (container is ITranslatableContainer)
			{
				own = ((ITranslatableContainer)container).GetRessMgr();
			}
			if (container is ITranslatableHeritedContainer)
			{
				herited = ((ITranslatableHeritedContainer)container).GetHeritedRessMgr();
			}
			if (own == null && container != null)
			{
				own = LVLanguage.GetTranslateResManager(container.GetType().Assembly);
			}
			foreach (object component in mOrder.ToArray())
			{
				string id = (string)mIds[component];
				string text = LVLanguage.GetText(id, own);
				if (text == id && herited != null)
				{
					text = LVLanguage.GetText(id, herited);
				}
				SetText(component, text);
			}
		}

		private static void SetText(object component, string text)
		{
			PropertyInfo property = component.GetType().GetProperty("Text", BindingFlags.Public | BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null);
			if (property != null && property.CanWrite)
			{
				try
				{
					property.SetValue(component, text, null);
				}
				catch (TargetInvocationException)
				{
				}
			}
		}
	}
}
