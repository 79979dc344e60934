namespace RaltaLia.Acq
{
	public class SerialUSBAdapterInfo
	{
	}
}
