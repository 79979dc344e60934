using System;

namespace RaltaLia.Acq
{
	/// <summary>
	/// A data provider that receives the packets of one data class.
	/// </summary>
	public interface IBasicAcqDataProvider : IAcqDataProvider
	{
		/// <summary>
		/// Starts receiving the packets of <paramref name="dataType"/> (a class derived from
		/// <see cref="LVAcqData"/>), keeping the last <paramref name="count"/> of them.
		/// </summary>
		void InitDataReception(Type dataType, int count);
	}
}
