using System.Collections;
using RaltaLia.Drawing;

namespace RaltaLia.Windows.GuiComponents
{
	/// <summary>
	/// A layer of a diagram: its objects, drawn in list order. The diagram files list them by
	/// increasing drawing order.
	/// </summary>
	public class LVGraphicLayer
	{
		private ArrayList mObjects = new ArrayList();

		/// <summary>
		/// Gets the number of objects.
		/// </summary>
		public int Count
		{
			get { return mObjects.Count; }
		}

		public LVVectorObject this[int index]
		{
			get { return (LVVectorObject)mObjects[index]; }
		}

		/// <summary>
		/// Adds an object at the end, drawn over the others.
		/// </summary>
		public void Add(LVVectorObject item)
		{
			mObjects.Add(item);
		}

		/// <summary>
		/// Inserts an object at <paramref name="index"/>; <see cref="Count"/> adds it at the end.
		/// </summary>
		public void AddAt(LVVectorObject item, int index)
		{
			mObjects.Insert(index, item);
		}

		/// <summary>
		/// Gets the index of the first object whose drawing order is higher than
		/// <paramref name="drawingOrder"/>, or <see cref="Count"/> when there is none.
		/// </summary>
		public int FindFirstIndexWithHigherDrawingOrder(float drawingOrder)
		{
			for (int i = 0; i < mObjects.Count; i++)
			{
				if (((LVVectorObject)mObjects[i]).DrawingOrder > drawingOrder)
				{
					return i;
				}
			}
			return mObjects.Count;
		}
	}
}
