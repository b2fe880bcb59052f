using System;
using System.IO;
using System.Net.Sockets;

namespace DevOperate
{
    /// <summary>
    /// Handles an ack: key is the device guid, err 0 means the frame was taken.
    /// </summary>
    public delegate void RecAckHandler(string key, uint err);

    /// <summary>
    /// Reads the acks of a device link.
    /// </summary>
    public static class DataReceive
    {
        /// <summary>Raised on the receive thread for every ack.</summary>
        public static event RecAckHandler RecAckEvents;

        /// <summary>
        /// Raises RecAckEvents for each ack until the link closes, then clears Online.
        /// </summary>
        internal static void Read(string key, DevMess mess, TcpClient client, NetworkStream stream)
        {
            byte[] ack = new byte[5];
            try
            {
                while (ReadAck(stream, ack))
                {
                    if ((byte)(ack[1] + ack[2] + ack[3]) != ack[4]) continue;
                    RecAckHandler h = RecAckEvents;
                    if (h != null) h(key, ack[3]);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
            }
            mess.Online = false;
            client.Close();
        }

        /// <summary>
        /// Reads up to the next ack start byte and the four bytes after it; false at end of stream.
        /// </summary>
        private static bool ReadAck(NetworkStream stream, byte[] ack)
        {
            int b;
            while ((b = stream.ReadByte()) != 0x55)
            {
                if (b < 0) return false;
            }
            ack[0] = 0x55;
            for (int got = 1; got < ack.Length; )
            {
                int n = stream.Read(ack, got, ack.Length - got);
                if (n <= 0) return false;
                got += n;
            }
            return true;
        }
    }
}
