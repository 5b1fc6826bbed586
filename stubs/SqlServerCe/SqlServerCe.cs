// Stand-in for Microsoft SQL Server Compact (System.Data.SqlServerCe), which does not run on
// Linux: only the members LocalDatabase calls, handing the work to SQLite through Mono.Data.Sqlite.
// The SQL is taken as SQL Server Compact takes it: an "int IDENTITY" column numbers new rows
// itself, ADD CONSTRAINT ... UNIQUE becomes a unique index, a repeat of a UNIQUE key throws, and
// ALTER TABLE ... ADD COLUMN is refused (SQL Server Compact's ADD takes no COLUMN keyword).
using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public SqlCeConnection(string connectionString)
        {
            Inner = new SqliteConnection(connectionString);
        }

        public void Open()
        {
            Inner.Open();
        }

        public void Close()
        {
            Inner.Close();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }

    public sealed class SqlCeEngine : IDisposable
    {
        private readonly string filePath;

        public SqlCeEngine(string connectionString)
        {
            filePath = new SqliteConnectionStringBuilder(connectionString).DataSource;
        }

        /// <summary>
        /// Creates the empty database file; like SQL Server Compact it refuses an existing one.
        /// </summary>
        public void CreateDatabase()
        {
            if (File.Exists(filePath))
            {
                throw new IOException("The database file already exists: " + filePath);
            }
            SqliteConnection.CreateFile(filePath);
        }

        public void Dispose()
        {
        }
    }

    public sealed class SqlCeParameter
    {
        public SqlCeParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public string ParameterName { get; private set; }
        public object Value { get; private set; }
    }

    public sealed class SqlCeParameterCollection
    {
        private readonly SqliteCommand command;

        internal SqlCeParameterCollection(SqliteCommand command)
        {
            this.command = command;
        }

        public void AddRange(SqlCeParameter[] values)
        {
            foreach (SqlCeParameter parameter in values)
            {
                AddWithValue(parameter.ParameterName, parameter.Value);
            }
        }

        public void AddWithValue(string parameterName, object value)
        {
            command.Parameters.Add(new SqliteParameter(parameterName, value));
        }
    }

    public sealed class SqlCeCommand : IDisposable
    {
        private static readonly Regex identity = new Regex(@"\bint\s+IDENTITY(\s*\(\s*\d+\s*,\s*\d+\s*\))?", RegexOptions.IgnoreCase);
        private static readonly Regex addColumn = new Regex(@"^\s*ALTER\s+TABLE\s+\w+\s+ADD\s+COLUMN\b", RegexOptions.IgnoreCase);
        private static readonly Regex addUnique = new Regex(@"^\s*ALTER\s+TABLE\s+(\w+)\s+ADD\s+CONSTRAINT\s+(\w+)\s+UNIQUE\s*(\(.*\))\s*$", RegexOptions.IgnoreCase);

        internal readonly SqliteCommand Inner;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            Inner = new SqliteCommand(Translate(commandText), connection.Inner);
            Parameters = new SqlCeParameterCollection(Inner);
        }

        public SqlCeParameterCollection Parameters { get; private set; }

        public void Prepare()
        {
            Inner.Prepare();
        }

        public int ExecuteNonQuery()
        {
            return Inner.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            return Inner.ExecuteScalar();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }

        /// <summary>
        /// An INTEGER PRIMARY KEY is SQLite's self-numbering row id; SQLite has no ADD CONSTRAINT.
        /// </summary>
        private static string Translate(string sql)
        {
            if (sql == null)
            {
                throw new ArgumentNullException("commandText");
            }
            if (addColumn.IsMatch(sql))
            {
                throw new InvalidOperationException("SQL Server Compact's ALTER TABLE ... ADD takes no COLUMN keyword.");
            }
            sql = identity.Replace(sql, "INTEGER");
            return addUnique.Replace(sql, "CREATE UNIQUE INDEX $2 ON $1 $3");
        }
    }

    public sealed class SqlCeDataAdapter : IDisposable
    {
        private readonly SqliteDataAdapter inner;

        public SqlCeDataAdapter(SqlCeCommand selectCommand)
        {
            inner = new SqliteDataAdapter(selectCommand.Inner);
        }

        public int Fill(DataTable dataTable)
        {
            return inner.Fill(dataTable);
        }

        public void Dispose()
        {
            inner.Dispose();
        }
    }
}
