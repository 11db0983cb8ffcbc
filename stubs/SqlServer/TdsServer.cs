// Stand-in for the site's SQL Server: a TDS 7.4 endpoint on 127.0.0.1 that takes PRELOGIN (no
// encryption), LOGIN7 against its SQL logins, SQL batches and sp_executesql RPC calls, and has
// SQLite run every statement on its database file.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;

namespace SqlServerStub
{
    public sealed class TdsServer : IDisposable
    {
        /// <summary>
        /// Every string column and the login report this one collation, where SQL Server sends each
        /// column's own.
        /// </summary>
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);
        readonly TcpListener listener;
        readonly string connectionString;
        readonly Dictionary<string, string> logins;

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        /// <summary>Listens on 127.0.0.1:port (0 for a free one); makes the database from site.sql if it is new.</summary>
        public TdsServer(int port, string dbPath, IDictionary<string, string> logins)
        {
            this.logins = new Dictionary<string, string>(logins, StringComparer.OrdinalIgnoreCase);
            connectionString = "Data Source=" + dbPath;
            if (!File.Exists(dbPath))
            {
                using var db = new SqliteConnection(connectionString);
                db.Open();
                using var cmd = db.CreateCommand();
                cmd.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "site.sql"));
                cmd.ExecuteNonQuery();
            }
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            _ = AcceptAsync();
        }

        public void Dispose() => listener.Stop();

        async Task AcceptAsync()
        {
            while (true)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => ServeAsync(client));
            }
        }

        async Task ServeAsync(TcpClient client)
        {
            using (client)
            using (var stream = client.GetStream())
            using (var db = new SqliteConnection(connectionString))
            {
                db.Open();
                var translator = new SqlTranslator(db);
                int packetSize = 4096;
                bool loggedIn = false;
                try
                {
                    while (true)
                    {
                        var (type, payload) = await ReadMessageAsync(stream);
                        if (payload == null) return;
                        var response = new Tokens();
                        switch (type)
                        {
                            case 0x12: // PRELOGIN
                                await SendAsync(stream, PreloginResponse(), packetSize);
                                continue;
                            case 0x10: // LOGIN7
                                loggedIn = Login(payload, response, ref packetSize);
                                await SendAsync(stream, response.ToArray(), packetSize);
                                if (!loggedIn) return;
                                continue;
                            case 0x01 when loggedIn: // SQL batch
                                int headers = BitConverter.ToInt32(payload, 0);
                                Execute(db, translator, Encoding.Unicode.GetString(payload, headers, payload.Length - headers), new List<(string, object)>(), response, false);
                                break;
                            case 0x03 when loggedIn: // RPC: sp_executesql
                                Rpc(db, translator, payload, response);
                                break;
                            // Each request runs to its end before the next message is read, so an
                            // attention cancels nothing here, unlike SQL Server; it only gets a
                            // DONE with its acknowledgement bit.
                            case 0x06: // attention
                                response.Done(0xFD, 0x20, 0);
                                break;
                            default:
                                return;
                        }
                        await SendAsync(stream, response.ToArray(), packetSize);
                    }
                }
                catch (IOException) { }
                catch (SocketException) { }
            }
        }

        static async Task<(byte, byte[])> ReadMessageAsync(Stream stream)
        {
            var message = new MemoryStream();
            byte type = 0;
            var header = new byte[8];
            while (true)
            {
                if (!await ReadExactAsync(stream, header, 8)) return (0, null);
                type = header[0];
                int length = (header[2] << 8) | header[3];
                var body = new byte[length - 8];
                if (!await ReadExactAsync(stream, body, body.Length)) return (0, null);
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) return (type, message.ToArray());
            }
        }

        static async Task<bool> ReadExactAsync(Stream stream, byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = await stream.ReadAsync(buffer, read, count - read);
                if (n == 0) return false;
                read += n;
            }
            return true;
        }

        static async Task SendAsync(Stream stream, byte[] data, int packetSize)
        {
            int max = packetSize - 8, offset = 0;
            byte packetId = 1;
            do
            {
                int n = Math.Min(max, data.Length - offset);
                var packet = new byte[n + 8];
                packet[0] = 0x04; // tabular result
                packet[1] = (byte)(offset + n >= data.Length ? 0x01 : 0x00);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                // Every packet carries the same fixed process id, where SQL Server gives each
                // session its own.
                packet[5] = 0x33;
                packet[6] = packetId++;
                Array.Copy(data, offset, packet, 8, n);
                await stream.WriteAsync(packet, 0, packet.Length);
                offset += n;
            } while (offset < data.Length);
            await stream.FlushAsync();
        }

        static byte[] PreloginResponse()
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT (instance matches), THREADID, MARS (off)
            byte[][] data = { new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            var ms = new MemoryStream();
            int offset = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                ms.Write(new[] { (byte)i, (byte)(offset >> 8), (byte)offset, (byte)(data[i].Length >> 8), (byte)data[i].Length });
                offset += data[i].Length;
            }
            ms.WriteByte(0xFF);
            foreach (var d in data) ms.Write(d);
            return ms.ToArray();
        }

        bool Login(byte[] p, Tokens response, ref int packetSize)
        {
            string Field(int at) => Encoding.Unicode.GetString(p, BitConverter.ToUInt16(p, at), BitConverter.ToUInt16(p, at + 2) * 2);
            string user = Field(40);
            var pw = new byte[BitConverter.ToUInt16(p, 46) * 2];
            Array.Copy(p, BitConverter.ToUInt16(p, 44), pw, 0, pw.Length);
            for (int i = 0; i < pw.Length; i++)
            {
                int b = pw[i] ^ 0xA5; // LOGIN7 password bytes: nibbles swapped, then XOR 0xA5
                pw[i] = (byte)(((b << 4) | (b >> 4)) & 0xFF);
            }
            if (!logins.TryGetValue(user, out var password) || password != Encoding.Unicode.GetString(pw))
            {
                response.Error(18456, 1, 14, "Login failed for user '" + user + "'.");
                response.Done(0xFD, 0x02, 0);
                return false;
            }
            int requested = BitConverter.ToInt32(p, 8);
            if (requested >= 512 && requested <= 32767) packetSize = requested;
            // The requested database is reported as the current one without being checked, whereas
            // SQL Server refuses a login to a database it does not have.
            string database = Field(68);
            response.EnvChange(1, database.Length > 0 ? database : "master", "master");
            response.EnvChange(4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            response.Byte(0xE3); response.UShort(8); response.Byte(7); response.Byte(5); response.Raw(Collation); response.Byte(0);
            var name = Encoding.Unicode.GetBytes("SqlServer stand-in");
            response.Byte(0xAD); response.UShort((ushort)(1 + 4 + 1 + name.Length + 4));
            response.Byte(1); response.Raw(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            response.Byte((byte)(name.Length / 2)); response.Raw(name);
            response.Raw(new byte[] { 15, 0, 0x07, 0xD0 });
            response.Done(0xFD, 0x00, 0);
            return true;
        }

        void Rpc(SqliteConnection db, SqlTranslator translator, byte[] p, Tokens response)
        {
            int pos = BitConverter.ToInt32(p, 0);
            int nameLength = BitConverter.ToUInt16(p, pos);
            pos += 2;
            bool executeSql;
            if (nameLength == 0xFFFF)
            {
                executeSql = BitConverter.ToUInt16(p, pos) == 10; // sp_executesql
                pos += 2;
            }
            else
            {
                executeSql = Encoding.Unicode.GetString(p, pos, nameLength * 2).EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase);
                pos += nameLength * 2;
            }
            pos += 2; // option flags
            var values = new List<(string, object)>();
            while (pos < p.Length)
            {
                int n = p[pos++];
                string name = Encoding.Unicode.GetString(p, pos, n * 2);
                pos += n * 2 + 1; // name, status flags
                values.Add((name, ReadValue(p, ref pos)));
            }
            if (!executeSql || values.Count == 0)
            {
                response.Error(2812, 62, 16, "Only sp_executesql is served.");
                response.Done(0xFE, 0x02, 0);
                return;
            }
            // The second value, sp_executesql's parameter declarations, is skipped: later values
            // bind by name with the type they arrived in, whereas SQL Server converts each to its
            // declared type.
            Execute(db, translator, (string)values[0].Item2, values.GetRange(Math.Min(2, values.Count), values.Count - Math.Min(2, values.Count)), response, true);
            response.Byte(0x79); response.Int(0); // RETURNSTATUS
            response.Done(0xFE, 0x00, 0);
        }

        static object ReadValue(byte[] p, ref int pos)
        {
            byte type = p[pos++];
            switch (type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6F: // INTN, BITN, FLTN, DATETIMN
                {
                    pos++; // max length
                    int len = p[pos++];
                    int at = pos;
                    pos += len;
                    if (len == 0) return null;
                    if (type == 0x6F)
                    {
                        return len == 8
                            ? Epoch.AddDays(BitConverter.ToInt32(p, at)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(p, at + 4) * 10 / 3.0))
                            : Epoch.AddDays(BitConverter.ToUInt16(p, at)).AddMinutes(BitConverter.ToUInt16(p, at + 2));
                    }
                    if (type == 0x6D) return len == 8 ? BitConverter.ToDouble(p, at) : BitConverter.ToSingle(p, at);
                    if (type == 0x68) return p[at] != 0;
                    return len switch { 1 => p[at], 2 => BitConverter.ToInt16(p, at), 4 => BitConverter.ToInt32(p, at), _ => (object)BitConverter.ToInt64(p, at) };
                }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR, NCHAR, VARCHAR, CHAR
                {
                    int max = BitConverter.ToUInt16(p, pos);
                    pos += 2 + 5; // max length, collation
                    Encoding enc = type == 0xE7 || type == 0xEF ? Encoding.Unicode : Encoding.Latin1;
                    if (max != 0xFFFF)
                    {
                        int len = BitConverter.ToUInt16(p, pos);
                        pos += 2;
                        if (len == 0xFFFF) return null;
                        pos += len;
                        return enc.GetString(p, pos - len, len);
                    }
                    ulong total = BitConverter.ToUInt64(p, pos); // PLP: chunks up to a zero length
                    pos += 8;
                    if (total == ulong.MaxValue) return null;
                    var ms = new MemoryStream();
                    int chunk;
                    while ((chunk = BitConverter.ToInt32(p, pos)) != 0)
                    {
                        ms.Write(p, pos + 4, chunk);
                        pos += 4 + chunk;
                    }
                    pos += 4;
                    return enc.GetString(ms.ToArray());
                }
                default:
                    throw new NotSupportedException("TDS type 0x" + type.ToString("X2") + " is not served.");
            }
        }

        static void Execute(SqliteConnection db, SqlTranslator translator, string tsql, List<(string, object)> parameters, Tokens response, bool inProc)
        {
            byte done = inProc ? (byte)0xFF : (byte)0xFD;
            var results = new Tokens();
            long affected = 0;
            try
            {
                using var cmd = db.CreateCommand();
                cmd.CommandText = translator.Rewrite(tsql);
                foreach (var (name, value) in parameters) cmd.Parameters.AddWithValue(name, SqlTranslator.ToSqlite(value));
                using var reader = cmd.ExecuteReader();
                do
                {
                    if (reader.FieldCount == 0) continue;
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var row = new object[reader.FieldCount];
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                    var types = new SqlType[reader.FieldCount];
                    for (int i = 0; i < types.Length; i++)
                    {
                        types[i] = translator.TypeOf(reader.GetName(i), rows.Count > 0 ? rows[0][i] : DBNull.Value);
                    }
                    results.Metadata(types, reader);
                    foreach (var row in rows) results.Row(types, row);
                    results.Done(done, 0x11, rows.Count);
                } while (reader.NextResult());
                // SQLite's count covers the whole batch, so one final DONE carries the rows
                // changed by all its statements, where SQL Server reports a count for each
                // statement.
                affected = reader.RecordsAffected;
            }
            catch (Exception e) when (e is SqliteException || e is FormatException || e is InvalidCastException || e is OverflowException || e is ArgumentException)
            {
                // Every failure is reported as user error 50000 with SQLite's or .NET's message,
                // where SQL Server sends the number and text of the error it met.
                response.Error(50000, 1, 16, e.Message);
                response.Done(done, 0x02, 0);
                return;
            }
            response.Raw(results.ToArray());
            response.Done(done, 0x10, Math.Max(affected, 0));
        }

        /// <summary>A response's token stream.</summary>
        sealed class Tokens
        {
            readonly MemoryStream ms = new MemoryStream();
            public byte[] ToArray() => ms.ToArray();
            public void Raw(byte[] b) => ms.Write(b, 0, b.Length);
            public void Byte(byte b) => ms.WriteByte(b);
            public void UShort(ushort v) => Raw(BitConverter.GetBytes(v));
            public void Int(int v) => Raw(BitConverter.GetBytes(v));

            void BVarChar(string s) { Byte((byte)s.Length); Raw(Encoding.Unicode.GetBytes(s)); }

            public void Done(byte token, ushort status, long count)
            {
                Byte(token); UShort(status); UShort(0xC1); Raw(BitConverter.GetBytes(count));
            }

            public void EnvChange(byte type, string now, string was)
            {
                Byte(0xE3); UShort((ushort)(3 + 2 * (now.Length + was.Length))); Byte(type); BVarChar(now); BVarChar(was);
            }

            public void Error(int number, byte state, byte severity, string message)
            {
                var text = Encoding.Unicode.GetBytes(message);
                Byte(0xAA); UShort((ushort)(4 + 1 + 1 + 2 + text.Length + 1 + 1 + 4));
                Int(number); Byte(state); Byte(severity);
                UShort((ushort)message.Length); Raw(text);
                Byte(0); Byte(0); Int(1); // server name, procedure name, line
            }

            public void Metadata(SqlType[] types, SqliteDataReader reader)
            {
                Byte(0x81); UShort((ushort)types.Length);
                for (int i = 0; i < types.Length; i++)
                {
                    // Every column is described as nullable and every string as nvarchar(4000),
                    // whatever the table declares; SQL Server sends each column's real nullability
                    // and length.
                    Int(0); UShort(0x0001); // user type, nullable
                    switch (types[i])
                    {
                        case SqlType.Int: Byte(0x26); Byte(4); break;
                        case SqlType.BigInt: Byte(0x26); Byte(8); break;
                        case SqlType.Float: Byte(0x6D); Byte(8); break;
                        case SqlType.DateTime: Byte(0x6F); Byte(8); break;
                        default: Byte(0xE7); UShort(8000); Raw(Collation); break;
                    }
                    string name = reader.GetName(i);
                    BVarChar(name.Length > 128 ? name.Substring(0, 128) : name);
                }
            }

            public void Row(SqlType[] types, object[] row)
            {
                Byte(0xD1);
                for (int i = 0; i < types.Length; i++)
                {
                    object v = row[i];
                    bool isNull = v == null || v is DBNull;
                    switch (types[i])
                    {
                        case SqlType.Int:
                            if (isNull) Byte(0); else { Byte(4); Int(Convert.ToInt32(v, CultureInfo.InvariantCulture)); }
                            break;
                        case SqlType.BigInt:
                            if (isNull) Byte(0); else { Byte(8); Raw(BitConverter.GetBytes(Convert.ToInt64(v, CultureInfo.InvariantCulture))); }
                            break;
                        case SqlType.Float:
                            if (isNull) Byte(0); else { Byte(8); Raw(BitConverter.GetBytes(Convert.ToDouble(v, CultureInfo.InvariantCulture))); }
                            break;
                        case SqlType.DateTime:
                            if (isNull) { Byte(0); break; }
                            DateTime dt = ToDateTime(v);
                            Byte(8); Int((dt.Date - Epoch).Days);
                            Int((int)Math.Round(dt.TimeOfDay.Ticks / (TimeSpan.TicksPerMillisecond * 10 / 3.0)));
                            break;
                        default:
                            if (isNull) { UShort(0xFFFF); break; }
                            var text = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                            if (text.Length > 8000) throw new ArgumentException("A string longer than 4000 characters is not served.");
                            UShort((ushort)text.Length); Raw(text);
                            break;
                    }
                }
            }

            /// <summary>A stored value as SQL Server converts it to datetime: '' and 0 are 1900-01-01.</summary>
            static DateTime ToDateTime(object v)
            {
                return v switch
                {
                    long days => Epoch.AddDays(days),
                    double days => Epoch.AddDays(days),
                    string s when s.Trim().Length == 0 => Epoch,
                    string s => DateTime.Parse(s, CultureInfo.InvariantCulture),
                    _ => Convert.ToDateTime(v, CultureInfo.InvariantCulture),
                };
            }
        }
    }
}
