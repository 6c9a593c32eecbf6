// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which runs on Windows only.
// It holds only the types and members TELMEVEL calls and hands the work on to SQLite through
// Mono.Data.Sqlite, keeping the Compact behaviour the program relies on: Open refuses a missing
// or unreadable database file with SqlCeException, and GETDATE() and CONVERT(nvarchar(n), v, style)
// run as written.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeException : Exception
    {
        public SqlCeException(string message, Exception inner) : base(message, inner) { }
    }

    public sealed class SqlCeConnection
    {
        internal readonly SqliteConnection Inner;
        readonly string path;

        static SqlCeConnection()
        {
            SqliteFunction.RegisterFunction(typeof(GetDate));
            SqliteFunction.RegisterFunction(typeof(NVarChar));
            SqliteFunction.RegisterFunction(typeof(Convert));
        }

        // Password and Max Database Size are Compact's own: only Data Source goes on to SQLite.
        public SqlCeConnection(string connectionString)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            path = (string)builder["Data Source"];
            Inner = new SqliteConnection("Data Source=" + path);
        }

        public void Open()
        {
            if (!File.Exists(path))
                throw new SqlCeException("The database file cannot be found: " + path, null);
            try
            {
                Inner.Open();
                new SqliteCommand("SELECT COUNT(*) FROM sqlite_master", Inner).ExecuteScalar();
            }
            catch (SqliteException ex)
            {
                Inner.Close();
                throw new SqlCeException(ex.Message, ex);
            }
        }

        // Close rolls back a transaction that was not committed.
        public void Close() { Inner.Close(); }

        public SqlCeTransaction BeginTransaction() { return new SqlCeTransaction(Inner.BeginTransaction()); }
    }

    public sealed class SqlCeTransaction
    {
        internal readonly SqliteTransaction Inner;

        internal SqlCeTransaction(SqliteTransaction inner) { Inner = inner; }

        public void Commit() { SqlCeCommand.Run(() => { Inner.Commit(); return 0; }); }
    }

    public sealed class SqlCeParameterCollection
    {
        readonly SqliteParameterCollection inner;

        internal SqlCeParameterCollection(SqliteParameterCollection inner) { this.inner = inner; }

        public void AddWithValue(string parameterName, object value)
        {
            inner.AddWithValue(parameterName, value);
        }
    }

    public sealed class SqlCeCommand
    {
        internal readonly SqliteCommand Inner;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            Inner = new SqliteCommand(commandText, connection.Inner);
            Parameters = new SqlCeParameterCollection(Inner.Parameters);
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection, SqlCeTransaction transaction)
            : this(commandText, connection)
        {
            Inner.Transaction = transaction.Inner;
        }

        public SqlCeParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery() { return Run(() => Inner.ExecuteNonQuery()); }

        public object ExecuteScalar() { return Run(() => Inner.ExecuteScalar()); }

        public SqlCeDataReader ExecuteReader() { return new SqlCeDataReader(Run(() => Inner.ExecuteReader())); }

        internal static T Run<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (SqliteException ex)
            {
                throw new SqlCeException(ex.Message, ex);
            }
        }
    }

    public sealed class SqlCeDataReader
    {
        readonly SqliteDataReader inner;

        internal SqlCeDataReader(SqliteDataReader inner) { this.inner = inner; }

        bool onRow;

        public bool Read() { return onRow = inner.Read(); }

        // As in SQL Server Compact, a column can be read only while Read has a current row.
        public object this[string name]
        {
            get
            {
                if (!onRow)
                    throw new InvalidOperationException("No data exists for the row/column.");
                return inner[name];
            }
        }

        public void Close() { inner.Close(); }
    }

    public sealed class SqlCeDataAdapter
    {
        public SqlCeDataAdapter(string selectCommandText, SqlCeConnection selectConnection)
        {
            SelectCommand = new SqlCeCommand(selectCommandText, selectConnection);
        }

        public SqlCeCommand SelectCommand { get; private set; }

        public int Fill(DataTable dataTable)
        {
            using (var adapter = new SqliteDataAdapter(SelectCommand.Inner))
                return SqlCeCommand.Run(() => adapter.Fill(dataTable));
        }
    }

    // GETDATE(): the local time now, in the text form SQLite compares and stores.
    [SqliteFunction(Name = "GETDATE", Arguments = 0, FuncType = FunctionType.Scalar)]
    class GetDate : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        }
    }

    // In CONVERT(nvarchar(n), value, style) SQLite reads nvarchar(n) as a call: it gives the length n.
    [SqliteFunction(Name = "nvarchar", Arguments = 1, FuncType = FunctionType.Scalar)]
    class NVarChar : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            return args[0];
        }
    }

    // CONVERT to nvarchar(n) gives the value's text cut to n characters.
    [SqliteFunction(Name = "CONVERT", Arguments = 3, FuncType = FunctionType.Scalar)]
    class Convert : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[1] == null || args[1] is DBNull)
                return DBNull.Value;
            string text = args[1].ToString();
            int length = System.Convert.ToInt32(args[0]);
            return text.Length > length ? text.Substring(0, length) : text;
        }
    }
}
