using System;

namespace RaltaLia.Acq
{
	/// <summary>
	/// A packet of acquisition data.
	/// </summary>
	[Serializable]
	public abstract class LVAcqData : ICloneable
	{
		public abstract object Clone();
	}
}
