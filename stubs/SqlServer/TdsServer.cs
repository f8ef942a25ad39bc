// Stand-in for SQL Server, which this machine lacks: it speaks the part of TDS that
// System.Data.SqlClient uses for DBHelp's calls, on 127.0.0.1, and hands every statement to
// SQLite (one database file for the server's life). Logins are accepted without a check, and the
// one T-SQL form the project's own SQL uses and SQLite lacks, "select top N ...", becomes LIMIT N.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace Stubs.SqlServer
{
    public sealed class TdsServer : IDisposable
    {
        const int PacketSize = 4096;
        const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        const ushort CmdSelect = 0xC1, CmdOther = 0xC3;
        // SQL_Latin1_General_CP1_CI_AS: LCID 0x0409 with case, accent, kana and width flags, sort 52.
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly Regex SelectTop = new Regex(@"^\s*select\s+top\s+(\d+)\s+(.*?)[\s;]*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        readonly TcpListener listener;
        readonly SqliteConnection db;
        readonly List<TcpClient> clients = new List<TcpClient>();

        /// <summary>Listens on 127.0.0.1 at port (0 for any free one) over the SQLite file databaseFile.</summary>
        public TdsServer(int port, string databaseFile)
        {
            db = new SqliteConnection("Data Source=" + databaseFile);
            db.Open();
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public int Port { get; }

        public void Dispose()
        {
            listener.Stop();
            lock (clients)
                clients.ForEach(c => c.Close());
            lock (db)
                db.Dispose();
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    lock (clients)
                        clients.Add(client);
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    Stream stream = client.GetStream();
                    byte type;
                    byte[] message;
                    while ((message = Receive(stream, out type)) != null)
                    {
                        var reply = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                        switch (type)
                        {
                            case 0x12: PreLogin(reply); break;
                            case 0x10: Login(reply); break;
                            case 0x01: Batch(reply, message); break;
                            case 0x03: Rpc(reply, message); break;
                            case 0x06: Done(reply, 0xFD, DoneAttention, 0, 0); break;
                            default: return;
                        }
                        Send(stream, ((MemoryStream)reply.BaseStream).ToArray());
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            finally
            {
                lock (clients)
                    clients.Remove(client);
            }
        }

        // A message is one or more packets: an 8-byte header (type, status with bit 0 marking the
        // last, big-endian length with the header) and its data.
        static byte[] Receive(Stream stream, out byte type)
        {
            var message = new MemoryStream();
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
            }
            while ((header[1] & 1) == 0);
            return message.ToArray();
        }

        static bool Fill(Stream stream, byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
                if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0)
                    return false;
            return true;
        }

        static void Send(Stream stream, byte[] data)
        {
            int offset = 0;
            byte packetId = 1;
            do
            {
                int length = Math.Min(PacketSize - 8, data.Length - offset);
                bool last = offset + length == data.Length;
                stream.Write(new byte[] { 0x04, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packetId++, 0 }, 0, 8);
                stream.Write(data, offset, length);
                offset += length;
            }
            while (offset < data.Length);
        }

        // Options VERSION, ENCRYPTION (not supported, so the login stays plain), INSTOPT and MARS.
        static void PreLogin(BinaryWriter w)
        {
            w.Write(new byte[] {
                0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF,
                15, 0, 0x07, 0xD0, 0, 0, 0x02, 0x00, 0x00 });
        }

        /// <summary>
        /// The database named at login is ignored: the reply always makes master current, so
        /// SqlConnection.Database reads master, unlike SQL Server, which switches to the database
        /// asked for.
        /// </summary>
        static void Login(BinaryWriter w)
        {
            w.Write((byte)0xE3);                            // ENVCHANGE: the collation
            w.Write((ushort)8);
            w.Write(new byte[] { 7, 5 });
            w.Write(Collation);
            w.Write((byte)0);
            w.Write((byte)0xE3);                            // ENVCHANGE: the database
            w.Write((ushort)(3 + 2 * "master".Length));
            w.Write((byte)1);
            BVarChar(w, "master");
            w.Write((byte)0);
            w.Write((byte)0xAD);                            // LOGINACK: T-SQL, TDS 7.4, version 15.0.2000
            w.Write((ushort)(10 + 2 * "SQL Server".Length));
            w.Write(new byte[] { 1, 0x74, 0, 0, 4 });
            BVarChar(w, "SQL Server");
            w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            Done(w, 0xFD, 0, 0, 0);
        }

        // Data after ALL_HEADERS: the statement text in UTF-16.
        void Batch(BinaryWriter w, byte[] message)
        {
            int headers = BitConverter.ToInt32(message, 0);
            Execute(w, Encoding.Unicode.GetString(message, headers, message.Length - headers), new List<KeyValuePair<string, object>>(), false);
        }

        // One RPC after ALL_HEADERS: the procedure (by name, or 0xFFFF and its number), option flags,
        // then each parameter as name, status, TYPE_INFO and value. Only sp_executesql (number 10) exists.
        void Rpc(BinaryWriter w, byte[] message)
        {
            var r = new BinaryReader(new MemoryStream(message), Encoding.Unicode);
            r.BaseStream.Position = r.ReadInt32();
            ushort nameLength = r.ReadUInt16();
            ushort number = nameLength == 0xFFFF ? r.ReadUInt16() : (ushort)0;
            string name = nameLength != 0xFFFF ? new string(r.ReadChars(nameLength)) : number == 10 ? "sp_executesql" : "#" + number;
            if (!name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                Error(w, 2812, 62, "Could not find stored procedure '" + name + "'.");
                Done(w, 0xFE, DoneError, 0, 0);
                return;
            }
            r.ReadUInt16();
            var values = new List<KeyValuePair<string, object>>();
            try
            {
                while (r.BaseStream.Position < message.Length)
                {
                    string parameter = new string(r.ReadChars(r.ReadByte()));
                    r.ReadByte();
                    values.Add(new KeyValuePair<string, object>(parameter, ReadValue(r)));
                }
            }
            catch (NotSupportedException e)
            {
                Error(w, 50000, 1, e.Message);
                Done(w, 0xFE, DoneError, 0, 0);
                return;
            }
            // The statement and the parameter definitions come first; the values follow.
            Execute(w, (string)values[0].Value, values.GetRange(2, values.Count - 2), true);
        }

        static object ReadValue(BinaryReader r)
        {
            byte type = r.ReadByte();
            switch (type)
            {
                case 0x26:                                  // INTN
                case 0x68:                                  // BITN
                case 0x6D:                                  // FLTN
                case 0x6F:                                  // DATETIMEN
                    r.ReadByte();
                    switch (type << 8 | r.ReadByte())
                    {
                        case 0x2600: case 0x6800: case 0x6D00: case 0x6F00: return null;
                        case 0x2601: return r.ReadByte();
                        case 0x2602: return r.ReadInt16();
                        case 0x2604: return r.ReadInt32();
                        case 0x2608: return r.ReadInt64();
                        case 0x6801: return r.ReadByte() != 0;
                        case 0x6D04: return r.ReadSingle();
                        case 0x6D08: return r.ReadDouble();
                        case 0x6F08: return new DateTime(1900, 1, 1).AddDays(r.ReadInt32()).AddMilliseconds(r.ReadUInt32() * 10 / 3.0);
                    }
                    break;
                case 0x6A:                                  // DECIMALN
                case 0x6C:                                  // NUMERICN
                    r.ReadBytes(2);
                    byte scale = r.ReadByte(), length = r.ReadByte();
                    if (length == 0)
                        return null;
                    bool positive = r.ReadByte() == 1;
                    int[] bits = new int[4];
                    for (int i = 0; i < (length - 1) / 4; i++)
                        bits[i] = r.ReadInt32();
                    return new decimal(bits[0], bits[1], bits[2], !positive, scale);
                case 0xE7:                                  // NVARCHAR
                case 0xEF:                                  // NCHAR
                case 0xA7:                                  // VARCHAR
                case 0xAF:                                  // CHAR
                case 0xA5:                                  // VARBINARY
                case 0xAD:                                  // BINARY
                    ushort max = r.ReadUInt16();
                    if (type != 0xA5 && type != 0xAD)
                        r.ReadBytes(5);
                    byte[] data;
                    if (max == 0xFFFF)
                    {
                        if (r.ReadUInt64() == ulong.MaxValue)
                            return null;
                        var plp = new MemoryStream();
                        for (int chunk; (chunk = r.ReadInt32()) != 0; )
                            plp.Write(r.ReadBytes(chunk), 0, chunk);
                        data = plp.ToArray();
                    }
                    else
                    {
                        ushort size = r.ReadUInt16();
                        if (size == 0xFFFF)
                            return null;
                        data = r.ReadBytes(size);
                    }
                    if (type == 0xA5 || type == 0xAD)
                        return data;
                    return (type == 0xE7 || type == 0xEF ? Encoding.Unicode : Encoding.GetEncoding(1252)).GetString(data);
            }
            throw new NotSupportedException("The SQL Server stand-in does not take parameters of TDS type 0x" + type.ToString("X2") + ".");
        }

        // Each result set goes out as COLMETADATA, its ROWs and a DONE with the row count; the
        // statement's end is a DONE (DONEPROC for an RPC) with the rows changed, or with the error
        // bit after an ERROR carrying SQLite's message.
        void Execute(BinaryWriter w, string sql, List<KeyValuePair<string, object>> parameters, bool rpc)
        {
            byte final = (byte)(rpc ? 0xFE : 0xFD);
            try
            {
                lock (db)
                {
                    using (SqliteCommand command = db.CreateCommand())
                    {
                        Match top = SelectTop.Match(sql);
                        // Only a select top N at the very start of the text is rewritten, with its
                        // LIMIT put at the very end. A top anywhere else, as in a subquery,
                        // reaches SQLite unchanged and fails there, where SQL Server would run it.
                        command.CommandText = top.Success ? "select " + top.Groups[2].Value + " limit " + top.Groups[1].Value : sql;
                        foreach (KeyValuePair<string, object> p in parameters)
                            command.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
                        using (SqliteDataReader reader = command.ExecuteReader())
                        {
                            do
                            {
                                if (reader.FieldCount > 0)
                                    Result(w, reader, (byte)(rpc ? 0xFF : 0xFD));
                            }
                            while (reader.NextResult());
                            int changed = reader.RecordsAffected;
                            // One DONE closes the whole batch with SQLite's count for it, where
                            // SQL Server sends a DONE for each statement.
                            Done(w, final, changed >= 0 ? DoneCount : (ushort)0, CmdOther, Math.Max(changed, 0));
                        }
                    }
                }
            }
            catch (Exception e) when (e is SqliteException || e is InvalidOperationException)
            {
                // The number is SQLite's result code rather than a SQL Server message number, so
                // code that checks SqlException.Number sees different values than against SQL
                // Server; every error here also carries severity 16.
                Error(w, e is SqliteException sqlite ? sqlite.SqliteErrorCode : 50000, 1, e.Message);
                Done(w, final, DoneError, 0, 0);
            }
        }

        // A column's type comes from its values: text (or no value) is nvarchar(max), blobs are
        // varbinary(max), reals float, and integers int, or bigint where one does not fit.
        static void Result(BinaryWriter w, SqliteDataReader reader, byte doneToken)
        {
            var rows = new List<object[]>();
            while (reader.Read())
            {
                object[] row = new object[reader.FieldCount];
                reader.GetValues(row);
                rows.Add(row);
            }
            byte[] types = new byte[reader.FieldCount], sizes = new byte[types.Length];
            w.Write((byte)0x81);
            w.Write((ushort)types.Length);
            for (int i = 0; i < types.Length; i++)
            {
                // Column types follow the values SQLite holds, not the types the schema declares.
                // A bit column arrives as int and a datetime one as nvarchar, so
                // SqlDataReader.GetBoolean or GetDateTime throw where SQL Server's would not. A
                // column whose values are all null becomes nvarchar whatever its declared type.
                var column = rows.ConvertAll(row => row[i]).FindAll(v => !(v is DBNull));
                w.Write(0u);
                w.Write((ushort)1);                          // nullable
                if (column.Count > 0 && column.TrueForAll(v => v is byte[]))
                    w.Write(new byte[] { types[i] = 0xA5, 0xFF, 0xFF });
                else if (column.Count == 0 || !column.TrueForAll(v => v is long || v is double))
                {
                    w.Write(new byte[] { types[i] = 0xE7, 0xFF, 0xFF });
                    w.Write(Collation);
                }
                else if (column.Exists(v => v is double))
                    w.Write(new byte[] { types[i] = 0x6D, sizes[i] = 8 });
                else
                    w.Write(new byte[] { types[i] = 0x26, sizes[i] = (byte)(column.TrueForAll(v => (long)v == (int)(long)v) ? 4 : 8) });
                BVarChar(w, reader.GetName(i));
            }
            foreach (object[] row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < types.Length; i++)
                {
                    object value = row[i];
                    if (sizes[i] > 0)
                    {
                        w.Write(value is DBNull ? (byte)0 : sizes[i]);
                        if (value is DBNull)
                            continue;
                        if (types[i] == 0x6D)
                            w.Write(Convert.ToDouble(value));
                        else if (sizes[i] == 4)
                            w.Write((int)(long)value);
                        else
                            w.Write((long)value);
                    }
                    else if (value is DBNull)
                        w.Write(ulong.MaxValue);
                    else
                    {
                        // PLP: the total length, one chunk, and the zero-length terminator.
                        byte[] data = value as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                        w.Write((ulong)data.Length);
                        if (data.Length > 0)
                        {
                            w.Write(data.Length);
                            w.Write(data);
                        }
                        w.Write(0);
                    }
                }
            }
            Done(w, doneToken, DoneMore | DoneCount, CmdSelect, rows.Count);
        }

        static void Done(BinaryWriter w, byte token, ushort status, ushort command, long count)
        {
            w.Write(token);
            w.Write(status);
            w.Write(command);
            w.Write(count);
        }

        static void Error(BinaryWriter w, int number, byte state, string message)
        {
            const string server = "SqlServerStandIn";
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4));
            w.Write(number);
            w.Write(state);
            w.Write((byte)16);                               // severity: an error the client throws
            w.Write((ushort)message.Length);
            w.Write(Encoding.Unicode.GetBytes(message));
            BVarChar(w, server);
            w.Write((byte)0);
            w.Write(1);
        }

        static void BVarChar(BinaryWriter w, string text)
        {
            w.Write((byte)text.Length);
            w.Write(Encoding.Unicode.GetBytes(text));
        }
    }
}
