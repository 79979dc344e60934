using System;
using NetMQ;
using NetMQ.Sockets;
using System.Threading;

namespace RaltaLia.Acq.Rtm
{
    public class LVAcqDataZMQReceiver
    {
        protected LVAcqDataRouter mRtmDataRouter = null;
        protected LVAcqDataVirtualBuffer mDataBuffer = null;
        public event EventHandler ConnectionTcpClose;
        /// <summary>
        /// Public so that LV9431_20Controller.StopAcqThread can check the thread state and stop the
        /// poller directly.
        /// </summary>
        public SubscriberSocket subSocket;

        public NetMQPoller poller;
        public Thread pollerThread;

        public LVAcqDataZMQReceiver()
        {           
            subSocket = new SubscriberSocket();
            poller = new NetMQPoller();
            mDataBuffer = new LVAcqDataVirtualBuffer();
            mRtmDataRouter = new LVAcqDataRouter(mDataBuffer);
        }

        public void Connect(string hostIp, int port)
        {
            // The poller already running is stopped before a fresh socket and poller are created.
            if (pollerThread != null)
            {
                if (pollerThread.ThreadState == ThreadState.Running)
                {
                    poller.Stop();
                }
            }
            subSocket = new SubscriberSocket();
            poller = new NetMQPoller();

            if (hostIp != "127.0.0.1")
            {
                subSocket.Connect("tcp://" + hostIp +":"+ port);
                // An empty topic prefix matches every message.
                subSocket.Subscribe("");
                poller.Add(subSocket);
                pollerThread = new Thread(polling);
                pollerThread.Start();
            }
        }

        public void AddBuffer(LVAcqDataBuffer buffer)
        {
            mDataBuffer.AddBuffer(buffer);
        }

        public void RemoveBuffer(LVAcqDataBuffer buffer)
        {
            mDataBuffer.RemoveBuffer(buffer);
        }



        public void polling()
        {
            // The handler is attached on the poller thread, just before Run blocks it until Stop
            // is called.
            subSocket.ReceiveReady += (s, a) =>
            {
                byte [] data = a.Socket.ReceiveFrameBytes();
                mRtmDataRouter.ProcessData(data, data.Length); 
            };
            poller.Run();
        }

    }
}
