namespace RaltaLia.CyriNia
{
	/// <summary>
	/// The application's own block, at the last address of the information block
	/// (<see cref="str_app_data_ptr.uiAppData"/>). Its layout belongs to each application: the
	/// ADSL one, for instance, describes it with <see cref="st_specifications_tp"/>.
	/// </summary>
	public struct str_app_data
	{
	}
}
