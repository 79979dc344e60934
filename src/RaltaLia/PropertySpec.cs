using System;

namespace RaltaLia
{
	/// <summary>
	/// One property that a <see cref="PropertyBag"/> shows in a property grid: its name, group and
	/// description (translation keys), its type, the type converter it is edited with, its
	/// attributes (such as <see cref="System.ComponentModel.ReadOnlyAttribute"/>) and the bounds
	/// that a stepping type converter keeps the value within.
	/// </summary>
	public class PropertySpec
	{
		private string mName;
		private string mCategory;
		private string mDescription;
		private Type mType;
		private string mConverterTypeName;
		private Attribute[] mAttributes;
		private object mUp;
		private object mBottom;

		public PropertySpec(string name, Type type, string category, string description, string converterTypeName)
		{
			mName = name;
			mType = type;
			mCategory = category;
			mDescription = description;
			mConverterTypeName = converterTypeName;
			mAttributes = new Attribute[0];
		}

		#region Properties
		/// <summary>
		/// Gets the name of the property; it identifies the property within its bag.
		/// </summary>
		public string Name
		{
			get { return mName; }
		}

		/// <summary>
		/// Gets the group the property is shown in.
		/// </summary>
		public string Category
		{
			get { return mCategory; }
		}

		public string Description
		{
			get { return mDescription; }
		}

		public Type Type
		{
			get { return mType; }
		}

		/// <summary>
		/// Gets the assembly-qualified name of the type converter the value is edited with, or null.
		/// </summary>
		public string ConverterTypeName
		{
			get { return mConverterTypeName; }
		}

		/// <summary>
		/// Gets or sets the attributes of the property; the grid reads them each time it is filled.
		/// </summary>
		public Attribute[] Attributes
		{
			get { return mAttributes; }
			set { mAttributes = value != null ? value : new Attribute[0]; }
		}

		/// <summary>
		/// Gets or sets the highest value a stepping type converter gives, or null.
		/// </summary>
		public object Up
		{
			get { return mUp; }
			set { mUp = value; }
		}

		/// <summary>
		/// Gets or sets the lowest value a stepping type converter gives, or null.
		/// </summary>
		public object Bottom
		{
			get { return mBottom; }
			set { mBottom = value; }
		}
		#endregion

		/// <summary>
		/// Tells whether the attributes make the property read only.
		/// </summary>
		public bool IsReadOnly
		{
			get
			{
				foreach (Attribute attribute in mAttributes)
				{
					if (attribute is System.ComponentModel.ReadOnlyAttribute)
					{
						return ((System.ComponentModel.ReadOnlyAttribute)attribute).IsReadOnly;
					}
				}
				return false;
			}
		}
	}
}
