// Stand-in for System.Data.OleDb.OleDbConnection with the Jet provider, which Mono does not have:
// the database named by "Data Source" is a SQLite file, opened through Mono.Data.Sqlite.
using System.Data;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// Connection to the database file named in an OLE DB connection string
	/// </summary>
	public class OleDbConnection
	{
		internal readonly SqliteConnection vSqlite;

		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder vOleDb = new DbConnectionStringBuilder();
			vOleDb.ConnectionString = connectionString;
			SqliteConnectionStringBuilder vBuilder = new SqliteConnectionStringBuilder();
			vBuilder.DataSource = (string)vOleDb["Data Source"];
			// Like Jet, a missing database file is an error, not a new empty database.
			vBuilder.FailIfMissing = true;
			vSqlite = new SqliteConnection(vBuilder.ConnectionString);
		}

		public ConnectionState State
		{
			get { return vSqlite.State; }
		}

		public void Open()
		{
			vSqlite.Open();
		}

		public void Close()
		{
			vSqlite.Close();
		}
	}
}
