/*
 * Receives RTM acquisition data over TCP through an LVTcpClient. Each received chunk goes, with
 * its byte count, to an LVAcqDataRouter that fills the LVAcqDataVirtualBuffer holding the buffers
 * added with AddBuffer. A disconnect is raised again as ConnectionTcpClose with the client's
 * sender and arguments, and receive errors are only traced.
 */
using System;
using System.Net.Sockets;
using RaltaLia.Net;
using System.Diagnostics;

namespace RaltaLia.Acq.Rtm
{
    public class LVAcqDataTcpReceiver
    {
        protected LVAcqDataRouter mRtmDataRouter = null;
        protected LVAcqDataVirtualBuffer mDataBuffer = null;
        /// <summary>
        /// 1048576 bytes, which is 1 MiB, given to LVTcpClient as its receive buffer size.
        /// </summary>
        private const int BUFFER_SIZE = 1048576;
        private LVTcpClient mTcpClient;
        public event EventHandler ConnectionTcpClose;

        public LVAcqDataTcpReceiver()
        {
            
            mTcpClient = new LVTcpClient(BUFFER_SIZE, new ReceiveHandler(OnReceiveData) , new ErrorHandler(OnError));
            mTcpClient.Connected += new EventHandler(OnConnect);
            mTcpClient.Disconnected += new EventHandler(OnDisconnect);
            mDataBuffer = new LVAcqDataVirtualBuffer();
            // The router writes into this same buffer instance, so buffers added after connecting
            // still receive data.
            mRtmDataRouter = new LVAcqDataRouter(mDataBuffer);            
        }

        public void Connect(string hostIp, int port)
        {           
            mTcpClient.Connect(hostIp, port);
        }

        public void AddBuffer(LVAcqDataBuffer buffer)
        {
            mDataBuffer.AddBuffer(buffer);
        }

        public void RemoveBuffer(LVAcqDataBuffer buffer)
        {
            mDataBuffer.RemoveBuffer(buffer);
        }

        private void OnConnect(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Événément lorsqu'il y a une déconnexion au RTM.
        /// </summary>
        private void OnDisconnect(object sender, EventArgs e)
        {
            if (ConnectionTcpClose != null)
            {
                ConnectionTcpClose ( sender, e);
            }
        }

        /// <summary>
        /// Événément permettant la récupération des erreur lors de la réception des donné par TCP / IP.
        /// </summary>
        private void OnError(LVTcpBase sender, Exception e)
        {                        
            Trace.WriteLine(e.Message);
        }

        /// <summary>
        /// Événement permettant la réception des données provenant du RTM.
        /// </summary>
        private void OnReceiveData(LVTcpBase sender, LVTcpClientArgs e)
        {
            // Only the first ByteCount bytes of the shared receive buffer hold new data.
            mRtmDataRouter.ProcessData(e.DataBuffer, e.ByteCount);            
        }
    }
}
