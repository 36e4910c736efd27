// Stand-in for the what's-my-address web service that the connection panel asks for "External IP":
// an HTTP server on 127.0.0.1 that answers every GET, whatever URL or host it names, with the
// caller's address as this server sees it, on one line. The program reaches it as its proxy
// (http_proxy=http://127.0.0.1:PORT), so the request line may hold an absolute URL.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace WhatIsMyIp
{
    static class Program
    {
        const int DefaultPort = 8321;

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : DefaultPort;
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("What's-my-address service on 127.0.0.1:" + port);
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    try { Answer(client); }
                    catch (IOException) { }
                }
            }
        }

        static void Answer(TcpClient client)
        {
            NetworkStream stream = client.GetStream();
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            for (string line = reader.ReadLine(); !string.IsNullOrEmpty(line); line = reader.ReadLine()) { }

            string body = ((IPEndPoint)client.Client.RemoteEndPoint).Address + "\r\n";
            byte[] response = Encoding.ASCII.GetBytes("HTTP/1.0 200 OK\r\nContent-Type: text/plain\r\nContent-Length: "
                + body.Length + "\r\nConnection: close\r\n\r\n" + body);
            stream.Write(response, 0, response.Length);
        }
    }
}
