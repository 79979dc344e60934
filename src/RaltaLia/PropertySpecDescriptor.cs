using System;
using System.ComponentModel;
using System.Reflection;
using RaltaLia.Localization;

namespace RaltaLia
{
	/// <summary>
	/// Describes a <see cref="PropertySpec"/> to a property grid: its value is read and written
	/// through the <see cref="PropertyBag"/>, whatever component the grid passes, and its texts
	/// are the translations of the spec's keys.
	/// </summary>
	public class PropertySpecDescriptor : PropertyDescriptor
	{
		private PropertyBag mBag;
		private PropertySpec mSpec;

		/// <summary>
		/// The descriptor's name joins the spec's group and name: Mono's property grid shows only the
		/// first of several properties of one name (two generators' "Frequency", say).
		/// </summary>
		public PropertySpecDescriptor(PropertyBag bag, PropertySpec spec)
			: base(spec.Category + "." + spec.Name, spec.Attributes)
		{
			mBag = bag;
			mSpec = spec;
		}

		public PropertySpec Spec
		{
			get { return mSpec; }
		}

		#region Texts
		public override string DisplayName
		{
			get { return Translate(mSpec.Name); }
		}

		public override string Category
		{
			get { return Translate(mSpec.Category); }
		}

		public override string Description
		{
			get { return Translate(mSpec.Description); }
		}

		private string Translate(string key)
		{
			if (key == null || mBag.Resources == null)
			{
				return key;
			}
			return LVLanguage.GetText(key, mBag.Resources);
		}
		#endregion

		#region Value
		public override Type ComponentType
		{
			get { return typeof(PropertyBag); }
		}

		public override Type PropertyType
		{
			get { return mSpec.Type; }
		}

		public override bool IsReadOnly
		{
			get { return mSpec.IsReadOnly; }
		}

		/// <summary>
		/// Gets the converter named by the spec, a translating one for an enum, or the type's own.
		/// </summary>
		public override TypeConverter Converter
		{
			get
			{
				if (mSpec.ConverterTypeName != null)
				{
					Type type = FindType(mSpec.ConverterTypeName);
					if (type != null)
					{
						return (TypeConverter)Activator.CreateInstance(type);
					}
				}
				if (mSpec.Type != null && mSpec.Type.IsEnum)
				{
					return new LVEnumTypeConverter(mSpec.Type);
				}
				return TypeDescriptor.GetConverter(mSpec.Type);
			}
		}

		public override bool CanResetValue(object component)
		{
			return false;
		}

		public override void ResetValue(object component)
		{
		}

		public override bool ShouldSerializeValue(object component)
		{
			return false;
		}

		public override object GetValue(object component)
		{
			return mBag.OnGetValue(mSpec);
		}

		public override void SetValue(object component, object value)
		{
			mBag.OnSetValue(mSpec, value);
			OnValueChanged(component, EventArgs.Empty);
		}
		#endregion

		/// <summary>
		/// Finds a type by its assembly-qualified name; a type named with an assembly that the
		/// suite builds into another one is found by its full name among the loaded assemblies.
		/// </summary>
		public static Type FindType(string name)
		{
			Type type = Type.GetType(name, false);
			if (type != null)
			{
				return type;
			}
			string fullName = name.Split(',')[0].Trim();
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				type = assembly.GetType(fullName, false);
				if (type != null)
				{
					return type;
				}
			}
			return null;
		}
	}
}
