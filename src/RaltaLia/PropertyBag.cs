using System;
using System.Collections;
using System.ComponentModel;
using System.Resources;

namespace RaltaLia
{
	/// <summary>
	/// An object that a property grid shows with the properties of <see cref="Properties"/>
	/// instead of its own. The values live elsewhere: the grid reads a value through
	/// <see cref="GetValue"/> and writes one through <see cref="SetValue"/>. Names, groups and
	/// descriptions are translation keys, shown in the language of <see cref="Resources"/>.
	/// </summary>
	public class PropertyBag : ICustomTypeDescriptor
	{
		private PropertySpecCollection mProperties = new PropertySpecCollection();
		private ResourceManager mResources;

		/// <summary>
		/// Raised when the grid reads a property; the handler sets <see cref="PropertySpecEventArgs.Value"/>.
		/// </summary>
		public event PropertySpecEventHandler GetValue;

		/// <summary>
		/// Raised when the grid writes a property with <see cref="PropertySpecEventArgs.Value"/>.
		/// </summary>
		public event PropertySpecEventHandler SetValue;

		public PropertyBag()
		{
		}

		#region Properties
		public PropertySpecCollection Properties
		{
			get { return mProperties; }
		}

		/// <summary>
		/// Gets or sets the translations of the keys; with none the keys are shown.
		/// </summary>
		public ResourceManager Resources
		{
			get { return mResources; }
			set { mResources = value; }
		}
		#endregion

		#region Values
		/// <summary>
		/// Reads the value of <paramref name="spec"/> from the handlers of <see cref="GetValue"/>.
		/// </summary>
		public object OnGetValue(PropertySpec spec)
		{
			PropertySpecEventArgs args = new PropertySpecEventArgs(spec, null);
			if (GetValue != null)
			{
				GetValue(this, args);
			}
			return args.Value;
		}

		/// <summary>
		/// Writes <paramref name="value"/> to <paramref name="spec"/> through the handlers of <see cref="SetValue"/>.
		/// </summary>
		public void OnSetValue(PropertySpec spec, object value)
		{
			if (SetValue != null)
			{
				SetValue(this, new PropertySpecEventArgs(spec, value));
			}
		}
		#endregion

		#region ICustomTypeDescriptor
		public AttributeCollection GetAttributes()
		{
			return TypeDescriptor.GetAttributes(this, true);
		}

		public string GetClassName()
		{
			return TypeDescriptor.GetClassName(this, true);
		}

		public string GetComponentName()
		{
			return TypeDescriptor.GetComponentName(this, true);
		}

		public TypeConverter GetConverter()
		{
			return TypeDescriptor.GetConverter(this, true);
		}

		public EventDescriptor GetDefaultEvent()
		{
			return TypeDescriptor.GetDefaultEvent(this, true);
		}

		public PropertyDescriptor GetDefaultProperty()
		{
			return null;
		}

		public object GetEditor(Type editorBaseType)
		{
			return TypeDescriptor.GetEditor(this, editorBaseType, true);
		}

		public EventDescriptorCollection GetEvents()
		{
			return TypeDescriptor.GetEvents(this, true);
		}

		public EventDescriptorCollection GetEvents(Attribute[] attributes)
		{
			return TypeDescriptor.GetEvents(this, attributes, true);
		}

		/// <summary>
		/// Describes the properties of <see cref="Properties"/> as they are now, attributes included.
		/// </summary>
		public PropertyDescriptorCollection GetProperties()
		{
			ArrayList descriptors = new ArrayList();
			foreach (PropertySpec spec in mProperties)
			{
				descriptors.Add(new PropertySpecDescriptor(this, spec));
			}
			return new PropertyDescriptorCollection((PropertyDescriptor[])descriptors.ToArray(typeof(PropertyDescriptor)));
		}

		public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
		{
			return GetProperties();
		}

		public object GetPropertyOwner(PropertyDescriptor descriptor)
		{
			return this;
		}
		#endregion
	}
}
