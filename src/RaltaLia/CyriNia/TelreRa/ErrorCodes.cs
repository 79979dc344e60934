namespace RaltaLia.CyriNia.TelreRa
{
	/// <summary>
	/// The results of the BPSK module's start.
	/// </summary>
	public class ErrorCodes
	{
		/// <summary>
		/// The module started.
		/// </summary>
		public const int NONE = 0;

		private ErrorCodes()
		{
		}
	}
}
