// Stand-in for SQL Server Compact 3.5 (System.Data.SqlServerCe), which can't be had here.
// LINQ to SQL turns to this provider for a Data Source that ends in .sdf; this one hands every
// command to SQLite through Mono.Data.Sqlite, with the .sdf file attached as the database "dbo",
// and changes only the tokens of LINQ to SQL's SQL that SQLite can't read.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// The factory registered under the invariant name System.Data.SqlServerCe.3.5
    /// </summary>
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        /// <summary>
        /// Every call in this stub runs on an in-memory SQLite connection through Mono.Data.Sqlite,
        /// with the Data Source file attached to it as dbo, rather than on the SQL Server Compact
        /// engine, so that file has to be a SQLite database and not a Compact .sdf file.
        /// </summary>
        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbConnection CreateConnection()
        {
            return new SqlCeConnection();
        }
    }

    /// <summary>
    /// A connection to the database file named by Data Source (|DataDirectory| as ASP.NET sets it)
    /// </summary>
    public sealed class SqlCeConnection : DbConnection
    {
        internal readonly SqliteConnection Sqlite = new SqliteConnection("Data Source=:memory:");

        public override string ConnectionString { get; set; }

        public override string Database
        {
            get { return "dbo"; }
        }

        public override string DataSource
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = this.ConnectionString;
                string file = (string)builder["Data Source"];
                const string dataDirectory = "|DataDirectory|";
                if (file.StartsWith(dataDirectory, StringComparison.OrdinalIgnoreCase))
                {
                    string folder = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                    file = Path.Combine(folder, file.Substring(dataDirectory.Length).TrimStart('\\', '/'));
                }
                return file;
            }
        }

        public override string ServerVersion
        {
            get { return this.Sqlite.ServerVersion; }
        }

        public override ConnectionState State
        {
            get { return this.Sqlite.State; }
        }

        public override void Open()
        {
            this.Sqlite.Open();
            // SQLite's ATTACH creates an empty database when no file exists at that path, whereas
            // SQL Server Compact's Open throws for a missing database file.
            using (SqliteCommand attach = new SqliteCommand("ATTACH DATABASE @file AS dbo", this.Sqlite))
            {
                attach.Parameters.AddWithValue("@file", this.DataSource);
                attach.ExecuteNonQuery();
            }
        }

        public override void Close()
        {
            this.Sqlite.Close();
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return new SqlCeTransaction(this, this.Sqlite.BeginTransaction(isolationLevel));
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCeCommand { Connection = this };
        }
    }

    /// <summary>
    /// A transaction of a SqlCeConnection, whose Connection is that same connection
    /// </summary>
    public sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection connection;
        internal readonly SqliteTransaction Sqlite;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction transaction)
        {
            this.connection = connection;
            this.Sqlite = transaction;
        }

        protected override DbConnection DbConnection
        {
            get { return this.connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return this.Sqlite.IsolationLevel; }
        }

        public override void Commit()
        {
            this.Sqlite.Commit();
        }

        public override void Rollback()
        {
            this.Sqlite.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Sqlite.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A command that runs its text on SQLite, with SQL Server's @@IDENTITY in SQLite's words
    /// </summary>
    public sealed class SqlCeCommand : DbCommand
    {
        private readonly SqliteCommand sqlite = new SqliteCommand();
        private SqlCeConnection connection;
        private SqlCeTransaction transaction;

        public override string CommandText { get; set; }

        public override int CommandTimeout
        {
            get { return this.sqlite.CommandTimeout; }
            set { this.sqlite.CommandTimeout = value; }
        }

        public override CommandType CommandType { get; set; }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return this.connection; }
            set { this.connection = (SqlCeConnection)value; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return this.sqlite.Parameters; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return this.transaction; }
            set { this.transaction = (SqlCeTransaction)value; }
        }

        public override void Cancel()
        {
            this.sqlite.Cancel();
        }

        /// <summary>
        /// This stub's Prepare does nothing, unlike SQL Server Compact, which prepares the command
        /// on its open connection.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            // The parameters here are SqliteParameter objects, not SqlCeParameter as in SQL Server
            // Compact.
            return this.sqlite.CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            return this.ToSqlite().ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            return this.ToSqlite().ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return new SqlCeDataReader(this.ToSqlite().ExecuteReader(behavior));
        }

        private SqliteCommand ToSqlite()
        {
            this.sqlite.Connection = this.connection.Sqlite;
            this.sqlite.Transaction = this.transaction == null ? null : this.transaction.Sqlite;
            // SQL Server Compact reads @@IDENTITY itself, but here both forms become
            // last_insert_rowid(). The CONVERT form is replaced first so that the bare replacement
            // cannot leave CONVERT(BigInt,last_insert_rowid()) behind.
            this.sqlite.CommandText = this.CommandText
                .Replace("CONVERT(BigInt,@@IDENTITY)", "last_insert_rowid()")
                .Replace("@@IDENTITY", "last_insert_rowid()");
            return this.sqlite;
        }
    }

    /// <summary>
    /// The rows of a SqlCeCommand, read from SQLite
    /// </summary>
    public sealed class SqlCeDataReader : DbDataReader
    {
        private readonly SqliteDataReader sqlite;

        internal SqlCeDataReader(SqliteDataReader reader)
        {
            this.sqlite = reader;
        }

        public override int Depth { get { return this.sqlite.Depth; } }
        public override int FieldCount { get { return this.sqlite.FieldCount; } }
        public override bool HasRows { get { return this.sqlite.HasRows; } }
        public override bool IsClosed { get { return this.sqlite.IsClosed; } }
        public override int RecordsAffected { get { return this.sqlite.RecordsAffected; } }
        public override object this[int ordinal] { get { return this.sqlite[ordinal]; } }
        public override object this[string name] { get { return this.sqlite[name]; } }

        public override bool GetBoolean(int ordinal) { return this.sqlite.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return this.sqlite.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return this.sqlite.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return this.sqlite.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return this.sqlite.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return this.sqlite.GetDataTypeName(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return this.sqlite.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return this.sqlite.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return this.sqlite.GetDouble(ordinal); }
        public override Type GetFieldType(int ordinal) { return this.sqlite.GetFieldType(ordinal); }
        public override float GetFloat(int ordinal) { return this.sqlite.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return this.sqlite.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return this.sqlite.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return this.sqlite.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return this.sqlite.GetInt64(ordinal); }
        public override string GetName(int ordinal) { return this.sqlite.GetName(ordinal); }
        public override int GetOrdinal(string name) { return this.sqlite.GetOrdinal(name); }
        public override string GetString(int ordinal) { return this.sqlite.GetString(ordinal); }
        public override object GetValue(int ordinal) { return this.sqlite.GetValue(ordinal); }
        public override int GetValues(object[] values) { return this.sqlite.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return this.sqlite.IsDBNull(ordinal); }
        public override bool NextResult() { return this.sqlite.NextResult(); }
        public override bool Read() { return this.sqlite.Read(); }
        public override void Close() { this.sqlite.Close(); }
        public override DataTable GetSchemaTable() { return this.sqlite.GetSchemaTable(); }
        public override IEnumerator GetEnumerator() { return this.sqlite.GetEnumerator(); }
    }
}
