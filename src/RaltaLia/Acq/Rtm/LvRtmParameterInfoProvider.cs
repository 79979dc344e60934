using System;

namespace RaltaLia.Acq.Rtm
{
    /// <summary>
    /// Provides a base class for IO info providers intended to be used with the LV9431-10 Rtm.
    /// </summary>
	public class LVRtmParameterInfoProvider : MarshalByRefObject, IRtmParameterInfoProvider
	{
		/// <summary>
		/// The array is copied in the constructor, but the property below returns this internal
		/// array itself, so callers can change it.
		/// </summary>
		protected ulong[]         mBaseAddresses;
		
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="baseAddresses">The unique base address of the RTM. It may also contains
		/// base addresses for other modules. In this case, the addresses are ordered from the unique
		/// underlying RTM to the most other external module.</param>
		public LVRtmParameterInfoProvider(ulong [] baseAddresses)
		{
			mBaseAddresses = new ulong[baseAddresses.Length];
			Array.Copy(baseAddresses, 0, mBaseAddresses, 0, baseAddresses.Length);
		}
		
		/// <summary>
		/// Gets the unique base address.
		/// </summary>
		public ulong[] BaseAddresses
		{
			get { return (mBaseAddresses); }
		}
		
		/// <summary>
		/// Gets the address of the parameter.
		/// </summary>
		/// <param name="param">The parameter to get the address for.</param>
		/// <returns>An address for the given parameter.</returns>
		public virtual uint GetParamAddress(int param)
		{
			// The base class maps every parameter to address 0 and size 0, so Read returns 0 and
			// Write does nothing until a subclass overrides these.
			return 0;
		}

		public virtual int GetParamSize(int param)
		{
			return 0;
		}
		
		/// <summary>
		/// Gets the offset of the StartFlag, which must placed before all IO parameters.
		/// </summary>
		/// <returns>The offset.</returns>
		public static int GetStartFlagOffset()
		{
			// Always returns 0 here; the value is what gets passed to KillRtmServer as the start
			// flag address.
			return 0;
		}
	}
}
