// Stand-in for SQL Server Compact's ADO.NET provider (System.Data.SqlServerCe). The real package is
// Windows-only native code, so this assembly keeps only the members the program calls and does their
// work on a SQLite file through Mono.Data.Sqlite: the file named by "Data Source" is the database.
// The SQL Compact dialect the program sends is rewritten for SQLite by SqlCeDialect.
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Emulates part of SQL Server Compact's ADO.NET provider on a SQLite file. Connections open
    /// the file named by Data Source, and commands send their text through SqlCeDialect to
    /// Mono.Data.Sqlite. Calls made through Run rewrap any other exception as SqlCeException. A
    /// result set locates rows by rowid and turns each Insert or Update into its own INSERT or
    /// UPDATE statement.
    /// </summary>
    public class SqlCeException : DbException
    {
        readonly string source;

        public SqlCeException(string message, Exception inner = null) : base(message, inner)
        {
            source = "SQL Server Compact ADO.NET Data Provider";
        }

        public override string Source { get { return source; } }

        internal static T Run<T>(Func<T> work)
        {
            try { return work(); }
            catch (SqlCeException) { throw; }
            catch (Exception ex) { throw new SqlCeException(ex.Message, ex); }
        }
    }

    public sealed class SqlCeEngine : IDisposable
    {
        readonly string file;

        public SqlCeEngine(string connectionString)
        {
            file = FileOf(connectionString);
        }

        public void CreateDatabase()
        {
            if (File.Exists(file))
                throw new SqlCeException("The database file already exists. [ " + file + " ]");
            SqlCeException.Run(() => { SqliteConnection.CreateFile(file); return 0; });
        }

        public void Dispose() { }

        // The file that "Data Source" names, with the Windows separators the program writes.
        internal static string FileOf(string connectionString)
        {
            var match = Regex.Match(connectionString ?? "", @"Data Source\s*=\s*([^;]*)", RegexOptions.IgnoreCase);
            return match.Groups[1].Value.Trim().Replace('\\', Path.DirectorySeparatorChar);
        }
    }

    public sealed class SqlCeConnection : IDisposable
    {
        readonly string file;
        internal readonly SqliteConnection Sqlite;

        public SqlCeConnection(string connectionString)
        {
            file = SqlCeEngine.FileOf(connectionString);
            Sqlite = new SqliteConnection("Data Source=" + file + ";Version=3;");
        }

        public ConnectionState State { get { return Sqlite.State; } }

        public void Open()
        {
            if (!File.Exists(file))
                throw new SqlCeException("The database file cannot be found. Check the path to the database. [ Data Source = " + file + " ]");
            SqlCeException.Run(() => { Sqlite.Open(); return 0; });
        }

        public void Close() { Sqlite.Close(); }

        public SqlCeCommand CreateCommand() { return new SqlCeCommand(null, this); }

        public SqlCeTransaction BeginTransaction()
        {
            return new SqlCeTransaction(SqlCeException.Run(() => Sqlite.BeginTransaction()));
        }

        public void Dispose() { Sqlite.Dispose(); }
    }

    public sealed class SqlCeTransaction : IDisposable
    {
        internal readonly SqliteTransaction Sqlite;

        internal SqlCeTransaction(SqliteTransaction transaction) { Sqlite = transaction; }

        public void Commit() { SqlCeException.Run(() => { Sqlite.Commit(); return 0; }); }

        public void Rollback() { SqlCeException.Run(() => { Sqlite.Rollback(); return 0; }); }

        public void Dispose() { Sqlite.Dispose(); }
    }

    public sealed class SqlCeParameterCollection
    {
        internal readonly List<KeyValuePair<string, object>> Items = new List<KeyValuePair<string, object>>();

        /// <summary>
        /// This returns nothing, unlike SQL Server Compact, where AddWithValue returns the added
        /// SqlCeParameter. Here the name and value are only stored until Build copies them onto the
        /// SQLite command.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            Items.Add(new KeyValuePair<string, object>(parameterName, value));
        }
    }

    [Flags]
    public enum ResultSetOptions
    {
        None = 0,
        Updatable = 2,
        Scrollable = 4,
        Sensitive = 8,
        Insensitive = 16
    }

    public sealed class SqlCeCommand : IDisposable
    {
        readonly SqlCeConnection connection;
        readonly SqlCeTransaction transaction;

        public SqlCeCommand(string commandText, SqlCeConnection connection) : this(commandText, connection, null) { }

        public SqlCeCommand(string commandText, SqlCeConnection connection, SqlCeTransaction transaction)
        {
            CommandText = commandText;
            CommandType = CommandType.Text;
            Parameters = new SqlCeParameterCollection();
            this.connection = connection;
            this.transaction = transaction;
        }

        public string CommandText { get; set; }
        public CommandType CommandType { get; set; }
        public SqlCeParameterCollection Parameters { get; private set; }

        internal SqliteCommand Build(string sql)
        {
            // Every type other than Text throws in this stub, TableDirect included, whereas SQL
            // Server Compact accepts TableDirect for opening a table by name.
            if (CommandType != CommandType.Text)
                throw new SqlCeException("SQL Server Compact does not support calls to stored procedures.");
            var command = connection.Sqlite.CreateCommand();
            command.CommandText = SqlCeDialect.ToSqlite(sql);
            if (transaction != null)
                command.Transaction = transaction.Sqlite;
            foreach (var parameter in Parameters.Items)
                command.Parameters.AddWithValue(parameter.Key, parameter.Value ?? DBNull.Value);
            return command;
        }

        public SqlCeDataReader ExecuteReader()
        {
            return SqlCeException.Run(() => new SqlCeDataReader(Build(CommandText).ExecuteReader()));
        }

        public int ExecuteNonQuery()
        {
            return SqlCeException.Run(() => Build(CommandText).ExecuteNonQuery());
        }

        public object ExecuteScalar()
        {
            return SqlCeException.Run(() => Build(CommandText).ExecuteScalar());
        }

        public SqlCeResultSet ExecuteResultSet(ResultSetOptions options)
        {
            return SqlCeException.Run(() => new SqlCeResultSet(this, options));
        }

        /// <summary>
        /// This does nothing in this stub, while SQL Server Compact's command releases its
        /// resources on Dispose.
        /// </summary>
        public void Dispose() { }
    }

    /// <summary>Forward-only reader over the SQLite result, for DataTable.Load and Read loops.</summary>
    public sealed class SqlCeDataReader : DbDataReader
    {
        readonly SqliteDataReader reader;

        internal SqlCeDataReader(SqliteDataReader reader) { this.reader = reader; }

        public override int Depth { get { return reader.Depth; } }
        public override int FieldCount { get { return reader.FieldCount; } }
        public override bool HasRows { get { return reader.HasRows; } }
        public override bool IsClosed { get { return reader.IsClosed; } }
        public override int RecordsAffected { get { return reader.RecordsAffected; } }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override bool GetBoolean(int ordinal) { return reader.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return reader.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return reader.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return reader.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return reader.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return reader.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return reader.GetDouble(ordinal); }
        public override Collections.IEnumerator GetEnumerator() { return reader.GetEnumerator(); }
        public override Type GetFieldType(int ordinal) { return reader.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return reader.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return reader.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return reader.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return reader.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return reader.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return reader.GetName(ordinal); }
        public override int GetOrdinal(string name) { return reader.GetOrdinal(name); }
        public override string GetString(int ordinal) { return reader.GetString(ordinal); }
        public override object GetValue(int ordinal) { return reader.GetValue(ordinal); }
        public override int GetValues(object[] values) { return reader.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return reader.IsDBNull(ordinal); }
        public override bool NextResult() { return reader.NextResult(); }
        public override bool Read() { return reader.Read(); }
        public override DataTable GetSchemaTable() { return reader.GetSchemaTable(); }
        public override void Close() { reader.Close(); }
    }

    /// <summary>
    /// Updatable, scrollable result set over "SELECT * FROM table": rows are inserted through
    /// CreateRecord/Insert, and ReadAbsolute(n) positions on the n-th row (0-based, in insertion
    /// order) so that Set* and Update change that row.
    /// </summary>
    public sealed class SqlCeResultSet : IDisposable
    {
        readonly SqlCeCommand command;
        readonly string table;
        readonly string[] columns;
        readonly Dictionary<int, object> changes = new Dictionary<int, object>();
        long currentRow = -1;

        internal SqlCeResultSet(SqlCeCommand command, ResultSetOptions options)
        {
            this.command = command;
            // The stub accepts only SELECT * over a single table and ignores the options argument.
            // SQL Server Compact accepts other queries and uses the options to decide whether the
            // set can scroll or be updated.
            var match = Regex.Match(command.CommandText, @"^\s*SELECT\s+\*\s+FROM\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            if (!match.Success)
                throw new SqlCeException("The stand-in result set takes SELECT * FROM a table.");
            table = match.Groups[1].Value;
            using (var reader = command.Build("SELECT * FROM " + table + " WHERE 0 = 1").ExecuteReader())
                columns = Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
        }

        public SqlCeUpdatableRecord CreateRecord() { return new SqlCeUpdatableRecord(columns.Length); }

        public void Insert(SqlCeUpdatableRecord record)
        {
            var set = Enumerable.Range(0, columns.Length).Where(i => record.Values[i] != null).ToList();
            var sql = string.Format("INSERT INTO {0} ({1}) VALUES ({2})", table,
                string.Join(", ", set.Select(i => columns[i])), string.Join(", ", set.Select(i => "@p" + i)));
            Execute(sql, set.ToDictionary(i => i, i => record.Values[i]));
        }

        public bool ReadAbsolute(int position)
        {
            var cmd = command.Build("SELECT rowid FROM " + table + " ORDER BY rowid LIMIT 1 OFFSET @position");
            cmd.Parameters.AddWithValue("@position", position);
            var rowid = SqlCeException.Run(() => cmd.ExecuteScalar());
            currentRow = rowid == null ? -1 : Convert.ToInt64(rowid);
            changes.Clear();
            return currentRow >= 0;
        }

        public void SetString(int ordinal, string value) { changes[ordinal] = value; }
        public void SetInt32(int ordinal, int value) { changes[ordinal] = value; }
        public void SetDouble(int ordinal, double value) { changes[ordinal] = value; }
        public void SetBoolean(int ordinal, bool value) { changes[ordinal] = value; }
        public void SetDateTime(int ordinal, DateTime value) { changes[ordinal] = value; }

        public void Update()
        {
            if (currentRow < 0)
                throw new SqlCeException("No current row.");
            var sql = string.Format("UPDATE {0} SET {1} WHERE rowid = {2}", table,
                string.Join(", ", changes.Keys.Select(i => columns[i] + " = @p" + i)), currentRow);
            Execute(sql, changes);
            changes.Clear();
        }

        void Execute(string sql, IDictionary<int, object> values)
        {
            var cmd = command.Build(sql);
            foreach (var value in values)
                cmd.Parameters.AddWithValue("@p" + value.Key, value.Value);
            SqlCeException.Run(() => cmd.ExecuteNonQuery());
        }

        public void Dispose() { }
    }

    public sealed class SqlCeUpdatableRecord
    {
        internal readonly object[] Values;

        internal SqlCeUpdatableRecord(int fieldCount) { Values = new object[fieldCount]; }

        public void SetString(int ordinal, string value) { Values[ordinal] = value; }
        public void SetInt32(int ordinal, int value) { Values[ordinal] = value; }
        public void SetDouble(int ordinal, double value) { Values[ordinal] = value; }
        public void SetBoolean(int ordinal, bool value) { Values[ordinal] = value; }
        public void SetDateTime(int ordinal, DateTime value) { Values[ordinal] = value; }
    }

    /// <summary>Rewrites the SQL Compact dialect the program sends into SQLite's.</summary>
    internal static class SqlCeDialect
    {
        internal static string ToSqlite(string sql)
        {
            sql = Regex.Replace(sql, @"\bint\s+IDENTITY(\s*\(\s*\d+\s*,\s*\d+\s*\))?\s+PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"\bDROP\s+INDEX\s+\w+\.(\w+)", "DROP INDEX $1", RegexOptions.IgnoreCase);
            return JoinStrings(sql);
        }

        // "+" beside a string literal joins strings in SQL Compact; SQLite joins with "||".
        static string JoinStrings(string sql)
        {
            var result = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'')
                    quoted = !quoted;
                if (c == '+' && !quoted && (Neighbour(sql, i, -1) == '\'' || Neighbour(sql, i, 1) == '\''))
                    result.Append("||");
                else
                    result.Append(c);
            }
            return result.ToString();
        }

        static char Neighbour(string sql, int i, int step)
        {
            for (i += step; i >= 0 && i < sql.Length; i += step)
                if (!char.IsWhiteSpace(sql[i]))
                    return sql[i];
            return ' ';
        }
    }
}
