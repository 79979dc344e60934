namespace RaltaLia.Acq
{
	/// <summary>
	/// A controller that fills shared buffers with the acquisition data the hardware streams.
	/// </summary>
	public interface IBufferController
	{
		/// <summary>
		/// Adds a buffer that receives the packets of its data type.
		/// </summary>
		void AddBuffer(LVAcqDataBuffer buffer);

		/// <summary>
		/// Removes a buffer added by <see cref="AddBuffer"/>.
		/// </summary>
		void RemoveBuffer(LVAcqDataBuffer buffer);
	}
}
