using System;

namespace RaltaLia.Acq
{
	/// <summary>
	/// A packet of acquisition data: the bytes of one frame of the hardware's stream, which the
	/// derived classes read their values from.
	/// </summary>
	[Serializable]
	public abstract class LVAcqData : ICloneable
	{
		/// <summary>
		/// The bytes of the packet; its length is the size the derived class gives.
		/// </summary>
		protected byte[] mData;

		protected LVAcqDataType mDataType;

		/// <param name="dataType">The type of the packets of the derived class.</param>
		/// <param name="size">The size of the packet in bytes.</param>
		protected LVAcqData(LVAcqDataType dataType, int size)
		{
			mDataType = dataType;
			mData = new byte[size];
		}

		/// <summary>
		/// Gets the type of the packet.
		/// </summary>
		public LVAcqDataType DataType
		{
			get { return mDataType; }
		}

		/// <summary>
		/// Fills the packet with <paramref name="count"/> bytes of <paramref name="buffer"/> from
		/// <paramref name="offset"/>; bytes past the packet's size are dropped and a shorter frame
		/// leaves the rest at zero.
		/// </summary>
		public void SetData(byte[] buffer, int offset, int count)
		{
			Array.Copy(buffer, offset, mData, 0, Math.Min(count, mData.Length));
		}

		public abstract object Clone();
	}
}
