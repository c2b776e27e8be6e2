// Stand-in for SQL Server (stubs/SqlServer): one client connection, one PostgreSQL connection (see Tds.cs).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using Npgsql;

namespace SqlServerStandIn
{
    /// <summary>An RPC parameter or a batch variable.</summary>
    class Param
    {
        public string Name; public TdsType Type; public object Value; public bool Output; public int Ordinal; public string PgType;
    }

    class Session
    {
        readonly TcpClient m_Client;
        readonly NetworkStream m_Stream;
        readonly TdsWriter w;
        public NpgsqlConnection Pg;
        public NpgsqlTransaction Tx;
        public long TxId;
        static long s_NextTxId = 1;
        public string Database;
        static int s_NextId;
        public readonly int Id = System.Threading.Interlocked.Increment(ref s_NextId);

        public Session(TcpClient client) { m_Client = client; m_Stream = client.GetStream(); w = new TdsWriter(m_Stream); }

        public static string Text(object v)
        {
            switch (v)
            {
                case null: case DBNull _: return null;
                case string s: return s;
                case bool b: return b ? "1" : "0";
                case DateTime d: return d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                case double d: return d.ToString("R", CultureInfo.InvariantCulture);
                case float f: return f.ToString("R", CultureInfo.InvariantCulture);
                case IFormattable f: return f.ToString(null, CultureInfo.InvariantCulture);
                default: return v.ToString();
            }
        }

        byte[] ReadMessage(out int type, out int status)
        {
            var ms = new MemoryStream();
            type = 0; status = 0;
            while (true)
            {
                byte[] head = ReadExactly(8);
                if (head == null) return null;
                if (ms.Length == 0) status = head[1];
                type = head[0];
                int len = head[2] << 8 | head[3];
                byte[] body = ReadExactly(len - 8);
                if (body == null) return null;
                ms.Write(body, 0, body.Length);
                if ((head[1] & 1) != 0) return ms.ToArray();
            }
        }

        byte[] ReadExactly(int n)
        {
            var b = new byte[n];
            for (int got = 0; got < n;)
            {
                int r = m_Stream.Read(b, got, n - got);
                if (r <= 0) return null;
                got += r;
            }
            return b;
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte[] msg = ReadMessage(out int type, out int status);
                    if (msg == null) break;
                    // A reset here only rolls back the open transaction and discards PostgreSQL's
                    // temporary tables, unlike SQL Server, whose connection reset also returns the
                    // session's SET options to their defaults.
                    if ((status & 0x08) != 0 && Pg != null) ResetConnection();
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10: if (!Login(new TdsReader(msg))) return; break;
                        case 0x01: Request(msg, false); break;
                        case 0x03: Request(msg, true); break;
                        case 0x0E: TransactionManager(new TdsReader(msg)); break;
                        case 0x06: w.Done(0xFD, 0x20, 0); w.Flush(); break; // attention: the request has already ended
                        default: w.Error(8016, 16, "The stand-in does not take TDS message type " + type + "."); w.Done(0xFD, 2, 0); w.Flush(); break;
                    }
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
            finally
            {
                try { Pg?.Dispose(); } catch { }
                m_Client.Close();
            }
        }

        void PreLogin()
        {
            // VERSION, ENCRYPTION (2: not supported), INSTOPT, THREADID, MARS
            byte[][] data = { new byte[] { 11, 0, 0x0C, 0x38, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[0], new byte[] { 0 } };
            int offset = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                w.Byte(i); w.Byte(offset >> 8); w.Byte(offset); w.Byte(data[i].Length >> 8); w.Byte(data[i].Length);
                offset += data[i].Length;
            }
            w.Byte(0xFF);
            foreach (byte[] d in data) w.Bytes(d);
            w.Flush();
        }

        static string Field(TdsReader r, int at, bool password = false)
        {
            int offset = BitConverter.ToUInt16(r.B, at), len = BitConverter.ToUInt16(r.B, at + 2);
            byte[] b = new byte[len * 2];
            Array.Copy(r.B, offset, b, 0, b.Length);
            if (password)
                for (int i = 0; i < b.Length; i++) { int x = b[i] ^ 0xA5; b[i] = (byte)((x << 4 | x >> 4) & 0xFF); }
            return Encoding.Unicode.GetString(b);
        }

        public static string PgBase => Environment.GetEnvironmentVariable("SQLSTANDIN_PG") ?? "Host=/var/run/postgresql;Username=postgres";

        /// <summary>The SQL database name as PostgreSQL knows it: lower case; IPDirector may be redirected by SQLSTANDIN_PGDB.</summary>
        static string PgDatabase(string name)
        {
            string over = Environment.GetEnvironmentVariable("SQLSTANDIN_PGDB");
            if (string.IsNullOrEmpty(name)) name = "ipdirector";
            return over != null && name.Equals("ipdirector", StringComparison.OrdinalIgnoreCase) ? over : name.ToLowerInvariant();
        }

        bool Login(TdsReader r)
        {
            w.PacketSize = Math.Clamp(BitConverter.ToInt32(r.B, 8), 512, 32767);
            string user = Field(r, 40), password = Field(r, 44, true), database = Field(r, 68);
            // An empty database name opens IPDirector here, unlike SQL Server, which opens the
            // login's default database.
            if (database == "") database = "IPDirector";
            try
            {
                var pg = new NpgsqlConnection(PgBase + ";Database=" + PgDatabase(database) + ";Pooling=false;Enlist=false;Search Path=dbo,public;Include Error Detail=true");
                try { pg.Open(); }
                catch (PostgresException e) when (e.SqlState == "3D000")
                {
                    throw new SqlError(4060, 11, "Cannot open database \"" + database + "\" requested by the login. The login failed.");
                }
                bool ok = false;
                using (var cmd = new NpgsqlCommand("SELECT rolpassword IS NULL FROM pg_authid WHERE rolname = $1 AND rolcanlogin", pg))
                {
                    cmd.Parameters.Add(new NpgsqlParameter { Value = user.ToLowerInvariant() });
                    object noPassword = cmd.ExecuteScalar();
                    if (noPassword is bool np)
                        ok = np ? password == "" : CheckPassword(user, password);
                }
                if (!ok) { pg.Dispose(); throw new SqlError(18456, 14, "Login failed for user '" + user + "'."); }
                Pg = pg; Database = database;
            }
            catch (SqlError e)
            {
                w.Error(e.Number, e.Class, e.Message);
                if (e.Number != 18456) w.Error(18456, 14, "Login failed for user '" + user + "'.");
                w.Done(0xFD, 2, 0); w.Flush();
                return false;
            }
            EnvChange(1, database, "master");
            w.Sized(0xE3, () => { w.Byte(7); w.Byte(5); w.Bytes(TdsType.DefaultCollation); w.Byte(0); });
            EnvChange(2, "us_english", "");
            w.Sized(0xAD, () => { w.Byte(1); w.Bytes(new byte[] { 0x74, 0, 0, 4 }); w.BVarChar("Microsoft SQL Server"); w.Bytes(new byte[] { 11, 0, 0x0C, 0x38 }); });
            EnvChange(4, w.PacketSize.ToString(), "4096");
            w.Done(0xFD, 0, 0);
            w.Flush();
            return true;
        }

        /// <summary>A login whose role has a password: PostgreSQL itself checks it over TCP.</summary>
        static bool CheckPassword(string user, string password)
        {
            try
            {
                var b = new NpgsqlConnectionStringBuilder(PgBase) { Host = "127.0.0.1", Username = user.ToLowerInvariant(), Password = password, Pooling = false, Database = "postgres" };
                using var c = new NpgsqlConnection(b.ConnectionString);
                c.Open();
                return true;
            }
            catch { return false; }
        }

        void EnvChange(int type, string value, string old) => w.Sized(0xE3, () => { w.Byte(type); w.BVarChar(value); w.BVarChar(old); });

        void ResetConnection()
        {
            if (Tx != null) { try { Tx.Rollback(); } catch { } Tx = null; }
            using var cmd = new NpgsqlCommand("DISCARD TEMP", Pg);
            cmd.ExecuteNonQuery();
        }

        public void BeginTransaction(System.Data.IsolationLevel level)
        {
            if (Tx != null) return; // nested BEGIN TRAN: one PostgreSQL transaction
            Tx = Pg.BeginTransaction(level);
            TxId = s_NextTxId++;
            w.Sized(0xE3, () => { w.Byte(8); w.Byte(8); w.Long(TxId); w.Byte(0); });
        }

        public void EndTransaction(bool commit)
        {
            if (Tx == null) throw new SqlError(commit ? 3902 : 3903, 16, "The " + (commit ? "COMMIT" : "ROLLBACK") + " TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            try { if (commit) Tx.Commit(); else Tx.Rollback(); }
            finally
            {
                Tx = null;
                w.Sized(0xE3, () => { w.Byte(commit ? 9 : 10); w.Byte(0); w.Byte(8); w.Long(TxId); });
            }
        }

        /// <summary>
        /// Indexed by the transaction-manager request's level byte: level 0, which asks for no
        /// change, begins here at read committed rather than at the session's level, and snapshot
        /// (5) runs as serializable, unlike SQL Server's row-versioned snapshot isolation.
        /// </summary>
        static readonly System.Data.IsolationLevel[] s_Levels =
        {
            System.Data.IsolationLevel.ReadCommitted, System.Data.IsolationLevel.ReadUncommitted, System.Data.IsolationLevel.ReadCommitted,
            System.Data.IsolationLevel.RepeatableRead, System.Data.IsolationLevel.Serializable, System.Data.IsolationLevel.Serializable
        };

        void TransactionManager(TdsReader r)
        {
            r.SkipAllHeaders();
            int request = r.UShort();
            try
            {
                switch (request)
                {
                    case 5: int level = r.Byte(); BeginTransaction(s_Levels[Math.Min(level, 5)]); break;
                    case 7: EndTransaction(true); break;
                    case 8: EndTransaction(false); break;
                    default: throw new SqlError(8016, 16, "The stand-in does not take transaction-manager request " + request + ".");
                }
                w.Done(0xFD, 0, 0);
            }
            catch (Exception e)
            {
                WriteError(e);
                w.Done(0xFD, 2, 0);
            }
            w.Flush();
        }

        public void WriteError(Exception e)
        {
            var sql = Translate(e);
            Console.Error.WriteLine("error " + sql.Number + ": " + sql.Message);
            w.Error(sql.Number, sql.Class, sql.Message);
        }

        /// <summary>PostgreSQL errors become the SQL Server errors whose numbers the code tests.</summary>
        public static SqlError Translate(Exception e)
        {
            if (e is SqlError s) return s;
            if (e is PostgresException p)
            {
                switch (p.SqlState)
                {
                    case "23505":
                        bool key = p.ConstraintName != null && (p.ConstraintName.EndsWith("_pkey") || p.ConstraintName.EndsWith("_key"));
                        return key ? new SqlError(2627, 14, "Violation of PRIMARY KEY or UNIQUE KEY constraint '" + p.ConstraintName + "'. Cannot insert duplicate key in object '" + p.TableName + "'. " + p.Detail)
                                   : new SqlError(2601, 14, "Cannot insert duplicate key row in object '" + p.TableName + "' with unique index '" + p.ConstraintName + "'. " + p.Detail);
                    case "23503": return new SqlError(547, 16, "The statement conflicted with the FOREIGN KEY constraint \"" + p.ConstraintName + "\". " + p.MessageText);
                    case "23502": return new SqlError(515, 16, "Cannot insert the value NULL into column '" + p.ColumnName + "', table '" + p.TableName + "'; column does not allow nulls.");
                    case "22001": return new SqlError(8152, 16, "String or binary data would be truncated. " + p.MessageText);
                    case "42P01": return new SqlError(208, 16, "Invalid object name. " + p.MessageText);
                    case "42703": return new SqlError(207, 16, "Invalid column name. " + p.MessageText);
                    case "42883": return new SqlError(195, 15, p.MessageText);
                    case "42601": return new SqlError(102, 15, "Incorrect syntax. " + p.MessageText + (p.Position > 0 ? " at " + p.Position : ""));
                    case "40P01": return new SqlError(1205, 13, "Transaction was deadlocked on lock resources with another process and has been chosen as the deadlock victim. Rerun the transaction.");
                    case "P0001": return new SqlError(50000, 16, p.MessageText);
                    // Any other PostgreSQL error comes as number 50000 with its SQLSTATE appended,
                    // a number SQL Server gives only to ad hoc RAISERROR messages.
                    default: return new SqlError(50000, 16, p.MessageText + " (" + p.SqlState + ")");
                }
            }
            return new SqlError(50000, 16, e.Message);
        }

        void Request(byte[] msg, bool rpc)
        {
            var r = new TdsReader(msg);
            r.SkipAllHeaders();
            var exec = new Executor(this, w);
            try
            {
                if (!rpc) exec.Batch(Encoding.Unicode.GetString(msg, r.P, msg.Length - r.P), new List<Param>(), false);
                else
                {
                    while (r.More)
                    {
                        string proc = null; int procId = 0;
                        int nameLen = r.UShort();
                        if (nameLen == 0xFFFF) procId = r.UShort(); else proc = r.Chars(nameLen);
                        r.UShort(); // option flags
                        var parms = new List<Param>();
                        while (r.More && r.B[r.P] != 0x80 && r.B[r.P] != 0xFF)
                        {
                            var p = new Param { Ordinal = parms.Count, Name = r.BVarChar() };
                            p.Output = (r.Byte() & 1) != 0;
                            p.Type = TdsType.Read(r);
                            p.Value = p.Type.ReadValue(r);
                            parms.Add(p);
                        }
                        if (r.More) r.Byte();
                        // Of the system procedures named by id, only 10 (sp_executesql) is taken;
                        // SQL Server also runs others by id, such as sp_prepare and sp_execute.
                        if (proc == null && procId != 10) throw new SqlError(2812, 16, "The stand-in does not take system procedure " + procId + ".");
                        if (proc != null && proc.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase)) proc = null;
                        if (proc == null)
                        {
                            string stmt = Text(parms[0].Value);
                            var rest = parms.GetRange(Math.Min(2, parms.Count), Math.Max(0, parms.Count - 2));
                            exec.Batch(stmt, rest, true);
                        }
                        else exec.Procedure(proc, parms, true, null);
                    }
                }
            }
            catch (Exception e)
            {
                WriteError(e);
                w.Done(rpc ? 0xFE : 0xFD, 2, 0);
                w.Flush();
                return;
            }
            w.Flush();
        }
    }
}
