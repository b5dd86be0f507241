using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;

namespace Trackster
{
    /// <summary>
    /// Opens connections to the SQLite database and runs single statements with named parameters.
    /// A database file that does not exist yet is created with the schema.
    /// </summary>
    public static class DBManager
    {
        public static SQLiteConnection GetConnection()
        {
            return GetConnection(Globals.WatchDog.ConnectionString);
        }

        public static SQLiteConnection GetConnection(string connectionString)
        {
            var builder = new SQLiteConnectionStringBuilder(connectionString);
            var isNew = !File.Exists(builder.DataSource);
            if (isNew)
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(builder.DataSource)));
            var conn = new SQLiteConnection(connectionString);
            conn.Open();
            if (isNew)
            {
                using (var stream = typeof(DBManager).Assembly.GetManifestResourceStream("Trackster.schema.sql"))
                using (var reader = new StreamReader(stream))
                using (var cmd = new SQLiteCommand(reader.ReadToEnd(), conn))
                    cmd.ExecuteNonQuery();
            }
            return conn;
        }

        private static SQLiteCommand Command(SQLiteConnection conn, string query, Dictionary<string, object> parameters)
        {
            var cmd = new SQLiteCommand(query, conn);
            foreach (var p in parameters)
                cmd.Parameters.AddWithValue(p.Key, p.Value);
            return cmd;
        }

        /// <summary>
        /// Returns the number of rows changed.
        /// </summary>
        public static int ExecuteNonQuery(string connectionString, string query, Dictionary<string, object> parameters)
        {
            using (var conn = GetConnection(connectionString))
            using (var cmd = Command(conn, query, parameters))
                return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the first column of the first row, or null when there is no row.
        /// </summary>
        public static object ExecuteScalar(string connectionString, string query, Dictionary<string, object> parameters)
        {
            using (var conn = GetConnection(connectionString))
            using (var cmd = Command(conn, query, parameters))
                return cmd.ExecuteScalar();
        }
    }
}
