/*
 * Keeps one process-wide instance that starts the native SignalMaster layer through sm_init and
 * stops it through sm_quit, and hands out LVSMConnection objects held in a list. Detect is static
 * and independent of that instance: it runs sm_detect once per local adapter with the template's
 * remote address set to that adapter's subnet broadcast address. It then converts the native
 * results into LVSMTransport objects, drops unknown types and copies at most iMaxDetection of them
 * to the caller's array.
 */
using System;
using RaltaLia.Net.Info;
using System.Runtime.InteropServices;
using RaltaLia.SignalMaster.DataStructure;
using RaltaLia.SignalMaster.Exceptions;
using System.Collections;
using System.Net;

namespace RaltaLia.SignalMaster
{
	public partial class DrariTor : IDisposable
	{
		/* SignalMaster Methods */

		private static bool mInstanceCreated = false;
		private static DrariTor mInstance;

		/// <summary>
		/// Holds every connection from CreateConnection so they stay referenced for the instance's
		/// lifetime.
		/// </summary>
		private ArrayList mConnections;

		private DrariTor()
		{
			this.mConnections = new ArrayList();

			// A nonzero return aborts construction with an LVSMException carrying that code.
			int tReturnCode = Module1.sm_init();

			if (tReturnCode != 0)
			{
				throw new LVSMException(tReturnCode);
			}
			GC.KeepAlive(this);
		}

		private void Destroy()
		{
			// The flag is cleared before sm_quit, so even if shutdown fails and throws, the next
			// CreateInstance builds a new instance and calls sm_init again.
			mInstanceCreated = false;
			int tReturnCode = Module1.sm_quit();

			if (tReturnCode != 0)
			{
				throw new LVSMException(tReturnCode);
			}
			GC.KeepAlive(this);
		}

		public static DrariTor CreateInstance()
		{
			if (!mInstanceCreated)
			{
				// The flag is set only after the constructor succeeds, so if sm_init throws, a later
				// call retries the initialisation.
				mInstance = new DrariTor();
				mInstanceCreated = true;
				return mInstance;
			}
			else
				return mInstance;
		}
		public LVSMConnection CreateConnection()
		{
			int tIndex = this.mConnections.Add(new LVSMConnection());
			LVSMConnection tConnection = this.mConnections[tIndex] as LVSMConnection;
			GC.KeepAlive(this);
			return tConnection;
		}
		public static unsafe int Detect(LVSMTransport iTransportTemplate, LVSMTransport[] oTransportList, int iMaxDetection)
		{
			int tCount = 0;

			int tNumberOfBytesToAllocate = 0;
			// Guards the multiplication against overflow; an oversize count becomes -1, which the
			// uint cast passes on as uint.MaxValue.
			if ((uint)iMaxDetection <= (uint.MaxValue / (uint)sizeof(smTransport)))
			{
				tNumberOfBytesToAllocate = iMaxDetection * sizeof(smTransport);
			}
			else
			{
				tNumberOfBytesToAllocate = -1;
			}
			smTransport* tSMTransportList = (smTransport*)Module1.new_array((uint)tNumberOfBytesToAllocate);
			ArrayList tGlobalDetection = new ArrayList();
			ArrayList tIpAdds = NetworkConfiguration.GetTCPIPSettings();
			for (var lSubnetAdd = 0; lSubnetAdd < tIpAdds.Count; lSubnetAdd++)
			{
				// Only the first address and first mask of each adapter are used.
				IPAddress IPAdd = (tIpAdds[lSubnetAdd] as NetworkConfiguration.AdapterTCPIPSettings).Ips[0];
				IPAddress SubnetMask = (tIpAdds[lSubnetAdd] as NetworkConfiguration.AdapterTCPIPSettings).SubnetMasks[0];
				if (IPAdd.Address != 0)
				{
					byte[] lSubnetAdd_byteIP = new byte[(IPAdd.GetAddressBytes()).Length];
					for (var iIP = 0; iIP < IPAdd.GetAddressBytes().Length; iIP++)
					{
						uint bit = (uint)~(SubnetMask.GetAddressBytes()[iIP]);
						byte result = (byte)(IPAdd.GetAddressBytes()[iIP] | bit);
						lSubnetAdd_byteIP[iIP] = result;
					}

					iTransportTemplate.SetHisIPAdd(lSubnetAdd_byteIP);
					// The same native buffer is reused for every adapter, so each adapter's
					// results are copied out before the next call overwrites them.
					int tDetected = Module1.sm_detect(iTransportTemplate.mSMTransport, tSMTransportList, iMaxDetection);
					// Counts every entry the native call reports. That includes entries later
					// dropped for an unknown type or cut off by iMaxDetection; the return value is
					// recounted from what is written to oTransportList.
					tCount += tDetected;
					if (tDetected > 0)
					{
						for (int iEntry = 0; iEntry < tDetected; iEntry++)
						{
							smTransport* tST = tSMTransportList + iEntry;
							int tIndex = tGlobalDetection.Add(new LVSMTransport());
							(tGlobalDetection[tIndex] as LVSMTransport).SetBaud((uint)tST->iBaud);
							(tGlobalDetection[tIndex] as LVSMTransport).SetComm(tST->iComm);
							(tGlobalDetection[tIndex] as LVSMTransport).SetConnectionTimeOut(tST->m_uiConnectionTimeout);
							(tGlobalDetection[tIndex] as LVSMTransport).SetDeviceType(tST->m_uiDeviceType);
							byte[] tHisIP = new byte[4];
							for (int iIP = 0; iIP < 4; iIP++)
							{
								tHisIP[iIP] = tST->strHisIPAdd[iIP];
							}
							(tGlobalDetection[tIndex] as LVSMTransport).SetHisIPAdd(tHisIP);
							byte[] tMyIP = new byte[4];
							for (int iIP = 0; iIP < 4; iIP++)
							{
								tMyIP[iIP] = tST->strMyIPAdd[iIP];
							}
							(tGlobalDetection[tIndex] as LVSMTransport).SetMyIPAdd(tMyIP);
							(tGlobalDetection[tIndex] as LVSMTransport).SetIPPort(tST->uiIPPort);
							(tGlobalDetection[tIndex] as LVSMTransport).SetPCIBus(tST->PCI_Bus);
							(tGlobalDetection[tIndex] as LVSMTransport).SetPCIDevice(tST->PCI_Device);
							(tGlobalDetection[tIndex] as LVSMTransport).SetPCIFucntion(tST->PCI_Function);
							// Native type codes 0 to 3 map to ANY, SERIAL, ETHERNET and PCI; any
							// other code removes the object just added, so tGlobalDetection only
							// holds recognised types.
							switch (tST->m_uiType)
							{
								case 0:
									(tGlobalDetection[tIndex] as LVSMTransport).SetType(LVSMTransport.TransportType.ANY);
									break;
								case 1:
									(tGlobalDetection[tIndex] as LVSMTransport).SetType(LVSMTransport.TransportType.SERIAL);
									break;
								case 2:
									(tGlobalDetection[tIndex] as LVSMTransport).SetType(LVSMTransport.TransportType.ETHERNET);
									break;
								case 3:
									(tGlobalDetection[tIndex] as LVSMTransport).SetType(LVSMTransport.TransportType.PCI);
									break;
								default:
									tGlobalDetection.RemoveAt(tIndex);
									break;
							}
						}
					}
				}
			}

			// Copies in detection order and stops at iMaxDetection, so oTransportList needs room
			// for that many entries; later results are discarded.
			tCount = 0;
			for (var iTransport = 0; iTransport < tGlobalDetection.Count; iTransport++)
			{
				if (iTransport >= iMaxDetection)
					break;
				oTransportList[iTransport] = (tGlobalDetection[iTransport] as LVSMTransport);
				tCount++;
			}
			Module1.delete_array((void*)tSMTransportList);
			return tCount;
		}

		#region IDisposable Support
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool A_0)
			{
				// Only an explicit Dispose shuts the native layer down through Destroy, and an
				// sm_quit failure propagates out of Dispose as an LVSMException.
				if (A_0)
				{
					Destroy();
				}
        }

		public void Dispose()
		{
            Dispose(true);
            System.GC.SuppressFinalize(this);
			System.GC.KeepAlive(this);
		}
		#endregion
	}
}
