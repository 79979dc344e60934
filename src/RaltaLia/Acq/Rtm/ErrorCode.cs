/*
 * Failure kinds that RTM controllers report. Members take implicit values from zero in the order
 * declared.
 */
namespace RaltaLia.Acq.Rtm
{
	/// <summary>
	/// Description of ErrorCode.
	/// </summary>
	public enum ErrorCode
	{
		IpNotFound,
		RtmLocked,
		NotConnected,
		Unknown,
		FileNotFound,
		FirmwareObselete,
		InvalidDSPAdress,
		WrongModelDeclared,
		TcpKillPortOutOfRange,
		pswdEntryRejected
	};
}
