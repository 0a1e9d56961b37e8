using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace easyDnc5
{
    /// <summary>
    /// The network link to a machine whose baud rate is 0: a TCP connection to its ServerIp and
    /// ServerPort. What arrives is handed to the receiver that the machine's window sets.
    /// </summary>
    public class clsSerialize
    {
        private ItemPanel settings;
        private TcpClient client;
        internal Action<string> received;

        public clsSerialize(ItemPanel settings)
        {
            this.settings = settings;
            newClient();
        }

        public void send(byte[] data)
        {
            if (client.Client == null || !client.Connected)
            {
                throw new IOException("Not connected");
            }
            client.GetStream().Write(data, 0, data.Length);
        }

        public void close()
        {
            client.Close();
        }

        public void newClient()
        {
            client = new TcpClient();
        }

        public void connect()
        {
            client.Connect(settings.ServerIp, settings.ServerPort);
            readLoop(client.GetStream(), received);
        }

        /// <summary>
        /// Reads the stream on a background thread until it closes, handing each piece on as code
        /// page 850 text. A read time-out only waits again.
        /// </summary>
        internal static void readLoop(Stream stream, Action<string> received)
        {
            Thread reader = new Thread(() =>
            {
                byte[] buffer = new byte[4096];
                while (true)
                {
                    int count;
                    try
                    {
                        count = stream.Read(buffer, 0, buffer.Length);
                    }
                    catch (TimeoutException)
                    {
                        continue;
                    }
                    catch
                    {
                        return;
                    }
                    if (count <= 0)
                    {
                        return;
                    }
                    received(Encoding.GetEncoding(850).GetString(buffer, 0, count));
                }
            });
            reader.IsBackground = true;
            reader.Start();
        }
    }
}
