using System;

namespace RaltaLia.AcqInterfaces
{
	/// <summary>
	/// Creates and keeps the objects of a component, found by the interface or class they
	/// provide; a component serves its factory to other processes through remoting.
	/// </summary>
	public interface IFactory
	{
		/// <summary>
		/// Creates (or gets the kept) object that provides <paramref name="interfaceType"/>.
		/// </summary>
		object CreateInstance(Type interfaceType, object[] args);

		/// <summary>
		/// Gets the kept object that provides <paramref name="type"/>, or null.
		/// </summary>
		object GetInstanceOf(Type type);

		/// <summary>
		/// Creates the object number <paramref name="index"/> of those that provide <paramref name="interfaceType"/>.
		/// </summary>
		object CreateMultiInstance(Type interfaceType, int index, object[] args);

		object GetMultiInstanceOf(Type type, int index);

		int GetNbInstance(Type type);

		void RemoveInstance(Type type, int index);
	}
}
