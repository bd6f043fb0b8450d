// Stand-in for the GPS vendor's (ShadowPin) SQL Server, written for this project: the database that
// GetAllActiveOrderEntity.GetActiveOrder reads each rented device's latest battery level from
// (Web.config ShadowPinIntegration, table DeviceTrackingDetails). It speaks as much of SQL Server's
// TDS protocol as System.Data.SqlClient needs for that query, without TLS (Encrypt=false): the
// pre-login, the login (any user and password), and the query, which the client sends as an RPC of
// sp_executesql with its parameters @DeviceId0..n. It answers with the columns DeviceId and
// batterylevel: the newest tracking row of each requested device. The tracking rows are the lines of
// a plain file (default /tmp/lanvolio-run/DeviceTrackingDetails.tsv), newest last, each a device ID and
// its battery level separated by a tab, that the devices' reports (or a test, or a person) append to.
//   mono ShadowPinStandIn.exe [port] [file]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ShadowPinStandIn
{
    public static class Program
    {
        private const byte PreLogin = 0x12, Login7 = 0x10, Rpc = 0x03, Reply = 0x04;
        // SQL_Latin1_General_CP1_CI_AS
        private static readonly byte[] collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        private static string file;

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8093;
            file = args.Length > 1 ? args[1] : "/tmp/lanvolio-run/DeviceTrackingDetails.tsv";
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("ShadowPin SQL Server stand-in on 127.0.0.1:" + port + ", tracking rows read from " + file);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        // Answers the client's messages until it closes the connection (or sends one this stand-in does not know).
        private static void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    byte type;
                    byte[] message;
                    while ((message = Read(stream, out type)) != null)
                    {
                        if (type == PreLogin)
                            Send(stream, PreLoginAnswer());
                        else if (type == Login7)
                            Send(stream, LoginAnswer());
                        else if (type == Rpc)
                            Send(stream, Query(DeviceIds(message)));
                        else
                            break;
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        // One message: the data of its packets up to the one marked last (status bit 1); null when the connection closed.
        private static byte[] Read(Stream stream, out byte type)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            do
            {
                if (!Fill(stream, header))
                    return null;
                type = header[0];
                byte[] data = new byte[(header[2] << 8 | header[3]) - 8];
                if (!Fill(stream, data))
                    return null;
                message.Write(data, 0, data.Length);
            } while ((header[1] & 1) == 0);
            return message.ToArray();
        }

        private static bool Fill(Stream stream, byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
            {
                if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0)
                    return false;
            }
            return true;
        }

        // A reply in packets of at most 4096 bytes (the smallest packet size a client asks for), the last one marked.
        private static void Send(Stream stream, byte[] reply)
        {
            int offset = 0;
            byte number = 1;
            do
            {
                int length = Math.Min(4096 - 8, reply.Length - offset);
                bool last = offset + length == reply.Length;
                stream.Write(new byte[] { Reply, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, number++, 0 }, 0, 8);
                stream.Write(reply, offset, length);
                offset += length;
            } while (offset < reply.Length);
        }

        // The server's pre-login options: its version, and encryption not supported, so the client sends all in the clear.
        private static byte[] PreLoginAnswer()
        {
            return new byte[]
            {
                0x00, 0, 11, 0, 6,    // VERSION at 11, 6 bytes
                0x01, 0, 17, 0, 1,    // ENCRYPTION at 17, 1 byte
                0xFF,
                11, 0, 0, 0, 0, 0,    // 11.0.0.0
                0x02                  // ENCRYPT_NOT_SUP
            };
        }

        // LOGINACK for TDS 7.4, the ENVCHANGE of the collation, and DONE.
        private static byte[] LoginAnswer()
        {
            BinaryWriter reply = new BinaryWriter(new MemoryStream());
            byte[] name = Encoding.Unicode.GetBytes("ShadowPin stand-in");
            reply.Write((byte)0xAD);
            reply.Write((ushort)(1 + 4 + 1 + name.Length + 4));
            reply.Write((byte)1);
            reply.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            reply.Write((byte)(name.Length / 2));
            reply.Write(name);
            reply.Write(new byte[] { 11, 0, 0, 0 });
            reply.Write((byte)0xE3);
            reply.Write((ushort)(1 + 1 + collation.Length + 1));
            reply.Write((byte)7);
            reply.Write((byte)collation.Length);
            reply.Write(collation);
            reply.Write((byte)0);
            Done(reply, 0, 0);
            return ((MemoryStream)reply.BaseStream).ToArray();
        }

        private static void Done(BinaryWriter reply, ushort status, long rows)
        {
            reply.Write((byte)0xFD);
            reply.Write(status);
            reply.Write((ushort)0xC1);
            reply.Write(rows);
        }

        // The values of the RPC's parameters named @DeviceId..: after the headers, the procedure (sp_executesql by
        // its number, or by name) and the option flags, each parameter is its name, status flags, type and value,
        // all nvarchar here (type 0xE7: maximum length, collation, then the value's length, 0xFFFF for null).
        private static List<string> DeviceIds(byte[] message)
        {
            BinaryReader rpc = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
            rpc.BaseStream.Position = rpc.ReadInt32();
            ushort procedure = rpc.ReadUInt16();
            rpc.BaseStream.Position += procedure == 0xFFFF ? 2 : procedure * 2;
            rpc.ReadUInt16();
            List<string> deviceIds = new List<string>();
            while (rpc.BaseStream.Position < message.Length)
            {
                string name = new string(rpc.ReadChars(rpc.ReadByte()));
                rpc.ReadByte();
                if (rpc.ReadByte() != 0xE7)
                    throw new IOException("only nvarchar parameters are read");
                rpc.BaseStream.Position += 2 + 5;
                ushort length = rpc.ReadUInt16();
                string value = length == 0xFFFF ? null : Encoding.Unicode.GetString(rpc.ReadBytes(length));
                if (name.StartsWith("@DeviceId"))
                    deviceIds.Add(value);
            }
            return deviceIds;
        }

        // The newest row (the last line of the file) of each requested device: COLMETADATA, a ROW each, DONE.
        private static byte[] Query(List<string> deviceIds)
        {
            Dictionary<string, string> newest = new Dictionary<string, string>();
            foreach (string[] row in (File.Exists(file) ? File.ReadAllLines(file) : new string[0]).Select(x => x.Split('\t')))
            {
                if (row.Length > 1 && deviceIds.Contains(row[0]))
                    newest[row[0]] = row[1];
            }
            BinaryWriter reply = new BinaryWriter(new MemoryStream());
            reply.Write((byte)0x81);
            reply.Write((ushort)2);
            foreach (string column in new[] { "DeviceId", "batterylevel" })
            {
                reply.Write(0);
                reply.Write((ushort)1);
                reply.Write((byte)0xE7);
                reply.Write((ushort)8000);
                reply.Write(collation);
                reply.Write((byte)column.Length);
                reply.Write(Encoding.Unicode.GetBytes(column));
            }
            foreach (KeyValuePair<string, string> row in newest)
            {
                reply.Write((byte)0xD1);
                foreach (string value in new[] { row.Key, row.Value })
                {
                    byte[] bytes = Encoding.Unicode.GetBytes(value);
                    reply.Write((ushort)bytes.Length);
                    reply.Write(bytes);
                }
            }
            Done(reply, 0x10, newest.Count);
            return ((MemoryStream)reply.BaseStream).ToArray();
        }
    }
}
