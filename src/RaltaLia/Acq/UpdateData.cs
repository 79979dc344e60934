namespace RaltaLia.Acq
{
	public delegate void UpdateData(LVAcqData[] aData);
}
