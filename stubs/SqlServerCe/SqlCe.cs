// Stand-in for System.Data.SqlServerCe, which is not served for Linux: a small replacement that
// hands on to Mono.Data.Sqlite, with only the members that SqlCeParameter's callers and SQLHelper use.
// It does for the program's SQL what SQL Server Compact did: getdate(), datepart(unit, date),
// @@IDENTITY after an insert, and a date literal written in the current culture (see SqlCeCommand).
using System;
using System.Data;
using System.Globalization;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>A connection to a database file: "Data Source=path".</summary>
    public class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public SqlCeConnection(string connectionString)
        {
            SqlCeFunctions.Register();
            Inner = new SqliteConnection(connectionString + ";Version=3");
        }

        public ConnectionState State { get { return Inner.State; } }

        public void Open() { Inner.Open(); }

        public void Close() { Inner.Close(); }

        public SqlCeTransaction BeginTransaction() { return new SqlCeTransaction(Inner.BeginTransaction()); }

        public void Dispose() { Inner.Dispose(); }
    }

    public class SqlCeTransaction : IDisposable
    {
        internal readonly SqliteTransaction Inner;

        internal SqlCeTransaction(SqliteTransaction inner) { Inner = inner; }

        public void Commit() { Inner.Commit(); }

        public void Rollback() { Inner.Rollback(); }

        public void Dispose() { Inner.Dispose(); }
    }

    public class SqlCeParameter
    {
        public SqlCeParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public string ParameterName { get; set; }

        public object Value { get; set; }
    }

    public class SqlCeCommand : IDisposable
    {
        // A quoted literal, and datepart's unit, which SQL CE takes as a bare word.
        private static readonly Regex Literal = new Regex("'((?:[^']|'')*)'");
        private static readonly Regex DatePartUnit = new Regex(@"datepart\s*\(\s*(\w+)\s*,", RegexOptions.IgnoreCase);

        internal readonly SqliteCommand Inner;

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            Inner = new SqliteCommand(Translate(commandText), connection.Inner);
        }

        public SqlCeTransaction Transaction
        {
            set { Inner.Transaction = value == null ? null : value.Inner; }
        }

        public void AddParameters(SqlCeParameter[] parameters)
        {
            foreach (SqlCeParameter p in parameters)
            {
                Inner.Parameters.Add(new SqliteParameter(p.ParameterName, SqlCeFunctions.ToStored(p.Value)));
            }
        }

        public int ExecuteNonQuery() { return Inner.ExecuteNonQuery(); }

        public object ExecuteScalar() { return Inner.ExecuteScalar(); }

        public void Dispose() { Inner.Dispose(); }

        /// <summary>
        /// SQL CE's dialect to SQLite's: the unit of datepart is quoted, @@IDENTITY is the last
        /// inserted row id, and a literal that is a date in the current culture's general format
        /// (as DateTime.ToString() writes it) is written the way dates are stored.
        /// </summary>
        internal static string Translate(string sql)
        {
            sql = DatePartUnit.Replace(sql, "datepart('$1',");
            sql = Regex.Replace(sql, "@@identity", "last_insert_rowid()", RegexOptions.IgnoreCase);
            return Literal.Replace(sql, m =>
            {
                DateTime date;
                string text = m.Groups[1].Value;
                if (text.Length >= 8 && DateTime.TryParseExact(text, "G", CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                {
                    return "'" + SqlCeFunctions.ToStored(date) + "'";
                }
                return m.Value;
            });
        }
    }

    public class SqlCeDataAdapter
    {
        private readonly SqlCeCommand command;

        public SqlCeDataAdapter(SqlCeCommand selectCommand) { command = selectCommand; }

        public int Fill(DataTable dataTable)
        {
            using (SqliteDataAdapter adapter = new SqliteDataAdapter(command.Inner))
            {
                return adapter.Fill(dataTable);
            }
        }
    }

    /// <summary>SQL CE's date functions, registered with SQLite.</summary>
    [SqliteFunction(Name = "getdate", Arguments = 0, FuncType = FunctionType.Scalar)]
    internal class SqlCeFunctions : SqliteFunction
    {
        private static bool registered;

        internal static void Register()
        {
            if (registered) return;
            SqliteFunction.RegisterFunction(typeof(SqlCeFunctions));
            SqliteFunction.RegisterFunction(typeof(DatePart));
            registered = true;
        }

        /// <summary>Dates are stored as text that sorts in time order and that the reader parses.</summary>
        internal static object ToStored(object value)
        {
            if (value is DateTime)
            {
                return ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            }
            return value ?? DBNull.Value;
        }

        public override object Invoke(object[] args)
        {
            return ToStored(DateTime.Now);
        }

        [SqliteFunction(Name = "datepart", Arguments = 2, FuncType = FunctionType.Scalar)]
        internal class DatePart : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                if (args[1] == null || args[1] is DBNull) return null;
                DateTime date = args[1] is DateTime ? (DateTime)args[1] : DateTime.Parse(args[1].ToString(), CultureInfo.InvariantCulture);
                switch (args[0].ToString().ToLowerInvariant())
                {
                    case "year": return date.Year;
                    case "month": return date.Month;
                    case "day": return date.Day;
                    default: throw new ArgumentException("datepart: " + args[0]);
                }
            }
        }
    }
}
