// Stand-in for SQL Server: the TDS side. It speaks TDS 7.4 over plain TCP to SqlClient: PRELOGIN
// without encryption, LOGIN7 with a SQL login or a Kerberos (SSPI) token, and SQL batches whose
// answers are result sets, row counts and errors.
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>One client connection and what the dynamic management views show of it.</summary>
    public class Session
    {
        public int Spid;
        public string Login = "";
        public string AuthScheme = "SQL";
        public string Database = "master";
        public string HostName = "";
        public string ProgramName = "";
        public string ClientAddress = "";
        public int ClientPort;
        public int LocalPort;
        public DateTime LoginTime = DateTime.Now;
        public DateTime LastRequestStart = DateTime.Now;
        public DateTime LastRequestEnd = DateTime.Now;
        public string LastSql = "";
        public bool Running;
        public readonly List<string> TempTables = new List<string>();
    }

    /// <summary>Collects the tokens of one response and sends them split into packets.</summary>
    public class TokenWriter
    {
        public const ushort DoneMore = 0x1, DoneError = 0x2, DoneCount = 0x10;
        readonly MemoryStream buffer = new MemoryStream();
        readonly BinaryWriter w;
        public TokenWriter() { w = new BinaryWriter(buffer, Encoding.Unicode); }
        public byte[] ToArray() { return buffer.ToArray(); }

        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        void BVarChar(string s) { s ??= ""; w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }
        void UsVarChar(string s) { s ??= ""; w.Write((ushort)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            byte[] n = Encoding.Unicode.GetBytes(newValue), o = Encoding.Unicode.GetBytes(oldValue);
            w.Write((byte)0xE3); w.Write((ushort)(3 + n.Length + o.Length)); w.Write(type);
            w.Write((byte)newValue.Length); w.Write(n); w.Write((byte)oldValue.Length); w.Write(o);
        }

        public void CollationChange()
        {
            w.Write((byte)0xE3); w.Write((ushort)(3 + Collation.Length)); w.Write((byte)7);
            w.Write((byte)Collation.Length); w.Write(Collation); w.Write((byte)0);
        }

        public void LoginAck(string program)
        {
            w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + 1 + program.Length * 2 + 4));
            w.Write((byte)1); w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            BVarChar(program); w.Write(new byte[] { 16, 0, 0, 1 });
        }

        public void Error(int number, byte cls, string message, string server)
        {
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
            // State and line number are always written as 1, where SQL Server reports the state
            // and line of the actual error.
            w.Write(number); w.Write((byte)1); w.Write(cls);
            UsVarChar(message); BVarChar(server); BVarChar(""); w.Write(1);
        }

        /// <summary>SqlClient counts rows as affected only when the command is not a SELECT (0xC1).</summary>
        public void Done(ushort status, long rows, ushort command = 0)
        {
            w.Write((byte)0xFD); w.Write(status); w.Write(command); w.Write(rows);
        }

        public void Result(ResultSet rs)
        {
            w.Write((byte)0x81); w.Write((ushort)rs.Columns.Count);
            foreach (Column c in rs.Columns)
            {
                w.Write(0); w.Write((ushort)1);
                switch (c.Type)
                {
                    case SqlType.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                    case SqlType.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                    case SqlType.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                    case SqlType.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                    case SqlType.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                    // Any other column type is described as nvarchar, so SqlClient reads its
                    // values as strings, whatever type the column would have in SQL Server.
                    default: w.Write((byte)0xE7); w.Write((ushort)(c.Long ? 0xFFFF : 8000)); w.Write(Collation); break;
                }
                BVarChar(c.Name);
            }
            foreach (object[] row in rs.Rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < rs.Columns.Count; i++) Value(rs.Columns[i], row[i]);
            }
        }

        void Value(Column c, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (c.Type)
            {
                case SqlType.Int: if (isNull) w.Write((byte)0); else { w.Write((byte)4); w.Write(Convert.ToInt32(v)); } break;
                case SqlType.BigInt: if (isNull) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToInt64(v)); } break;
                case SqlType.Bit: if (isNull) w.Write((byte)0); else { w.Write((byte)1); w.Write((byte)(Convert.ToInt64(v) != 0 ? 1 : 0)); } break;
                case SqlType.Float: if (isNull) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToDouble(v)); } break;
                case SqlType.DateTime:
                    if (isNull) { w.Write((byte)0); break; }
                    DateTime d = v is DateTime dt ? dt : DateTime.Parse(v.ToString(), System.Globalization.CultureInfo.InvariantCulture);
                    w.Write((byte)8); w.Write((int)(d.Date - new DateTime(1900, 1, 1)).TotalDays);
                    w.Write((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                    break;
                default:
                    byte[] bytes = isNull ? null : Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                    if (!c.Long) { if (bytes == null) w.Write((ushort)0xFFFF); else { w.Write((ushort)bytes.Length); w.Write(bytes); } }
                    else if (bytes == null) w.Write(ulong.MaxValue);
                    else { w.Write((ulong)bytes.Length); if (bytes.Length > 0) { w.Write(bytes.Length); w.Write(bytes); } w.Write(0); }
                    break;
            }
        }
    }

    /// <summary>Accepts clients and runs the TDS exchange of each on its own thread.</summary>
    public class TdsListener
    {
        readonly Engine engine;
        readonly int port;
        int nextSpid = 51;

        public TdsListener(Engine engine, int port) { this.engine = engine; this.port = port; }

        public void Run()
        {
            // Only loopback clients can connect here, while SQL Server listens on the addresses
            // its configuration names.
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on localhost," + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                // Session ids count up from 52 and are never handed out again, unlike SQL Server,
                // which reuses the ids of closed sessions.
                Session session = new Session { Spid = Interlocked.Increment(ref nextSpid) };
                new Thread(() => Serve(client, session)) { IsBackground = true }.Start();
            }
        }

        static byte[] ReadMessage(Stream s, out byte type, out byte status)
        {
            MemoryStream data = new MemoryStream();
            byte[] header = new byte[8];
            do
            {
                s.ReadExactly(header, 0, 8);
                type = header[0]; status = header[1];
                int length = (header[2] << 8) | header[3];
                byte[] body = new byte[length - 8];
                s.ReadExactly(body, 0, body.Length);
                data.Write(body, 0, body.Length);
            } while ((status & 1) == 0);
            return data.ToArray();
        }

        static void Send(Stream s, byte type, byte[] payload, int packetSize)
        {
            int chunk = packetSize - 8, offset = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(chunk, payload.Length - offset);
                bool last = offset + n >= payload.Length;
                byte[] packet = new byte[n + 8];
                packet[0] = type; packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8); packet[3] = (byte)(n + 8); packet[6] = id++;
                Array.Copy(payload, offset, packet, 8, n);
                s.Write(packet, 0, packet.Length);
                offset += n;
            } while (offset < payload.Length);
        }

        static string LoginString(byte[] d, int at)
        {
            int offset = BitConverter.ToUInt16(d, at), length = BitConverter.ToUInt16(d, at + 2);
            return Encoding.Unicode.GetString(d, offset, length * 2);
        }

        void Serve(TcpClient client, Session session)
        {
            IPEndPoint remote = (IPEndPoint)client.Client.RemoteEndPoint;
            session.ClientAddress = remote.Address.MapToIPv4().ToString();
            session.ClientPort = remote.Port;
            session.LocalPort = ((IPEndPoint)client.Client.LocalEndPoint).Port;
            int packetSize = 4096;
            try
            {
                using (client)
                using (NetworkStream s = client.GetStream())
                {
                    while (true)
                    {
                        byte[] msg = ReadMessage(s, out byte type, out byte status);
                        if (type == 0x12)
                        {
                            // PRELOGIN: version, no encryption offered, no instance, thread id, no MARS.
                            byte[] reply = { 0x00, 0, 26, 0, 6, 0x01, 0, 32, 0, 1, 0x02, 0, 33, 0, 1, 0x03, 0, 34, 0, 4, 0x04, 0, 38, 0, 1, 0xFF,
                                             16, 0, 0, 1, 0, 0, 0x02, 0x00, 0, 0, 0, 0, 0x00 };
                            Send(s, 0x04, reply, packetSize);
                        }
                        else if (type == 0x10)
                        {
                            packetSize = Math.Clamp(BitConverter.ToInt32(msg, 8), 512, 32767);
                            TokenWriter tw = Login(msg, session, packetSize);
                            Send(s, 0x04, tw.ToArray(), packetSize);
                        }
                        else if (type == 0x01)
                        {
                            if ((status & 0x08) != 0) engine.ResetSession(session);
                            int headers = BitConverter.ToInt32(msg, 0);
                            string sql = Encoding.Unicode.GetString(msg, headers, msg.Length - headers);
                            Send(s, 0x04, engine.ExecuteBatch(session, sql).ToArray(), packetSize);
                        }
                        else if (type == 0x06)
                        {
                            TokenWriter tw = new TokenWriter();
                            tw.Done(0x20, 0);
                            Send(s, 0x04, tw.ToArray(), packetSize);
                        }
                        else
                        {
                            // RPC requests, which SqlClient sends for parameterized commands and
                            // stored procedure calls, get this error instead of being run as SQL
                            // Server runs them. So do transaction manager requests, which
                            // SqlClient sends for BeginTransaction.
                            TokenWriter tw = new TokenWriter();
                            tw.Error(40000, 16, "Only SQL batches are served by this stand-in.", engine.ServerName);
                            tw.Done(TokenWriter.DoneError, 0);
                            Send(s, 0x04, tw.ToArray(), packetSize);
                        }
                    }
                }
            }
            catch (EndOfStreamException) { }
            catch (IOException) { }
            finally { engine.EndSession(session); }
        }

        TokenWriter Login(byte[] d, Session session, int packetSize)
        {
            TokenWriter tw = new TokenWriter();
            session.HostName = LoginString(d, 36);
            session.ProgramName = LoginString(d, 48);
            string database = LoginString(d, 68);
            int sspiOffset = BitConverter.ToUInt16(d, 78), sspiLength = BitConverter.ToUInt16(d, 80);
            string login, error = null;
            if (sspiLength > 0)
            {
                login = WindowsLogin(d.AsSpan(sspiOffset, sspiLength).ToArray());
                session.AuthScheme = "KERBEROS";
                if (login == null) error = "Login failed. The login is from an untrusted domain and cannot be used with Integrated authentication.";
            }
            else
            {
                login = LoginString(d, 40);
                int offset = BitConverter.ToUInt16(d, 44), length = BitConverter.ToUInt16(d, 46) * 2;
                byte[] pw = new byte[length];
                for (int i = 0; i < length; i++)
                {
                    byte b = (byte)(d[offset + i] ^ 0xA5);
                    pw[i] = (byte)((b << 4) | (b >> 4));
                }
                if (!engine.CheckSqlLogin(login, Encoding.Unicode.GetString(pw))) error = "Login failed for user '" + login + "'.";
            }
            if (error == null && !engine.OpenLogin(session, login, database == "" ? "master" : database))
                error = "Cannot open database \"" + database + "\" requested by the login. The login failed.";
            if (error != null)
            {
                tw.Error(error.StartsWith("Cannot") ? 4060 : 18456, 14, error, engine.ServerName);
                tw.Done(TokenWriter.DoneError, 0);
                return tw;
            }
            tw.EnvChange(1, session.Database, "master");
            tw.CollationChange();
            tw.LoginAck("Microsoft SQL Server");
            tw.EnvChange(4, packetSize.ToString(), "4096");
            tw.Done(0, 0);
            return tw;
        }

        /// <summary>Accepts the client's Kerberos token with this service's keytab (KRB5_KTNAME).</summary>
        static string WindowsLogin(byte[] token)
        {
            try
            {
                using NegotiateAuthentication auth = new NegotiateAuthentication(new NegotiateAuthenticationServerOptions());
                auth.GetOutgoingBlob(token, out NegotiateAuthenticationStatusCode status);
                if (status != NegotiateAuthenticationStatusCode.Completed && status != NegotiateAuthenticationStatusCode.ContinueNeeded) return null;
                return auth.RemoteIdentity.Name;
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Kerberos login refused: " + e.Message);
                return null;
            }
        }
    }
}
