// Stand-in for the game server: loopback TCP in the client's frame format
// (each part is varint32(length + 1) followed by the part's bytes; a 0 ends the frame).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

static class Program
{
    static int Main(string[] args)
    {
        int port = 10000;
        for (int i = 0; i + 1 < args.Length; i++)
            if (args[i] == "--port") port = int.Parse(args[i + 1]);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("GameServer: listening on 127.0.0.1:" + port);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            Task.Run(() => Serve(client));
        }
    }

    static void Serve(TcpClient client)
    {
        Console.WriteLine("GameServer: connection from " + client.Client.RemoteEndPoint);
        using (client)
        using (Stream stream = client.GetStream())
        {
            List<byte[]> parts;
            while ((parts = Frames.Read(stream)) != null)
                Console.WriteLine("GameServer: frame of " + parts.Count + " parts");
        }
    }
}

public static class Frames
{
    public static List<byte[]> Read(Stream stream)
    {
        var parts = new List<byte[]>();
        while (true)
        {
            long n = ReadVarint(stream);
            if (n < 0) return null;
            if (n == 0) return parts;
            byte[] part = new byte[n - 1];
            int read = 0;
            while (read < part.Length)
            {
                int got = stream.Read(part, read, part.Length - read);
                if (got <= 0) return null;
                read += got;
            }
            parts.Add(part);
        }
    }

    public static void Write(Stream stream, IList<byte[]> parts)
    {
        var buffer = new MemoryStream();
        foreach (byte[] part in parts)
        {
            WriteVarint(buffer, (uint)part.Length + 1);
            buffer.Write(part, 0, part.Length);
        }
        buffer.WriteByte(0);
        buffer.WriteTo(stream);
    }

    static long ReadVarint(Stream stream)
    {
        long value = 0;
        for (int shift = 0; shift < 35; shift += 7)
        {
            int b = stream.ReadByte();
            if (b < 0) return -1;
            value |= (long)(b & 0x7f) << shift;
            if ((b & 0x80) == 0) return value;
        }
        throw new InvalidDataException("varint too long");
    }

    static void WriteVarint(Stream stream, uint value)
    {
        while (value >= 0x80)
        {
            stream.WriteByte((byte)(value | 0x80));
            value >>= 7;
        }
        stream.WriteByte((byte)value);
    }
}
