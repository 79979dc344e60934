/*
 * Names the sets of buttons a message box can offer, from a lone Ok to retry, stand-alone and quit
 * choices.
 */
namespace RaltaLia.Windows.Forms
{
	/// <summary>
	/// Summary description for LVRtmMessageBoxButtons.
	/// </summary>
	public enum LVRtmMessageBoxButtons
	{
		Ok,
		OkCancel,
		YesNo,
		YesNoCancel,
		AbordRetryIgnore,
		RetryCancel,
		RetryOkCancel,
		ConnectStandAlone,
		ReconnectStandAlone,
		RetryStandAloneQuit,
		OkQuit
    }
}
