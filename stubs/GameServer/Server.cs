// Stand-in for the game server: accepts clients over TCP, reads their hello and frames as Base.Net.NetData writes them, and answers each frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Ionic.Zlib;

namespace GameServer
{
    /// Frames in: u16 length (of the bytes after it), u16 sequence, u8 frame, u8 way, payload; the first is the
    /// hello (length 2, bytes 01 02). Frames out: u16 length, u8 frame, u8 way, u8 zip flag, payload (zlib when
    /// the flag is set). Each frame is answered with its own frame and way and "sequence:payload".
    public sealed class Server
    {
        /// Answers this long or longer go out compressed.
        public const int ZipFrom = 16;

        readonly TcpListener m_Listener;
        readonly List<TcpClient> m_Clients = new List<TcpClient>();
        readonly Action<string> m_Log;

        public Server(IPAddress address, int port, Action<string> log)
        {
            m_Listener = new TcpListener(address, port);
            m_Log = log;
        }

        public int Port { get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; } }

        public void Start()
        {
            m_Listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        /// Stops listening and drops every client.
        public void Stop()
        {
            m_Listener.Stop();
            lock (m_Clients)
            {
                foreach (TcpClient c in m_Clients) c.Close();
                m_Clients.Clear();
            }
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = m_Listener.AcceptTcpClient();
                    lock (m_Clients) m_Clients.Add(client);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Serve(TcpClient client)
        {
            string who = client.Client.RemoteEndPoint.ToString();
            m_Log("client " + who + " connected");
            try
            {
                NetworkStream stream = client.GetStream();
                byte[] hello = ReadFrame(stream);
                if (hello == null || hello.Length != 2 || hello[0] != 1 || hello[1] != 2)
                {
                    m_Log("client " + who + ": no hello");
                    return;
                }
                byte[] body;
                while ((body = ReadFrame(stream)) != null && body.Length >= 4)
                {
                    int seq = body[0] << 8 | body[1];
                    string payload = Encoding.UTF8.GetString(body, 4, body.Length - 4);
                    m_Log(string.Format(CultureInfo.InvariantCulture, "client {0}: frame {1}_{2} #{3} '{4}'", who, body[2], body[3], seq, payload));
                    Answer(stream, body[2], body[3], Encoding.UTF8.GetBytes(seq + ":" + payload));
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                client.Close();
                lock (m_Clients) m_Clients.Remove(client);
            }
            m_Log("client " + who + " gone");
        }

        static void Answer(Stream stream, byte frame, byte way, byte[] payload)
        {
            bool zip = payload.Length >= ZipFrom;
            if (zip) payload = ZlibStream.CompressBuffer(payload);
            byte[] data = new byte[5 + payload.Length];
            int len = data.Length - 2;
            data[0] = (byte)(len >> 8);
            data[1] = (byte)len;
            data[2] = frame;
            data[3] = way;
            data[4] = (byte)(zip ? 1 : 0);
            Array.Copy(payload, 0, data, 5, payload.Length);
            stream.Write(data, 0, data.Length);
        }

        /// The bytes after a length field, or null at the end of the stream.
        static byte[] ReadFrame(Stream stream)
        {
            byte[] head = ReadExactly(stream, 2);
            return head == null ? null : ReadExactly(stream, head[0] << 8 | head[1]);
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buf = new byte[count];
            for (int got = 0, n; got < count; got += n)
            {
                n = stream.Read(buf, got, count - got);
                if (n <= 0) return null;
            }
            return buf;
        }

        /// Usage: GameServer [--host ADDRESS] [--port N]; runs until the process is ended.
        public static int Main(string[] args)
        {
            string host = "127.0.0.1";
            int port = 8081;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--host": host = args[i + 1]; break;
                    case "--port": port = int.Parse(args[i + 1], CultureInfo.InvariantCulture); break;
                    default:
                        Console.Error.WriteLine("usage: GameServer [--host ADDRESS] [--port N]");
                        return 2;
                }
            }
            Server server = new Server(IPAddress.Parse(host), port, line => Console.WriteLine("game server: " + line));
            server.Start();
            Console.WriteLine("game server: listening on {0}:{1}", host, server.Port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
