// Stand-in for SQL Server's System.Data.SqlClient provider, which needs a SQL Server that can't be had here.
// It holds only the members that DataAccessLayer calls and hands the real work to SQLite (Microsoft.Data.Sqlite),
// after turning the T-SQL that the project sends into SQLite's: "select top N" (also inside a subquery),
// "order by newid()", IDENT_CURRENT('table') and the schema's "int IDENTITY(1,1) PRIMARY KEY" columns.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace System.Data.SqlClient
{
    public class SqlConnection
    {
        internal SqliteConnection sqlite;

        /// <summary>
        /// |DataDirectory| in the connection string stands for the folder of the running program, as in SqlClient.
        /// </summary>
        public SqlConnection(string connection_string)
        {
            string data_directory = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppContext.BaseDirectory;
            sqlite = new SqliteConnection(connection_string.Replace("|DataDirectory|", data_directory));
        }

        public ConnectionState State
        {
            get { return sqlite.State; }
        }

        public void Open()
        {
            sqlite.Open();
        }

        /// <summary>
        /// Closing the connection also ends a reader left open on it, as in SqlClient.
        /// </summary>
        public void Close()
        {
            sqlite.Close();
        }
    }

    public class SqlCommand
    {
        string query;
        SqlConnection connection;

        public SqlCommand(string query, SqlConnection connection)
        {
            this.query = query;
            this.connection = connection;
        }

        internal SqliteCommand sqlite_command()
        {
            SqliteCommand command = connection.sqlite.CreateCommand();
            command.CommandText = TSql.to_sqlite(query);
            return command;
        }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand command = sqlite_command())
            {
                return command.ExecuteNonQuery();
            }
        }

        public object ExecuteScalar()
        {
            using (SqliteCommand command = sqlite_command())
            {
                return command.ExecuteScalar();
            }
        }

        public SqlDataReader ExecuteReader()
        {
            return new SqlDataReader(sqlite_command().ExecuteReader());
        }
    }

    public class SqlDataReader
    {
        SqliteDataReader reader;

        internal SqlDataReader(SqliteDataReader reader)
        {
            this.reader = reader;
        }

        public bool HasRows
        {
            get { return reader.HasRows; }
        }
    }

    public class SqlDataAdapter
    {
        SqlCommand command;

        public SqlDataAdapter(string query, SqlConnection connection)
        {
            command = new SqlCommand(query, connection);
        }

        /// <summary>
        /// Adds a column for each column of the result and a row for each of its rows.
        /// </summary>
        public int Fill(DataTable table)
        {
            using (SqliteCommand sqlite_command = command.sqlite_command())
            using (SqliteDataReader reader = sqlite_command.ExecuteReader())
            {
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    table.Columns.Add(reader.GetName(i), typeof(object));
                }
                int rows = 0;
                while (reader.Read())
                {
                    DataRow row = table.NewRow();
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        row[i] = reader.GetValue(i);
                    }
                    table.Rows.Add(row);
                    rows++;
                }
                return rows;
            }
        }

        public int Fill(DataSet data_set)
        {
            DataTable table = new DataTable("Table");
            int rows = Fill(table);
            data_set.Tables.Add(table);
            return rows;
        }
    }

    /// <summary>
    /// Turns the T-SQL that the project sends into SQLite's, leaving the text inside quotes as it is.
    /// </summary>
    static class TSql
    {
        static Regex quoted = new Regex("'(?:[^']|'')*'");
        static Regex placeholder = new Regex("\u0001(\\d+)\u0002");
        static Regex identity = new Regex(@"\bint\s+identity\s*\(\s*\d+\s*,\s*\d+\s*\)\s+primary\s+key\b", RegexOptions.IgnoreCase);
        static Regex newid = new Regex(@"\bnewid\s*\(\s*\)", RegexOptions.IgnoreCase);
        static Regex ident_current = new Regex("\\bident_current\\s*\\(\\s*(\u0001\\d+\u0002)\\s*\\)", RegexOptions.IgnoreCase);
        static Regex top = new Regex(@"\bselect\s+top\s+(\d+)\s+", RegexOptions.IgnoreCase);

        internal static string to_sqlite(string query)
        {
            List<string> texts = new List<string>();
            string sql = quoted.Replace(query, m => { texts.Add(m.Value); return "\u0001" + (texts.Count - 1) + "\u0002"; });

            sql = identity.Replace(sql, "integer primary key autoincrement");
            sql = newid.Replace(sql, "random()");
            sql = ident_current.Replace(sql, "(select seq from sqlite_sequence where name = $1 collate nocase)");

            Match match;
            while ((match = top.Match(sql)).Success)
            {
                // "limit N" goes at the end of this select: before the bracket that closes it, else at the end.
                int end = match.Index + match.Length, depth = 0;
                for (; end < sql.Length; end++)
                {
                    if (sql[end] == '(') depth++;
                    else if (sql[end] == ')' && depth-- == 0) break;
                }
                string rest = sql.Substring(match.Index + match.Length, end - match.Index - match.Length).TrimEnd().TrimEnd(';');
                sql = sql.Substring(0, match.Index) + "select " + rest + " limit " + match.Groups[1].Value + sql.Substring(end);
            }

            return placeholder.Replace(sql, m => texts[int.Parse(m.Groups[1].Value)]);
        }
    }
}
