/*
 * STAND-IN, not the real thing: Mono has no working System.Data.OleDb and no Access (Jet) engine,
 * so this file gives accesso_ai_dati the few OleDb members it calls and hands the work on to an
 * SQLite file through Mono.Data.Sqlite. The database file is the one named by the "Data source="
 * part of the Jet connection string (db.mdb, an SQLite file made from src/db.sql). The Jet SQL is
 * passed on as it is, but for "delete * from", which SQLite writes "delete from"; the ? parameters
 * are bound by position, as OleDb does, whatever their names.
 */
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        internal readonly SqliteConnection sqlite = new SqliteConnection();

        public string ConnectionString
        {
            get { return sqlite.ConnectionString; }
            set
            {
                string file = "";
                foreach (string part in value.Split(';'))
                {
                    string[] keyValue = part.Split(new[] { '=' }, 2);
                    if (keyValue.Length == 2 && keyValue[0].Trim().Equals("Data source", StringComparison.OrdinalIgnoreCase))
                    {
                        file = keyValue[1].Trim().Replace('\\', Path.DirectorySeparatorChar);
                    }
                }
                // Jet does not create a missing database, and neither does the stand-in.
                sqlite.ConnectionString = "Data Source=" + file + ";FailIfMissing=True";
            }
        }

        public void Open()
        {
            sqlite.Open();
        }

        public void Close()
        {
            sqlite.Close();
        }
    }

    public class OleDbParameterCollection
    {
        private readonly SqliteCommand command;

        internal OleDbParameterCollection(SqliteCommand command)
        {
            this.command = command;
        }

        /// <summary>
        /// The name is dropped: OleDb binds ? parameters by their order alone.
        /// </summary>
        public void AddWithValue(string parameterName, object value)
        {
            command.Parameters.Add(new SqliteParameter { Value = value });
        }
    }

    public class OleDbCommand
    {
        internal readonly SqliteCommand sqlite;

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            string sql = Regex.Replace(cmdText, @"^\s*delete\s+\*\s+from\b", "delete from", RegexOptions.IgnoreCase);
            sqlite = new SqliteCommand(sql, connection.sqlite);
            Parameters = new OleDbParameterCollection(sqlite);
        }

        public OleDbParameterCollection Parameters { get; private set; }
    }

    public class OleDbDataAdapter
    {
        private readonly SqliteDataAdapter sqlite;

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            sqlite = new SqliteDataAdapter(selectCommand.sqlite);
        }

        public int Fill(DataSet dataSet)
        {
            return sqlite.Fill(dataSet);
        }
    }
}
