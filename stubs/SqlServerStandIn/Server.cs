// Central ERP server stand-in (Microsoft SQL Server). No SQL Server can be had here, so this small
// server speaks the part of TDS that Mono's System.Data.SqlClient uses (PRELOGIN without
// encryption, LOGIN7, SQL batches and RPC sp_executesql) on 127.0.0.1 and runs each statement on a
// SQLite file. schema.sql (plain T-SQL DDL) is applied when the file is new; rows are inserted by
// whoever runs it.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public class Server
    {
        readonly TcpListener listener;
        readonly string connectionString;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 14330;
            string file = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "merkez.db");
            var server = new Server(port, file);
            Console.WriteLine("SQL Server stand-in on 127.0.0.1," + server.Port + " with " + file);
            server.Run();
        }

        /// <summary>Listens on 127.0.0.1 (port 0 picks a free one); a new file gets schema.sql.</summary>
        public Server(int port, string file)
        {
            SqliteFunction.RegisterFunction(typeof(LowerFunction));
            SqliteFunction.RegisterFunction(typeof(LeftFunction));
            bool created = !File.Exists(file);
            connectionString = "Data Source=" + file + ";Version=3;";
            if (created)
            {
                SqliteConnection.CreateFile(file);
                var schema = File.ReadAllText(Path.Combine(Path.GetDirectoryName(new Uri(typeof(Server).Assembly.CodeBase).LocalPath), "schema.sql"));
                using (var db = new SqliteConnection(connectionString))
                {
                    db.Open();
                    foreach (var statement in TSql.Split(schema))
                        using (var command = new SqliteCommand(TSql.ToSqlite(statement), db))
                            command.ExecuteNonQuery();
                }
            }
            // Binds to the loopback address only, so no other machine can connect, unlike SQL
            // Server, which can listen on its configured network addresses.
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
        }

        public void Run()
        {
            while (true)
            {
                TcpClient client;
                try { client = listener.AcceptTcpClient(); }
                catch (SocketException) { return; }
                catch (ObjectDisposedException) { return; }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        public void Start() { new Thread(Run) { IsBackground = true }.Start(); }

        public void Stop() { listener.Stop(); }

        void Serve(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            using (var db = new SqliteConnection(connectionString))
            {
                db.Open();
                var session = new Session { Stream = stream, Db = db };
                try
                {
                    byte type;
                    byte[] message;
                    while (Read(stream, out type, out message))
                        session.Handle(type, message);
                }
                catch (IOException) { }
                catch (ObjectDisposedException) { }
            }
        }

        // One TDS message: packets up to the one whose status has end-of-message set.
        static bool Read(Stream stream, out byte type, out byte[] message)
        {
            var body = new MemoryStream();
            type = 0;
            while (true)
            {
                var header = ReadExactly(stream, 8);
                if (header == null) { message = null; return false; }
                type = header[0];
                int length = (header[2] << 8) | header[3];
                var data = ReadExactly(stream, length - 8);
                if (data == null) { message = null; return false; }
                body.Write(data, 0, data.Length);
                if ((header[1] & 0x01) != 0) break;
            }
            message = body.ToArray();
            return true;
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            var buffer = new byte[count];
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0) return null;
                read += n;
            }
            return buffer;
        }

        class Session
        {
            public Stream Stream;
            public SqliteConnection Db;
            int packetSize = 4096;

            public void Handle(byte type, byte[] message)
            {
                var w = new TdsWriter();
                switch (type)
                {
                    case 0x12: PreLogin(w); break;
                    case 0x10: Login(w, message); break;
                    case 0x01: Batch(w, message); break;
                    case 0x03: Rpc(w, message); break;
                    // An attention request is only acknowledged with the attention bit set in
                    // DONE. Each request has already run to completion before the next message is
                    // read, so nothing is cancelled, whereas SQL Server stops the running request.
                    case 0x06: w.Done(0xFD, 0x20, 0); break;
                    default:
                        w.Error("The SQL Server stand-in does not take TDS message type " + type + ".");
                        w.Done(0xFD, 0x02, 0);
                        break;
                }
                Send(w.ToArray());
            }

            void Send(byte[] payload)
            {
                int max = packetSize - 8, offset = 0;
                byte id = 1;
                do
                {
                    int n = Math.Min(max, payload.Length - offset);
                    var packet = new byte[n + 8];
                    packet[0] = 0x04;
                    packet[1] = (byte)(offset + n >= payload.Length ? 0x01 : 0x00);
                    packet[2] = (byte)((n + 8) >> 8);
                    packet[3] = (byte)(n + 8);
                    packet[6] = id++;
                    Buffer.BlockCopy(payload, offset, packet, 8, n);
                    Stream.Write(packet, 0, packet.Length);
                    offset += n;
                } while (offset < payload.Length);
                Stream.Flush();
            }

            static void PreLogin(TdsWriter w)
            {
                // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS; then their data.
                byte[][] data = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
                int offset = data.Length * 5 + 1;
                for (int i = 0; i < data.Length; i++)
                {
                    w.Byte((byte)i);
                    w.UShortBE(offset);
                    w.UShortBE(data[i].Length);
                    offset += data[i].Length;
                }
                w.Byte(0xFF);
                foreach (var d in data) w.Bytes(d);
            }

            void Login(TdsWriter w, byte[] message)
            {
                // Any login is accepted, because the user name, password and database in LOGIN7
                // are never read, whereas SQL Server checks them. Only the requested packet size
                // at offset 8 is used: 4096 stays unless the request lies between 512 and 32767.
                int requested = BitConverter.ToInt32(message, 8);
                if (requested >= 512 && requested <= 32767) packetSize = requested;
                // The database is always reported as master, whatever the login asked for, where
                // SQL Server switches to the requested database.
                w.EnvChange(1, "GLG", "master");
                w.Byte(0xE3); w.UShort(3 + Collation.Length); w.Byte(7); w.Byte((byte)Collation.Length); w.Bytes(Collation); w.Byte(0);
                w.EnvChange(4, packetSize.ToString(), packetSize.ToString());
                var name = Encoding.Unicode.GetBytes("Microsoft SQL Server");
                w.Byte(0xAD); w.UShort(1 + 4 + 1 + name.Length + 4);
                w.Byte(1); w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                w.Byte((byte)(name.Length / 2)); w.Bytes(name);
                w.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
                w.Done(0xFD, 0, 0);
            }

            static int SkipHeaders(byte[] message)
            {
                return BitConverter.ToInt32(message, 0);
            }

            void Batch(TdsWriter w, byte[] message)
            {
                int start = SkipHeaders(message);
                Execute(w, Encoding.Unicode.GetString(message, start, message.Length - start), new Dictionary<string, object>(), false);
            }

            void Rpc(TdsWriter w, byte[] message)
            {
                var r = new TdsReader(message, SkipHeaders(message));
                int nameLength = r.UShort();
                string proc = nameLength == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "?") : r.Unicode(nameLength);
                r.UShort();
                var values = new List<KeyValuePair<string, object>>();
                while (r.More)
                {
                    string name = r.Unicode(r.Byte());
                    // Each parameter's status byte is skipped, so OUTPUT parameters never send
                    // values back as they would from SQL Server.
                    r.Byte();
                    values.Add(new KeyValuePair<string, object>(name, r.Value()));
                }
                if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || values.Count == 0)
                {
                    w.Error("The SQL Server stand-in runs only sp_executesql.");
                    w.Done(0xFE, 0x02, 0);
                    return;
                }
                // The first two values are the statement text and its parameter declarations. The
                // declarations are ignored, so each value keeps the type it arrived with, where
                // SQL Server converts values to the declared types.
                var parameters = values.Skip(2).ToDictionary(v => v.Key, v => v.Value, StringComparer.OrdinalIgnoreCase);
                Execute(w, (string)values[0].Value, parameters, true);
            }

            void Execute(TdsWriter w, string batch, Dictionary<string, object> parameters, bool rpc)
            {
                byte done = rpc ? (byte)0xFF : (byte)0xFD;
                foreach (var statement in TSql.Split(batch))
                {
                    try
                    {
                        using (var command = new SqliteCommand(TSql.ToSqlite(statement), Db))
                        {
                            foreach (var p in parameters)
                                if (Regex.IsMatch(statement, Regex.Escape(p.Key) + @"\b", RegexOptions.IgnoreCase))
                                    command.Parameters.AddWithValue(p.Key, p.Value is DateTime ? TSql.DateText((DateTime)p.Value) : p.Value ?? DBNull.Value);
                            // Only statements starting with SELECT or WITH send rows. Any other
                            // statement, even one that would return rows in SQL Server, such as an
                            // INSERT with OUTPUT, reports just its affected count.
                            if (Regex.IsMatch(statement, @"^\s*(SELECT|WITH)\b", RegexOptions.IgnoreCase))
                            {
                                using (var reader = command.ExecuteReader())
                                    w.Rows(reader, done);
                            }
                            else
                                w.Done(done, 0x11, command.ExecuteNonQuery(), 0xC3);
                        }
                    }
                    catch (Exception ex)
                    {
                        w.Error(ex.Message);
                        w.Done(done, 0x03, 0);
                        break;
                    }
                }
                if (rpc)
                {
                    // The procedure's return status is always 0.
                    w.Byte(0x79); w.Int(0);
                    w.Done(0xFE, 0, 0);
                }
                else
                    w.Done(0xFD, 0, 0);
            }
        }

        /// <summary>Reads RPC parameter values by their TYPE_INFO.</summary>
        class TdsReader
        {
            readonly byte[] data;
            int pos;

            public TdsReader(byte[] data, int pos) { this.data = data; this.pos = pos; }

            public bool More { get { return pos < data.Length; } }
            public byte Byte() { return data[pos++]; }
            public int UShort() { int v = BitConverter.ToUInt16(data, pos); pos += 2; return v; }
            public byte[] Take(int n) { var b = new byte[n]; Buffer.BlockCopy(data, pos, b, 0, n); pos += n; return b; }
            public string Unicode(int chars) { return Encoding.Unicode.GetString(Take(chars * 2)); }

            public object Value()
            {
                byte type = Byte();
                switch (type)
                {
                    case 0x26: case 0x6D: case 0x68: case 0x6F:
                        {
                            Byte();
                            int n = Byte();
                            if (n == 0) return null;
                            var b = Take(n);
                            if (type == 0x26) return n == 1 ? b[0] : n == 2 ? BitConverter.ToInt16(b, 0) : n == 4 ? BitConverter.ToInt32(b, 0) : (object)BitConverter.ToInt64(b, 0);
                            if (type == 0x6D) return n == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                            if (type == 0x68) return b[0] != 0;
                            return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) * 10 / 3.0));
                        }
                    case 0x6A: case 0x6C:
                        {
                            Byte(); Byte();
                            int scale = Byte();
                            int n = Byte();
                            if (n == 0) return null;
                            bool positive = Byte() == 1;
                            var magnitude = new BigInteger(Take(n - 1).Concat(new byte[] { 0 }).ToArray());
                            // Decimal and numeric parameters are passed on as double, where SQL
                            // Server keeps them as exact decimals.
                            double value = (double)magnitude / Math.Pow(10, scale);
                            return positive ? value : -value;
                        }
                    case 0xE7:
                        {
                            int max = UShort();
                            Take(5);
                            if (max == 0xFFFF) return Plp();
                            int n = UShort();
                            return n == 0xFFFF ? null : Encoding.Unicode.GetString(Take(n));
                        }
                    default:
                        // Only int, float, bit, datetime, decimal, numeric and nvarchar parameters
                        // are read. Others, such as money or varbinary, which SQL Server accepts,
                        // throw NotSupportedException here.
                        throw new NotSupportedException("TDS parameter type 0x" + type.ToString("X2"));
                }
            }

            string Plp()
            {
                long total = BitConverter.ToInt64(Take(8), 0);
                if (total == -1) return null;
                var text = new MemoryStream();
                int chunk;
                while ((chunk = BitConverter.ToInt32(Take(4), 0)) != 0)
                    text.Write(Take(chunk), 0, chunk);
                return Encoding.Unicode.GetString(text.ToArray());
            }
        }

        /// <summary>Builds the tokens of a tabular-result message.</summary>
        class TdsWriter
        {
            readonly MemoryStream data = new MemoryStream();

            public byte[] ToArray() { return data.ToArray(); }
            public void Byte(byte b) { data.WriteByte(b); }
            public void Bytes(byte[] b) { data.Write(b, 0, b.Length); }
            public void UShort(int v) { Bytes(BitConverter.GetBytes((ushort)v)); }
            public void UShortBE(int v) { Byte((byte)(v >> 8)); Byte((byte)v); }
            public void Int(int v) { Bytes(BitConverter.GetBytes(v)); }
            public void BVarChar(string s) { Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

            public void EnvChange(byte type, string value, string old)
            {
                Byte(0xE3); UShort(3 + 2 * (value.Length + old.Length)); Byte(type); BVarChar(value); BVarChar(old);
            }

            // curCmd 0xC1 (SELECT) keeps the client from counting the rows as affected.
            public void Done(byte token, int status, long count, int curCmd = 0xC1)
            {
                Byte(token); UShort(status); UShort(curCmd); Bytes(BitConverter.GetBytes(count));
            }

            public void Error(string message)
            {
                var text = Encoding.Unicode.GetBytes(message);
                var server = Encoding.Unicode.GetBytes("standin");
                Byte(0xAA);
                UShort(4 + 1 + 1 + 2 + text.Length + 1 + server.Length + 1 + 4);
                Int(50000); Byte(1); Byte(16);
                UShort(message.Length); Bytes(text);
                Byte((byte)(server.Length / 2)); Bytes(server);
                Byte(0);
                Int(1);
            }

            // Column types follow the values: int, bigint, float, decimal, datetime, bit or nvarchar.
            public void Rows(SqliteDataReader reader, byte done)
            {
                // All rows are buffered before any column metadata is written, because each
                // column's type is worked out from its values. SQL Server instead sends the
                // declared column types and streams the rows.
                int count = reader.FieldCount;
                var rows = new List<object[]>();
                while (reader.Read())
                {
                    var row = new object[count];
                    for (int i = 0; i < count; i++)
                    {
                        object v;
                        try { v = reader.GetValue(i); } catch (FormatException) { v = reader.GetString(i); }
                        row[i] = v;
                    }
                    rows.Add(row);
                }
                var types = new char[count];
                var scales = new int[count];
                for (int i = 0; i < count; i++)
                {
                    var values = rows.Select(r => r[i]).Where(v => v != null && !(v is DBNull)).ToList();
                    string declared = (reader.GetDataTypeName(i) ?? "").ToLowerInvariant();
                    types[i] = TypeOf(values, declared);
                    // A decimal column is sent with precision 38 and the largest scale among its
                    // values, so 1.5 and 2.25 give scale 2. SQL Server sends the column's declared
                    // precision and scale.
                    if (types[i] == 'm')
                        scales[i] = values.Select(v => (decimal.GetBits(Convert.ToDecimal(v))[3] >> 16) & 0xFF).DefaultIfEmpty(0).Max();
                }

                Byte(0x81); UShort(count);
                for (int i = 0; i < count; i++)
                {
                    Int(0); UShort(0x0001);
                    switch (types[i])
                    {
                        case 'i': Byte(0x26); Byte(4); break;
                        case 'l': Byte(0x26); Byte(8); break;
                        case 'f': Byte(0x6D); Byte(8); break;
                        case 'm': Byte(0x6A); Byte(17); Byte(38); Byte((byte)scales[i]); break;
                        case 'd': Byte(0x6F); Byte(8); break;
                        case 'b': Byte(0x68); Byte(1); break;
                        // Text columns are always described as nvarchar of 4000 characters, and
                        // Value cuts longer strings to that length, where SQL Server keeps the
                        // declared type, including nvarchar(max).
                        default: Byte(0xE7); UShort(8000); Bytes(Collation); break;
                    }
                    BVarChar(reader.GetName(i) ?? "");
                }
                foreach (var row in rows)
                {
                    Byte(0xD1);
                    for (int i = 0; i < count; i++)
                        Value(types[i], scales[i], row[i]);
                }
                Done(done, 0x11, rows.Count);
            }

            static char TypeOf(List<object> values, string declared)
            {
                // With no non-null values, only the declared SQLite type name decides, and any
                // name not listed becomes text. An empty column declared decimal is therefore sent
                // as nvarchar.
                if (values.Count == 0)
                {
                    if (declared.StartsWith("datetime")) return 'd';
                    if (declared == "bit") return 'b';
                    if (declared == "float" || declared == "real") return 'f';
                    if (declared.StartsWith("int")) return 'i';
                    return 's';
                }
                if (values.All(v => v is DateTime)) return 'd';
                if (values.All(v => v is bool)) return 'b';
                if (values.All(v => v is decimal)) return 'm';
                if (values.All(v => v is int || v is long || v is short || v is byte))
                    return values.All(v => Convert.ToInt64(v) >= int.MinValue && Convert.ToInt64(v) <= int.MaxValue) ? 'i' : 'l';
                // A mix of integers with doubles or decimals is sent as float. For example, a
                // column holding 2 and 2.5 gives two 8-byte floats.
                if (values.All(v => v is int || v is long || v is short || v is byte || v is double || v is float || v is decimal)) return 'f';
                return 's';
            }

            void Value(char type, int scale, object v)
            {
                bool isNull = v == null || v is DBNull;
                switch (type)
                {
                    case 'i': if (isNull) Byte(0); else { Byte(4); Int(Convert.ToInt32(v)); } break;
                    case 'l': if (isNull) Byte(0); else { Byte(8); Bytes(BitConverter.GetBytes(Convert.ToInt64(v))); } break;
                    case 'f': if (isNull) Byte(0); else { Byte(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); } break;
                    case 'b': if (isNull) Byte(0); else { Byte(1); Byte((byte)(Convert.ToBoolean(v) ? 1 : 0)); } break;
                    case 'd':
                        if (isNull) { Byte(0); break; }
                        var date = (DateTime)v;
                        Byte(8);
                        Int((date.Date - new DateTime(1900, 1, 1)).Days);
                        Int((int)Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3));
                        break;
                    case 'm':
                        if (isNull) { Byte(0); break; }
                        decimal d = Convert.ToDecimal(v);
                        var magnitude = new BigInteger(Math.Abs(decimal.Round(d * (decimal)Math.Pow(10, scale))));
                        var bytes = magnitude.ToByteArray();
                        Byte(17); Byte((byte)(d < 0 ? 0 : 1));
                        Bytes(bytes.Concat(new byte[16]).Take(16).ToArray());
                        break;
                    default:
                        if (isNull) { UShort(0xFFFF); break; }
                        string s = v is DateTime ? TSql.DateText((DateTime)v) : Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture);
                        if (s.Length > 4000) s = s.Substring(0, 4000);
                        UShort(s.Length * 2); Bytes(Encoding.Unicode.GetBytes(s));
                        break;
                }
            }
        }
    }
}
