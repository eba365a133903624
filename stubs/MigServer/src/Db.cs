// Replacement of the MIG server for development: access to the server's own SQLite data (created
// by run.sh from data/sample.sql), typed DataTables for the replies, the log and the settings.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Mono.Data.Sqlite;

namespace MigServer
{
    /// <summary>One row read from the server data: column name (any case) → value (null for NULL).</summary>
    public class Row : Dictionary<string, object>
    {
        public Row() : base(StringComparer.OrdinalIgnoreCase) { }
        /// <summary>
        /// This indexer hides the one from Dictionary. A key that is missing gives null here,
        /// whereas Dictionary's indexer throws KeyNotFoundException. Lookups also ignore case
        /// because of the comparer passed in the constructor.
        /// </summary>
        public new object this[string key]
        {
            get { object v; return TryGetValue(key, out v) ? v : null; }
            set { base[key] = value; }
        }
        public string Str(string key) { var v = this[key]; return v == null ? null : Convert.ToString(v, CultureInfo.InvariantCulture); }
        public int Int(string key, int def = 0) { var v = this[key]; return v == null ? def : Convert.ToInt32(v, CultureInfo.InvariantCulture); }
    }

    public static class Db
    {
        /// <summary>The server database file: MIGSERVER_DB (run.sh sets it), else /tmp/migserver/migserver.db.</summary>
        public static string FilePath
        {
            get
            {
                var p = Environment.GetEnvironmentVariable("MIGSERVER_DB");
                return string.IsNullOrEmpty(p) ? "/tmp/migserver/migserver.db" : p;
            }
        }

        public static SqliteConnection Open()
        {
            if (!System.IO.File.Exists(FilePath))
                throw new InvalidOperationException("server database not found: " + FilePath + " (start the server with stubs/MigServer/run.sh)");
            var c = new SqliteConnection("Data Source=" + FilePath + ";Version=3;");
            c.Open();
            Exec(c, "PRAGMA busy_timeout=15000");
            return c;
        }

        static SqliteCommand Command(SqliteConnection c, string sql, object[] args)
        {
            var cmd = c.CreateCommand();
            cmd.CommandText = sql;
            for (int i = 0; i < args.Length; i++)
            {
                object v = args[i];
                if (v is DateTime) v = ((DateTime)v).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                if (v is bool) v = (bool)v ? 1 : 0;
                cmd.Parameters.Add(new SqliteParameter("@p" + i, v ?? DBNull.Value));
            }
            return cmd;
        }

        public static int Exec(SqliteConnection c, string sql, params object[] args)
        {
            using (var cmd = Command(c, sql, args)) return cmd.ExecuteNonQuery();
        }

        public static object Scalar(SqliteConnection c, string sql, params object[] args)
        {
            using (var cmd = Command(c, sql, args))
            {
                var v = cmd.ExecuteScalar();
                return v is DBNull ? null : v;
            }
        }

        public static long LastId(SqliteConnection c) { return Convert.ToInt64(Scalar(c, "SELECT last_insert_rowid()")); }

        public static List<Row> Rows(SqliteConnection c, string sql, params object[] args)
        {
            var list = new List<Row>();
            using (var cmd = Command(c, sql, args))
            using (var r = cmd.ExecuteReader())
            {
                while (r.Read())
                {
                    var row = new Row();
                    for (int i = 0; i < r.FieldCount; i++) row[r.GetName(i)] = r.IsDBNull(i) ? null : r.GetValue(i);
                    list.Add(row);
                }
            }
            return list;
        }

        public static Row First(SqliteConnection c, string sql, params object[] args)
        {
            var l = Rows(c, sql, args);
            return l.Count > 0 ? l[0] : null;
        }

        // ------------------------------------------------------------------ typed tables

        /// <summary>
        /// A DataTable with typed columns, e.g. "Id i, Codice s, Qta d, Data t" (i int, l long,
        /// s string, d decimal, t DateTime, b bool). Dates carry no time zone (Unspecified).
        /// </summary>
        public static DataTable NewTable(string name, string columns)
        {
            var t = new DataTable(name);
            foreach (var part in columns.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var bits = part.Trim().Split(' ');
                Type type;
                switch (bits.Length > 1 ? bits[1] : "s")
                {
                    case "i": type = typeof(int); break;
                    case "l": type = typeof(long); break;
                    case "d": type = typeof(decimal); break;
                    case "t": type = typeof(DateTime); break;
                    case "b": type = typeof(bool); break;
                    default: type = typeof(string); break;
                }
                var col = t.Columns.Add(bits[0], type);
                if (type == typeof(DateTime)) col.DateTimeMode = DataSetDateTime.Unspecified;
            }
            return t;
        }

        /// <summary>Fills a typed table from a query: columns are matched by name, values converted to the column type.</summary>
        public static DataTable Table(SqliteConnection c, string name, string columns, string sql, params object[] args)
        {
            var t = NewTable(name, columns);
            foreach (var r in Rows(c, sql, args)) AddRow(t, r);
            return t;
        }

        public static void AddRow(DataTable t, IDictionary<string, object> values)
        {
            var dr = t.NewRow();
            foreach (DataColumn col in t.Columns)
            {
                object v;
                if (!values.TryGetValue(col.ColumnName, out v)) v = null;
                dr[col] = ToType(v, col.DataType) ?? (object)DBNull.Value;
            }
            t.Rows.Add(dr);
        }

        public static object ToType(object v, Type type)
        {
            if (v == null || v is DBNull) return null;
            if (type == typeof(string)) return Convert.ToString(v, CultureInfo.InvariantCulture);
            var s = v as string;
            if (s != null && s.Trim() == "") return null;
            if (type == typeof(DateTime)) return v is DateTime ? v : ParseDate(Convert.ToString(v, CultureInfo.InvariantCulture));
            if (type == typeof(int)) return s != null ? (int)decimal.Parse(s.Replace(',', '.'), CultureInfo.InvariantCulture) : Convert.ToInt32(v, CultureInfo.InvariantCulture);
            if (type == typeof(long)) return s != null ? (long)decimal.Parse(s.Replace(',', '.'), CultureInfo.InvariantCulture) : Convert.ToInt64(v, CultureInfo.InvariantCulture);
            if (type == typeof(decimal)) return s != null ? decimal.Parse(s.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture) : Convert.ToDecimal(v, CultureInfo.InvariantCulture);
            if (type == typeof(bool)) return s != null ? (s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase)) : Convert.ToBoolean(v, CultureInfo.InvariantCulture);
            return Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
        }

        static readonly string[] DateFormats = {
            "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff",
            "yyyyMMdd HHmm", "yyyyMMdd HHmmss", "yyyyMMdd", "yyyyMMddHHmm" };

        /// <summary>Reads the date texts of both sides: server 'yyyy-MM-dd HH:mm:ss', app 'yyyyMMdd HHmm' / 'yyyyMMdd', ISO.</summary>
        public static DateTime? ParseDate(string s)
        {
            if (string.IsNullOrWhiteSpace(s)) return null;
            s = s.Trim();
            DateTime d;
            if (DateTime.TryParseExact(s, DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return d;
            return null;
        }

        /// <summary>The app's date (yyyyMMdd) and time (HHmm, text or number) joined, or null.</summary>
        public static DateTime? AppDate(string date, string time)
        {
            if (string.IsNullOrWhiteSpace(date)) return null;
            var t = (time ?? "").Trim();
            int hhmm;
            if (int.TryParse(t, NumberStyles.Integer, CultureInfo.InvariantCulture, out hhmm)) t = hhmm.ToString("0000");
            else t = "0000";
            return ParseDate(date.Trim() + " " + t);
        }

        public static string Now() { return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }

        // ------------------------------------------------------------------ settings and log

        public static string Setting(SqliteConnection c, string key, string def = "")
        {
            var v = Scalar(c, "SELECT Valore FROM Impostazioni WHERE Chiave=@p0", key);
            return v == null ? def : Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        /// <summary>Writes a row of the server log (GetLog returns them).</summary>
        public static void Log(SqliteConnection c, int? idDatabase, string username, string text)
        {
            try { Exec(c, "INSERT INTO Log (Data, IdDatabase, Username, Testo) VALUES (@p0, @p1, @p2, @p3)", Now(), idDatabase, username, text); }
            catch { }
        }

        /// <summary>Logs on its own connection (for use after a failed transaction or when none is open).</summary>
        public static void Log(int? idDatabase, string username, string text)
        {
            try { using (var c = Open()) Log(c, idDatabase, username, text); }
            catch { }
        }

        // ------------------------------------------------------------------ versions

        /// <summary>Parses "7.8.6" (up to 4 numeric parts); null when it is not a version.</summary>
        public static Version ParseVersion(string s)
        {
            Version v;
            if (string.IsNullOrWhiteSpace(s)) return null;
            s = s.Trim();
            if (s.IndexOf('.') < 0) s += ".0";
            return Version.TryParse(s, out v) ? v : null;
        }

        // ------------------------------------------------------------------ hex

        public static string ToHex(byte[] b)
        {
            var sb = new System.Text.StringBuilder(b.Length * 2);
            foreach (var x in b) sb.Append(x.ToString("X2"));
            return sb.ToString();
        }
    }
}
