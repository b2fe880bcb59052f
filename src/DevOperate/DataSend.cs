using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace DevOperate
{
    /// <summary>
    /// Sends the queued frames of a device over its TCP link.
    /// </summary>
    public static class DataSend
    {
        /// <summary>
        /// Frames waiting to be sent, by device guid. The pages enqueue on the UI thread while the
        /// sender takes them off, so each queue is a thread-safe one.
        /// </summary>
        public static Dictionary<string, ConcurrentQueue<DataFrame>> DevFrameList = new Dictionary<string, ConcurrentQueue<DataFrame>>();

        /// <summary>
        /// Connects to the device at host:port and starts its sender and ack reader. Returns false,
        /// leaving Online false, when the device cannot be reached.
        /// </summary>
        public static bool Open(DataRow row, string host, int port)
        {
            string guid = row["guid"].ToString();
            DevMess mess = (DevMess)row["mess"];
            TcpClient client = new TcpClient();
            try
            {
                client.Connect(host, port);
            }
            catch (SocketException)
            {
                client.Close();
                mess.Online = false;
                return false;
            }
            NetworkStream stream = client.GetStream();
            mess.Online = true;
            ConcurrentQueue<DataFrame> queue = DevFrameList[guid];
            Thread sender = new Thread(() => Send(mess, queue, client, stream));
            sender.IsBackground = true;
            sender.Start();
            Thread reader = new Thread(() => DataReceive.Read(guid, mess, client, stream));
            reader.IsBackground = true;
            reader.Start();
            return true;
        }

        private static void Send(DevMess mess, ConcurrentQueue<DataFrame> queue, TcpClient client, NetworkStream stream)
        {
            try
            {
                while (mess.Online)
                {
                    DataFrame frame;
                    if (!queue.TryDequeue(out frame))
                        Thread.Sleep(5);
                    else
                        stream.Write(frame.Bytes, 0, frame.Bytes.Length);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
                mess.Online = false;
                client.Close();
            }
        }
    }
}
