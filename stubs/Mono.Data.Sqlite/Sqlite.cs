// Stand-in for Mono.Data.Sqlite, the SQLite provider the game ships with the engine's Mono runtime.
// It hands on to Microsoft.Data.Sqlite; as in Mono's provider, closing a connection releases its file.
namespace Mono.Data.Sqlite
{
    /// <summary>
    /// A connection to one SQLite database file, created when missing.
    /// </summary>
    public class SqliteConnection : Microsoft.Data.Sqlite.SqliteConnection
    {
        public SqliteConnection(string connectionString)
            : base(new Microsoft.Data.Sqlite.SqliteConnectionStringBuilder(connectionString) { Pooling = false }.ToString())
        {
        }

        public new SqliteCommand CreateCommand()
        {
            return new SqliteCommand { Connection = this };
        }
    }

    /// <summary>
    /// A SQL statement run on its connection; ExecuteReader gives the data reader.
    /// </summary>
    public class SqliteCommand : Microsoft.Data.Sqlite.SqliteCommand
    {
    }
}
