// Stand-in for SQL Server (stubs/SqlServer): not SQL Server. It speaks the part of TDS 7.4 that Mono's managed
// System.Data.SqlClient uses (PRELOGIN without encryption, LOGIN7, SQL batches, RPC with sp_executesql and
// procedures by name, transaction-manager requests, attention) and hands every statement to PostgreSQL through
// Npgsql. The rewrites of T-SQL are in TSql.cs; the conventions shared with database/*.sql are in CONVENTIONS.md:
//   PostgreSQL database ipdirector (SQL name IPDirector, any case), schema dbo, search_path dbo, public;
//   identifiers unquoted in the code's spelling, [X] -> x; bit -> boolean (sent as BIT), datetime -> timestamp,
//   uniqueidentifier -> uuid; procedure X(@A, @B OUTPUT) -> function dbo.X(a, INOUT b, OUT return_value integer).
// Settings: port (first argument or SQLSTANDIN_PORT, default 1433), SQLSTANDIN_PGDB (PostgreSQL database the SQL
// database IPDirector maps to), SQLSTANDIN_PG (Npgsql connection string base), SQLSTANDIN_SCHEMA (database folder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port = int.Parse(args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "1433");
            string dbDir = Environment.GetEnvironmentVariable("SQLSTANDIN_SCHEMA") ?? Path.Combine(AppContext.BaseDirectory, "database");
            Names.Load(dbDir);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                var thread = new Thread(() => new Session(client).Run()) { IsBackground = true };
                thread.Start();
            }
        }
    }

    /// <summary>A SQL Server error as the client sees it (number and class as SQL Server gives them).</summary>
    class SqlError : Exception
    {
        public int Number, Class;
        public SqlError(int number, int cls, string message) : base(message) { Number = number; Class = cls; }
    }

    /// <summary>Writes TDS tokens and splits them into packets of the negotiated size.</summary>
    class TdsWriter
    {
        readonly Stream m_Stream;
        readonly MemoryStream m_Buffer = new MemoryStream();
        public int PacketSize = 4096;
        public TdsWriter(Stream s) { m_Stream = s; }
        public void Byte(int b) => m_Buffer.WriteByte((byte)b);
        public void Bytes(byte[] b) => m_Buffer.Write(b, 0, b.Length);
        public void UShort(int v) { Byte(v); Byte(v >> 8); }
        public void Int(int v) { UShort(v); UShort(v >> 16); }
        public void Long(long v) { Int((int)v); Int((int)(v >> 32)); }
        public void BVarChar(string s) { s ??= ""; Byte(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { s ??= ""; UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        /// <summary>A token with a USHORT length: the body is written by the callback.</summary>
        public void Sized(int token, Action body)
        {
            Byte(token);
            long at = m_Buffer.Position; UShort(0);
            body();
            long end = m_Buffer.Position;
            m_Buffer.Position = at; UShort((int)(end - at - 2)); m_Buffer.Position = end;
        }
        public long Mark => m_Buffer.Length;
        public void Rewind(long mark) { m_Buffer.SetLength(mark); m_Buffer.Position = mark; }
        public void Done(int token, int status, long count, int curCmd = 0xC1) { Byte(token); UShort(status); UShort(curCmd); Long(count); }
        public void Error(int number, int cls, string message, int token = 0xAA)
        {
            Sized(token, () => { Int(number); Byte(1); Byte(cls); UsVarChar(message); BVarChar("SQLSTANDIN"); BVarChar(""); Int(1); });
        }
        public void Flush(int type = 4)
        {
            byte[] data = m_Buffer.ToArray();
            m_Buffer.SetLength(0);
            int max = PacketSize - 8, pos = 0, id = 1;
            do
            {
                int n = Math.Min(max, data.Length - pos);
                var head = new byte[] { (byte)type, (byte)(pos + n >= data.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, (byte)id++, 0 };
                m_Stream.Write(head, 0, 8);
                m_Stream.Write(data, pos, n);
                pos += n;
            } while (pos < data.Length);
            m_Stream.Flush();
        }
    }

    /// <summary>Reads a TDS message body.</summary>
    class TdsReader
    {
        public readonly byte[] B; public int P;
        public TdsReader(byte[] b, int p = 0) { B = b; P = p; }
        public bool More => P < B.Length;
        public int Byte() => B[P++];
        public int UShort() { int v = B[P] | B[P + 1] << 8; P += 2; return v; }
        public int Int() { int v = BitConverter.ToInt32(B, P); P += 4; return v; }
        public long Long() { long v = BitConverter.ToInt64(B, P); P += 8; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Array.Copy(B, P, r, 0, n); P += n; return r; }
        public string Chars(int n) { string s = Encoding.Unicode.GetString(B, P, n * 2); P += n * 2; return s; }
        public string BVarChar() => Chars(Byte());
        public string UsVarChar() => Chars(UShort());
        /// <summary>Skips ALL_HEADERS (transaction descriptor and the like): one session is one PostgreSQL connection.</summary>
        public void SkipAllHeaders() { int total = BitConverter.ToInt32(B, P); P += total; }
    }

    /// <summary>A TDS type as declared by the client for a parameter, or chosen for a result column.</summary>
    class TdsType
    {
        public int Code, MaxLen, Precision, Scale; public byte[] Collation;
        public static readonly byte[] DefaultCollation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General_CI_AS
        public bool Plp => (Code == 0xE7 || Code == 0xA7 || Code == 0xA5 || Code == 0xEF || Code == 0xAF || Code == 0xAD) && MaxLen == 0xFFFF;

        /// <summary>The TDS type a PostgreSQL result column goes back as (by Npgsql's type name with its facets).</summary>
        public static TdsType ForPg(string pg)
        {
            var m = System.Text.RegularExpressions.Regex.Match(pg, @"^([a-z ]+)(?:\((\d+)(?:,(\d+))?\))?");
            string name = m.Groups[1].Value.Trim();
            int n = m.Groups[2].Success ? int.Parse(m.Groups[2].Value) : 0;
            switch (name)
            {
                case "integer": case "oid": return new TdsType { Code = 0x26, MaxLen = 4 };
                case "bigint": return new TdsType { Code = 0x26, MaxLen = 8 };
                case "smallint": return new TdsType { Code = 0x26, MaxLen = 2 };
                case "boolean": return new TdsType { Code = 0x68, MaxLen = 1 };
                case "double precision": return new TdsType { Code = 0x6D, MaxLen = 8 };
                case "real": return new TdsType { Code = 0x6D, MaxLen = 4 };
                case "numeric": case "money":
                    return new TdsType { Code = 0x6A, MaxLen = 17, Precision = n > 0 && n <= 38 ? n : 38, Scale = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : n > 0 ? 0 : 10 };
                case "timestamp without time zone": case "timestamp with time zone": case "timestamp": case "date": return new TdsType { Code = 0x6F, MaxLen = 8 };
                case "uuid": return new TdsType { Code = 0x24, MaxLen = 16 };
                case "bytea": return new TdsType { Code = 0xA5, MaxLen = 0xFFFF };
                case "character varying": case "character":
                    return new TdsType { Code = 0xE7, MaxLen = n > 0 && n <= 4000 && !pg.EndsWith("[]") ? n * 2 : 0xFFFF };
                default: return new TdsType { Code = 0xE7, MaxLen = 0xFFFF };
            }
        }

        /// <summary>The type an output parameter goes back as: the client's own, in its nullable form.</summary>
        public TdsType ForOutput()
        {
            switch (Code)
            {
                case 0x30: case 0x34: case 0x38: case 0x7F: return new TdsType { Code = 0x26, MaxLen = MaxLen };
                case 0x32: return new TdsType { Code = 0x68, MaxLen = 1 };
                case 0x3E: return new TdsType { Code = 0x6D, MaxLen = 8 };
                case 0x3D: case 0x28: case 0x29: case 0x2A: case 0x2B: return new TdsType { Code = 0x6F, MaxLen = 8 };
                case 0x63: case 0x23: return new TdsType { Code = 0xE7, MaxLen = 0xFFFF };
                case 0x22: return new TdsType { Code = 0xA5, MaxLen = 0xFFFF };
                default: return this;
            }
        }

        public static TdsType Read(TdsReader r)
        {
            var t = new TdsType { Code = r.Byte() };
            switch (t.Code)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: t.MaxLen = r.Byte(); break;
                case 0x6A: case 0x6C: t.MaxLen = r.Byte(); t.Precision = r.Byte(); t.Scale = r.Byte(); break;
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: t.MaxLen = r.UShort(); t.Collation = r.Bytes(5); break;
                case 0xA5: case 0xAD: t.MaxLen = r.UShort(); break;
                case 0x63: case 0x23: t.MaxLen = r.Int(); t.Collation = r.Bytes(5); break;
                case 0x22: t.MaxLen = r.Int(); break;
                case 0x28: break;
                case 0x29: case 0x2A: case 0x2B: t.Scale = r.Byte(); break;
                case 0x30: t.MaxLen = 1; break; case 0x32: t.MaxLen = 1; break; case 0x34: t.MaxLen = 2; break;
                case 0x38: t.MaxLen = 4; break; case 0x7F: t.MaxLen = 8; break; case 0x3D: t.MaxLen = 8; break;
                case 0x3E: t.MaxLen = 8; break; case 0x3B: t.MaxLen = 4; break;
                default: throw new SqlError(8016, 16, "The stand-in does not read TDS type 0x" + t.Code.ToString("X2") + ".");
            }
            return t;
        }

        public void Write(TdsWriter w)
        {
            w.Byte(Code);
            switch (Code)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: w.Byte(MaxLen); break;
                case 0x6A: case 0x6C: w.Byte(MaxLen); w.Byte(Precision); w.Byte(Scale); break;
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: w.UShort(MaxLen); w.Bytes(Collation ?? DefaultCollation); break;
                case 0xA5: case 0xAD: w.UShort(MaxLen); break;
                default: throw new SqlError(8016, 16, "The stand-in does not write TDS type 0x" + Code.ToString("X2") + ".");
            }
        }

        /// <summary>Reads a value of this type (RPC parameter) as a CLR value, DBNull for NULL.</summary>
        public object ReadValue(TdsReader r)
        {
            switch (Code)
            {
                case 0x30: return (long)r.Byte();
                case 0x32: return r.Byte() != 0;
                case 0x34: return (long)(short)r.UShort();
                case 0x38: return (long)r.Int();
                case 0x7F: return r.Long();
                case 0x3E: return BitConverter.Int64BitsToDouble(r.Long());
                case 0x3D: return DateTimeFrom(r.Bytes(8));
                case 0x28: case 0x29: case 0x2A: case 0x2B: return ReadDate2(r);
            }
            if (Code == 0x63 || Code == 0x23 || Code == 0x22)
            {
                int n = r.Int();
                if (n == -1) return DBNull.Value;
                byte[] d = r.Bytes(n);
                return Code == 0x22 ? d : (object)(Code == 0x63 ? Encoding.Unicode.GetString(d) : Encoding.Latin1.GetString(d));
            }
            if (Code == 0xE7 || Code == 0xA7 || Code == 0xEF || Code == 0xAF || Code == 0xA5 || Code == 0xAD)
            {
                byte[] d;
                if (Plp)
                {
                    long total = r.Long();
                    if (total == -1) return DBNull.Value;
                    var ms = new MemoryStream();
                    for (int n = r.Int(); n != 0; n = r.Int()) ms.Write(r.Bytes(n), 0, n);
                    d = ms.ToArray();
                }
                else
                {
                    int n = r.UShort();
                    if (n == 0xFFFF) return DBNull.Value;
                    d = r.Bytes(n);
                }
                if (Code == 0xA5 || Code == 0xAD) return d;
                return Code == 0xE7 || Code == 0xEF ? Encoding.Unicode.GetString(d) : Encoding.Latin1.GetString(d);
            }
            int len = r.Byte();
            if (len == 0) return DBNull.Value;
            byte[] v = r.Bytes(len);
            switch (Code)
            {
                case 0x26: return len == 1 ? v[0] : len == 2 ? BitConverter.ToInt16(v) : len == 4 ? BitConverter.ToInt32(v) : (object)BitConverter.ToInt64(v);
                case 0x68: return v[0] != 0;
                case 0x6D: return len == 4 ? BitConverter.ToSingle(v) : (object)BitConverter.ToDouble(v);
                case 0x6E: return len == 4 ? BitConverter.ToInt32(v) / 10000m : (((long)BitConverter.ToInt32(v) << 32) | (uint)BitConverter.ToInt32(v, 4)) / 10000m;
                case 0x6F: return len == 4 ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(v)).AddMinutes(BitConverter.ToUInt16(v, 2)) : DateTimeFrom(v);
                case 0x24: return new Guid(v);
                default: // decimal / numeric: sign, little-endian magnitude
                    var mag = new System.Numerics.BigInteger(v.AsSpan(1), isUnsigned: true);
                    decimal dv = (decimal)mag / (decimal)System.Numerics.BigInteger.Pow(10, Scale);
                    return v[0] == 0 ? -dv : dv;
            }
        }

        object ReadDate2(TdsReader r)
        {
            int len = r.Byte();
            if (len == 0) return DBNull.Value;
            byte[] v = r.Bytes(len);
            int timeLen = Code == 0x28 ? 0 : Scale <= 2 ? 3 : Scale <= 4 ? 4 : 5;
            long ticks = 0;
            for (int i = timeLen - 1; i >= 0; i--) ticks = ticks << 8 | v[i];
            for (int s = Scale; s < 7; s++) ticks *= 10;
            if (Code == 0x29) return new TimeSpan(ticks);
            int days = v[timeLen] | v[timeLen + 1] << 8 | v[timeLen + 2] << 16;
            return new DateTime(1, 1, 1).AddDays(days).AddTicks(ticks);
        }

        static DateTime DateTimeFrom(byte[] v) =>
            new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(v)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(v, 4) * 10 / 3.0));

        /// <summary>Writes a value of this type (result column or output parameter).</summary>
        public void WriteValue(TdsWriter w, object value)
        {
            bool isNull = value == null || value is DBNull;
            if (Plp)
            {
                if (isNull) { w.Long(-1); return; }
                byte[] d = Code == 0xA5 ? (byte[])value : Encoding.Unicode.GetBytes(Session.Text(value));
                w.Long(d.Length);
                if (d.Length > 0) { w.Int(d.Length); w.Bytes(d); }
                w.Int(0);
                return;
            }
            if (Code == 0xE7 || Code == 0xA7 || Code == 0xEF || Code == 0xAF || Code == 0xA5 || Code == 0xAD)
            {
                if (isNull) { w.UShort(0xFFFF); return; }
                byte[] d = value is byte[] b ? b : Code == 0xA7 || Code == 0xAF ? Encoding.Latin1.GetBytes(Session.Text(value)) : Encoding.Unicode.GetBytes(Session.Text(value));
                if (d.Length > MaxLen) Array.Resize(ref d, MaxLen);
                w.UShort(d.Length); w.Bytes(d);
                return;
            }
            if (isNull) { w.Byte(0); return; }
            switch (Code)
            {
                case 0x26:
                    long l = Convert.ToInt64(value is bool bb ? (bb ? 1 : 0) : value);
                    w.Byte(MaxLen);
                    if (MaxLen == 1) w.Byte((int)l); else if (MaxLen == 2) w.UShort((int)l); else if (MaxLen == 4) w.Int((int)l); else w.Long(l);
                    break;
                case 0x68: w.Byte(1); w.Byte(value is bool bv ? (bv ? 1 : 0) : Convert.ToInt64(value) != 0 ? 1 : 0); break;
                case 0x6D:
                    w.Byte(MaxLen);
                    if (MaxLen == 4) w.Bytes(BitConverter.GetBytes(Convert.ToSingle(value))); else w.Bytes(BitConverter.GetBytes(Convert.ToDouble(value)));
                    break;
                case 0x6E:
                    long money = (long)(Convert.ToDecimal(value) * 10000m);
                    w.Byte(MaxLen);
                    if (MaxLen == 4) w.Int((int)money); else { w.Int((int)(money >> 32)); w.Int((int)money); }
                    break;
                case 0x6F:
                    DateTime dt = value is DateTimeOffset dto ? dto.DateTime : Convert.ToDateTime(value);
                    if (dt < new DateTime(1753, 1, 1)) dt = new DateTime(1753, 1, 1);
                    w.Byte(8);
                    w.Int((dt.Date - new DateTime(1900, 1, 1)).Days);
                    w.Int((int)Math.Round((dt - dt.Date).Ticks / (TimeSpan.TicksPerMillisecond * 10 / 3.0)));
                    break;
                case 0x24:
                    w.Byte(16); w.Bytes((value is Guid g ? g : Guid.Parse(Session.Text(value))).ToByteArray());
                    break;
                default: // decimal / numeric
                    decimal dec = Math.Round(Convert.ToDecimal(value), Scale);
                    var mag = System.Numerics.BigInteger.Abs(new System.Numerics.BigInteger(dec * (decimal)Math.Pow(10, Scale)));
                    byte[] m = mag.ToByteArray(isUnsigned: true);
                    Array.Resize(ref m, 16);
                    w.Byte(17); w.Byte(dec < 0 ? 0 : 1); w.Bytes(m);
                    break;
            }
        }
    }
}
