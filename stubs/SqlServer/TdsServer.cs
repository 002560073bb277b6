// Stand-in for SQL Server, which can't be had here: a small TDS 7.4 server on 127.0.0.1. It
// answers PRELOGIN with "encryption not supported", so the client goes on in the clear, checks
// LOGIN7 against its one login, and then answers the SQL batches and RPC requests that the
// program sends (see Execute) from the data folder's state (Catalog.cs). Anything else gets a SQL
// Server error. One thread per connection.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStub
{
    public class TdsServer : IDisposable
    {
        const byte SqlBatch = 0x01, Rpc = 0x03, TabularResult = 0x04, Attention = 0x06, Login7 = 0x10, PreLogin = 0x12;
        const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        // LCID 0x0409 with the flags of a case-insensitive, accent-sensitive collation.
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        const string Value = @"(@\w+|N?'(?:[^']|'')*'|\[[^\]]+\]|\w+)";
        /// <summary>
        /// WITH options are matched but ignored, so REPLACE, MOVE, INIT or STATS have no effect
        /// here, unlike in SQL Server.
        /// </summary>
        static readonly Regex BackupStatement = new Regex(@"^BACKUP\s+DATABASE\s+" + Value + @"\s+TO\s+DISK\s*=\s*" + Value + @"(\s+WITH\s+.*)?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex RestoreStatement = new Regex(@"^RESTORE\s+DATABASE\s+" + Value + @"\s+FROM\s+DISK\s*=\s*" + Value + @"(\s+WITH\s+.*)?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        static readonly Regex ProgressStatement = new Regex(@"^SELECT\s+percent_complete\s+FROM\s+sys\.dm_exec_requests\s+WHERE\s+command\s+LIKE\s+" + Value + @"\s+AND\s+database_id\s*=\s*DB_ID\(\s*" + Value + @"\s*\)$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        private readonly string login, password;
        private readonly Catalog catalog;
        private readonly TcpListener listener;
        private int lastSpid = 50;

        /// <summary>Port 0 takes a free port; Port tells which once started.</summary>
        public TdsServer(int port, string dataFolder, string login, string password)
        {
            this.login = login;
            this.password = password;
            catalog = new Catalog(dataFolder);
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Stop();
        }

        void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        void Serve(TcpClient client)
        {
            ushort spid = (ushort)Interlocked.Increment(ref lastSpid);
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    bool loggedIn = false;
                    byte type;
                    byte[] message;
                    // Messages are handled one at a time, so an ATTENTION is read only after the
                    // running request has finished. A long BACKUP or RESTORE is therefore never
                    // cancelled, unlike in SQL Server, which stops the batch.
                    while (ReadMessage(stream, out type, out message))
                    {
                        TokenWriter reply = new TokenWriter();
                        if (type == PreLogin)
                            reply.Raw(PreLoginResponse());
                        else if (type == Login7)
                        {
                            loggedIn = Login(message, reply);
                            Send(stream, spid, reply.ToArray());
                            if (!loggedIn)
                                return;
                            continue;
                        }
                        else if (!loggedIn)
                            return;
                        else if (type == SqlBatch)
                            Batch(message, reply);
                        else if (type == Rpc)
                            Call(message, reply);
                        else if (type == Attention)
                            reply.Done(0xFD, DoneAttention, 0);
                        else
                            return;
                        Send(stream, spid, reply.ToArray());
                    }
                }
                catch (IOException)
                {
                    // the client left
                }
                catch (Exception e)
                {
                    Console.Error.WriteLine("connection " + spid + " ended: " + e.Message);
                }
            }
        }

        #region Packets

        static bool ReadMessage(Stream stream, out byte type, out byte[] message)
        {
            MemoryStream data = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            while (true)
            {
                if (!ReadExactly(stream, header, 8))
                {
                    message = null;
                    return false;
                }
                type = header[0];
                int length = (header[2] << 8) | header[3];
                byte[] body = new byte[length - 8];
                if (!ReadExactly(stream, body, body.Length))
                    throw new IOException("packet cut short");
                data.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) // end of message
                {
                    message = data.ToArray();
                    return true;
                }
            }
        }

        static bool ReadExactly(Stream stream, byte[] buffer, int count)
        {
            int done = 0;
            while (done < count)
            {
                int n = stream.Read(buffer, done, count - done);
                if (n == 0)
                {
                    if (done == 0)
                        return false;
                    throw new IOException("connection closed");
                }
                done += n;
            }
            return true;
        }

        static void Send(Stream stream, ushort spid, byte[] data)
        {
            // Packets are always at most 4096 bytes, and no packet-size ENVCHANGE is sent. SQL
            // Server uses the packet size negotiated in LOGIN7.
            const int MaxBody = 4096 - 8;
            byte packetId = 1;
            int offset = 0;
            do
            {
                int n = Math.Min(MaxBody, data.Length - offset);
                bool last = offset + n == data.Length;
                byte[] packet = new byte[n + 8];
                packet[0] = TabularResult;
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[4] = (byte)(spid >> 8);
                packet[5] = (byte)spid;
                packet[6] = packetId++;
                Array.Copy(data, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            } while (offset < data.Length);
            stream.Flush();
        }

        #endregion

        #region Login

        static byte[] PreLoginResponse()
        {
            // Options: VERSION (6 bytes), ENCRYPTION (1: not supported), INSTOPT, THREADID, MARS.
            byte[][] values = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            MemoryStream data = new MemoryStream();
            int offset = values.Length * 5 + 1;
            for (int i = 0; i < values.Length; i++)
            {
                data.WriteByte((byte)i);
                data.WriteByte((byte)(offset >> 8));
                data.WriteByte((byte)offset);
                data.WriteByte(0);
                data.WriteByte((byte)values[i].Length);
                offset += values[i].Length;
            }
            data.WriteByte(0xFF);
            foreach (byte[] value in values)
                data.Write(value, 0, value.Length);
            return data.ToArray();
        }

        bool Login(byte[] login7, TokenWriter reply)
        {
            string user = LoginField(login7, 40, false);
            string pass = LoginField(login7, 44, true);
            string database = LoginField(login7, 68, false);
            // An empty database name falls back to master, whereas SQL Server uses the login's
            // default database.
            if (database == "")
                database = "master";
            if (!string.Equals(user, login, StringComparison.OrdinalIgnoreCase) || pass != password)
            {
                reply.Error(new SqlError(18456, 14, "Login failed for user '" + user + "'."));
                reply.Done(0xFD, DoneError, 0);
                return false;
            }
            string found = catalog.Find(database);
            if (found == null)
            {
                reply.Error(new SqlError(4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed."));
                reply.Error(new SqlError(18456, 14, "Login failed for user '" + user + "'."));
                reply.Done(0xFD, DoneError, 0);
                return false;
            }
            reply.EnvChangeText(1, found, "master");
            reply.EnvChangeBytes(7, Collation);
            reply.LoginAck();
            reply.Done(0xFD, 0, 0);
            return true;
        }

        /// <summary>An offset/length pair of the LOGIN7 record; the password is unscrambled.</summary>
        static string LoginField(byte[] login7, int at, bool scrambled)
        {
            int offset = BitConverter.ToUInt16(login7, at);
            int length = BitConverter.ToUInt16(login7, at + 2) * 2;
            byte[] text = new byte[length];
            Array.Copy(login7, offset, text, 0, length);
            if (scrambled)
                for (int i = 0; i < length; i++)
                {
                    byte b = (byte)(text[i] ^ 0xA5);
                    text[i] = (byte)((b << 4) | (b >> 4));
                }
            return Encoding.Unicode.GetString(text);
        }

        #endregion

        #region Requests

        static int SkipAllHeaders(byte[] message)
        {
            return (int)BitConverter.ToUInt32(message, 0);
        }

        void Batch(byte[] message, TokenWriter reply)
        {
            int start = SkipAllHeaders(message);
            string sql = Encoding.Unicode.GetString(message, start, message.Length - start);
            if (Execute(sql, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase), reply, 0xFD))
                reply.Done(0xFD, 0, 0);
            else
                reply.Done(0xFD, DoneError, 0);
        }

        void Call(byte[] message, TokenWriter reply)
        {
            RequestReader reader = new RequestReader(message, SkipAllHeaders(message));
            string procedure = reader.ProcedureName();
            List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
            while (!reader.AtEnd)
                parameters.Add(reader.Parameter());

            bool ok;
            if (procedure.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && parameters.Count > 0)
            {
                Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                // The first two parameters are skipped: the statement and its declaration string.
                // The declaration string is ignored, whereas SQL Server parses it.
                foreach (KeyValuePair<string, object> p in parameters.Skip(2))
                    values[p.Key] = p.Value;
                ok = Execute((string)parameters[0].Value, values, reply, 0xFF);
            }
            else if (procedure.Equals("sp_databases", StringComparison.OrdinalIgnoreCase))
            {
                string[] names = catalog.Names();
                // Only two columns are returned. SQL Server's sp_databases also has a REMARKS
                // column.
                reply.Columns(new[] { "DATABASE_NAME", "DATABASE_SIZE" }, new[] { typeof(string), typeof(int) });
                foreach (string name in names)
                    reply.Row(name, (int)(catalog.SizeOf(name) / 1024));
                reply.Done(0xFF, DoneCount | DoneMore, names.Length);
                ok = true;
            }
            else
            {
                reply.Error(new SqlError(2812, 16, "Could not find stored procedure '" + procedure + "'."));
                ok = false;
            }
            reply.ReturnStatus(ok ? 0 : -6);
            reply.Done(0xFE, ok ? (ushort)0 : DoneError, 0);
        }

        /// <summary>
        /// Runs one statement of the forms the program sends. Its results go to the reply, closed
        /// by a DONE of the given token (DONE in a batch, DONEINPROC in sp_executesql).
        /// </summary>
        bool Execute(string sql, Dictionary<string, object> values, TokenWriter reply, byte doneToken)
        {
            sql = sql.Trim().TrimEnd(';').Trim();
            Match match;
            try
            {
                if ((match = BackupStatement.Match(sql)).Success)
                {
                    catalog.Backup(ValueOf(match.Groups[1].Value, values), ValueOf(match.Groups[2].Value, values));
                }
                else if ((match = RestoreStatement.Match(sql)).Success)
                {
                    catalog.Restore(ValueOf(match.Groups[1].Value, values), ValueOf(match.Groups[2].Value, values));
                }
                else if ((match = ProgressStatement.Match(sql)).Success)
                {
                    List<int> percents = catalog.Progress(ValueOf(match.Groups[1].Value, values), ValueOf(match.Groups[2].Value, values));
                    reply.Columns(new[] { "percent_complete" }, new[] { typeof(float) });
                    foreach (int percent in percents)
                        reply.Row((float)percent);
                    reply.Done(doneToken, DoneCount | DoneMore, percents.Count);
                    return true;
                }
                else
                {
                    // Any statement other than the three forms above is refused with error 102
                    // naming its first word. SQL Server runs any valid T-SQL and names the token
                    // that is actually wrong.
                    string near = sql.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault() ?? "";
                    throw new SqlError(102, 15, "Incorrect syntax near '" + near + "'.");
                }
            }
            catch (SqlError e)
            {
                reply.Error(e);
                return false;
            }
            catch (AggregateException e)
            {
                foreach (SqlError error in e.InnerExceptions.OfType<SqlError>())
                    reply.Error(error);
                return false;
            }
            // No informational messages are sent, such as the pages-processed messages that SQL
            // Server returns after a BACKUP or RESTORE.
            reply.Done(doneToken, DoneMore, 0);
            return true;
        }

        /// <summary>A parameter, a quoted literal or a name.</summary>
        static string ValueOf(string token, Dictionary<string, object> values)
        {
            if (token.StartsWith("@"))
            {
                object value;
                if (!values.TryGetValue(token, out value))
                    throw new SqlError(137, 15, "Must declare the scalar variable \"" + token + "\".");
                return Convert.ToString(value);
            }
            if (token.EndsWith("'"))
                return token.Substring(token.IndexOf('\'') + 1, token.Length - token.IndexOf('\'') - 2).Replace("''", "'");
            return token.Trim('[', ']');
        }

        #endregion

        /// <summary>Reads an RPC request: the procedure, then each parameter with its value.</summary>
        class RequestReader
        {
            private readonly byte[] data;
            private int at;

            public RequestReader(byte[] data, int at)
            {
                this.data = data;
                this.at = at;
            }

            public bool AtEnd { get { return at >= data.Length; } }

            byte Byte() { return data[at++]; }
            ushort UShort() { at += 2; return BitConverter.ToUInt16(data, at - 2); }
            string Text(int chars) { at += chars * 2; return Encoding.Unicode.GetString(data, at - chars * 2, chars * 2); }

            public string ProcedureName()
            {
                ushort length = UShort();
                string name;
                if (length == 0xFFFF)
                {
                    ushort id = UShort();
                    // Only the procedure id of sp_executesql is recognized. Other ids, such as
                    // those of sp_prepare or sp_execute, end in error 2812 here instead of
                    // running.
                    name = id == 10 ? "sp_executesql" : "procedure id " + id;
                }
                else
                    name = Text(length);
                UShort(); // option flags
                return name;
            }

            public KeyValuePair<string, object> Parameter()
            {
                string name = Text(Byte());
                Byte(); // status flags
                byte type = Byte();
                object value;
                // Only NVARCHAR and INTN parameters are read. The NVARCHAR length is always taken
                // as a two-byte count, so an nvarchar(max) value, which TDS sends in PLP chunks,
                // is not handled. Any other type throws NotSupportedException, which ends the
                // connection instead of giving a SQL error.
                switch (type)
                {
                    case 0xE7: // NVARCHAR
                        at += 2 + 5; // maximum length, collation
                        byte[] bytes = Sized(UShort(), 0xFFFF);
                        value = bytes == null ? null : Encoding.Unicode.GetString(bytes);
                        break;
                    case 0x26: // INTN
                        Byte();
                        byte[] number = Sized(Byte(), -1);
                        value = number.Length == 0 ? (object)null
                              : number.Length == 1 ? number[0]
                              : number.Length == 2 ? BitConverter.ToInt16(number, 0)
                              : number.Length == 4 ? BitConverter.ToInt32(number, 0)
                              : (object)BitConverter.ToInt64(number, 0);
                        break;
                    default:
                        throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
                }
                return new KeyValuePair<string, object>(name, value);
            }

            byte[] Sized(int length, int nullLength)
            {
                if (length == nullLength)
                    return null;
                byte[] bytes = new byte[length];
                Array.Copy(data, at, bytes, 0, length);
                at += length;
                return bytes;
            }
        }

        /// <summary>Writes the tokens of a tabular result.</summary>
        class TokenWriter
        {
            private readonly MemoryStream data = new MemoryStream();
            private readonly BinaryWriter writer;

            public TokenWriter() { writer = new BinaryWriter(data); }

            public byte[] ToArray() { writer.Flush(); return data.ToArray(); }

            public void Raw(byte[] bytes) { writer.Write(bytes); }

            void BVarChar(string text) { writer.Write((byte)text.Length); writer.Write(Encoding.Unicode.GetBytes(text)); }
            void UsVarChar(string text) { writer.Write((ushort)text.Length); writer.Write(Encoding.Unicode.GetBytes(text)); }

            /// <summary>A token with a two-byte length before its content.</summary>
            void Sized(byte token, Action<BinaryWriter> content)
            {
                MemoryStream body = new MemoryStream();
                BinaryWriter bodyWriter = new BinaryWriter(body);
                content(bodyWriter);
                bodyWriter.Flush();
                writer.Write(token);
                writer.Write((ushort)body.Length);
                writer.Write(body.ToArray());
            }

            public void EnvChangeText(byte type, string newValue, string oldValue)
            {
                Sized(0xE3, w =>
                {
                    w.Write(type);
                    w.Write((byte)newValue.Length); w.Write(Encoding.Unicode.GetBytes(newValue));
                    w.Write((byte)oldValue.Length); w.Write(Encoding.Unicode.GetBytes(oldValue));
                });
            }

            public void EnvChangeBytes(byte type, byte[] newValue)
            {
                Sized(0xE3, w => { w.Write(type); w.Write((byte)newValue.Length); w.Write(newValue); w.Write((byte)0); });
            }

            public void LoginAck()
            {
                const string program = "SQL Server stand-in";
                // The program name and version are fixed values rather than a real server's own.
                // TDS 7.4 is acknowledged whatever version the client asked for.
                Sized(0xAD, w =>
                {
                    w.Write((byte)1); // SQL interface
                    w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
                    w.Write((byte)program.Length); w.Write(Encoding.Unicode.GetBytes(program));
                    w.Write(new byte[] { 16, 0, 0, 0 });
                });
            }

            public void Error(SqlError error)
            {
                Sized(0xAA, w =>
                {
                    w.Write(error.Number);
                    w.Write((byte)1); // state
                    w.Write(error.Class);
                    w.Write((ushort)error.Message.Length); w.Write(Encoding.Unicode.GetBytes(error.Message));
                    string server = Environment.MachineName;
                    w.Write((byte)server.Length); w.Write(Encoding.Unicode.GetBytes(server));
                    w.Write((byte)0); // procedure
                    // State, procedure and line are fixed at 1, empty and 1, whereas SQL Server
                    // fills them in from the actual error.
                    w.Write(1); // line
                });
            }

            public void Columns(string[] names, Type[] types)
            {
                writer.Write((byte)0x81);
                writer.Write((ushort)names.Length);
                for (int i = 0; i < names.Length; i++)
                {
                    writer.Write(0);            // user type
                    writer.Write((ushort)0x01); // nullable
                    if (types[i] == typeof(string))
                    {
                        writer.Write((byte)0xE7); writer.Write((ushort)256); writer.Write(Collation);
                    }
                    else if (types[i] == typeof(int))
                    {
                        writer.Write((byte)0x26); writer.Write((byte)4);
                    }
                    else
                    {
                        writer.Write((byte)0x6D); writer.Write((byte)4); // FLTN, real
                    }
                    BVarChar(names[i]);
                }
            }

            public void Row(params object[] values)
            {
                writer.Write((byte)0xD1);
                foreach (object value in values)
                {
                    if (value is string)
                    {
                        byte[] text = Encoding.Unicode.GetBytes((string)value);
                        writer.Write((ushort)text.Length); writer.Write(text);
                    }
                    else if (value is int)
                    {
                        writer.Write((byte)4); writer.Write((int)value);
                    }
                    else
                    {
                        writer.Write((byte)4); writer.Write((float)value);
                    }
                }
            }

            public void ReturnStatus(int status)
            {
                writer.Write((byte)0x79);
                writer.Write(status);
            }

            /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF).</summary>
            public void Done(byte token, ushort status, long rows)
            {
                writer.Write(token);
                writer.Write(status);
                writer.Write((ushort)0);
                writer.Write(rows);
            }
        }
    }
}
