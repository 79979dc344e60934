namespace RaltaLia.SignalMaster
{
	public class LVSMManager
	{
	}
}
