/*
 * Searches the broadcast domain of each network adapter for boards and copies each native
 * detection entry returned into a new LVSMDetectInfo, filling the caller's array up to
 * iMaxDetection.
 */
using System;
using System.Collections;
using System.Net;
using RaltaLia.Net.Info;
using RaltaLia.SignalMaster.DataStructure;

namespace RaltaLia.SignalMaster
{
	public partial class DrariTor
	{
		/// <summary>
		/// Detects the boards on the network of every adapter, as <see cref="Detect"/> does, and
		/// gives what each board tells of itself (name, address, DSP and FPGA).
		/// </summary>
		/// <returns>The number of boards that answered.</returns>
		public static unsafe int DetectV2(LVSMTransport iTransportTemplate, LVSMDetectInfo[] oDetectInfo, int iMaxDetection)
		{
			// One native buffer of iMaxDetection entries is reused for every adapter and freed
			// before returning.
			_smDetectInfo* tInfoList = (_smDetectInfo*)Module1.new_array((uint)(iMaxDetection * sizeof(_smDetectInfo)));
			ArrayList tFound = new ArrayList();
			ArrayList tIpAdds = NetworkConfiguration.GetTCPIPSettings();
			for (int lAdapter = 0; lAdapter < tIpAdds.Count; lAdapter++)
			{
				IPAddress IPAdd = (tIpAdds[lAdapter] as NetworkConfiguration.AdapterTCPIPSettings).Ips[0];
				IPAddress SubnetMask = (tIpAdds[lAdapter] as NetworkConfiguration.AdapterTCPIPSettings).SubnetMasks[0];
				if (IPAdd.Address == 0)
				{
					continue;
				}
				byte[] tBroadcast = IPAdd.GetAddressBytes();
				for (int iIP = 0; iIP < tBroadcast.Length; iIP++)
				{
					tBroadcast[iIP] |= (byte)~SubnetMask.GetAddressBytes()[iIP];
				}
				iTransportTemplate.SetHisIPAdd(tBroadcast);
				int tDetected = Module1.sm_detect_info(iTransportTemplate.mSMTransport, tInfoList, iMaxDetection);
				for (int iEntry = 0; iEntry < tDetected && iEntry < iMaxDetection; iEntry++)
				{
					LVSMDetectInfo tInfo = new LVSMDetectInfo();
					*tInfo.mSMDetectInfo = tInfoList[iEntry];
					tFound.Add(tInfo);
				}
			}
			for (int iInfo = 0; iInfo < tFound.Count && iInfo < iMaxDetection; iInfo++)
			{
				oDetectInfo[iInfo] = (LVSMDetectInfo)tFound[iInfo];
			}
			Module1.delete_array(tInfoList);
			// Boards beyond iMaxDetection across all adapters are dropped, so the result never
			// exceeds iMaxDetection.
			return Math.Min(tFound.Count, iMaxDetection);
		}
	}
}
