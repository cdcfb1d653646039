// Stand-in for System.Data.OleDb.OleDbCommand and its parameters with the Jet provider, which Mono
// does not have: the Jet SQL is run on SQLite through Mono.Data.Sqlite.
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// A Jet statement, or a saved query of the database when CommandType is StoredProcedure
	/// </summary>
	public class OleDbCommand
	{
		private readonly string vText;
		private readonly OleDbConnection vConnection;
		private readonly OleDbParameterCollection vParameters = new OleDbParameterCollection();
		private CommandType vCommandType = CommandType.Text;

		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			vText = cmdText;
			vConnection = connection;
		}

		public CommandType CommandType
		{
			get { return vCommandType; }
			set { vCommandType = value; }
		}

		public OleDbParameterCollection Parameters
		{
			get { return vParameters; }
		}

		public int ExecuteNonQuery()
		{
			using (SqliteCommand vCommand = ToSqlite())
				return vCommand.ExecuteNonQuery();
		}

		public object ExecuteScalar()
		{
			using (SqliteCommand vCommand = ToSqlite())
				return ToJet(vCommand.ExecuteScalar());
		}

		/// <summary>
		/// The SQLite command doing this one's work, its parameters bound by position
		/// </summary>
		internal SqliteCommand ToSqlite()
		{
			string vSql = vText;
			if (vCommandType == CommandType.StoredProcedure)
			{
				// As an .mdb holds its saved queries, the database holds their SQL.
				using (SqliteCommand vLookup = new SqliteCommand("SELECT sql FROM saved_query WHERE name = @name", vConnection.vSqlite))
				{
					vLookup.Parameters.AddWithValue("@name", vText);
					vSql = vLookup.ExecuteScalar() as string;
				}
				if (vSql == null)
					throw new InvalidOperationException("Saved query not found: " + vText);
			}
			SqliteCommand vCommand = new SqliteCommand(ToSqliteSql(vSql), vConnection.vSqlite);
			foreach (OleDbParameter vParameter in vParameters.vItems)
				vCommand.Parameters.Add(new SqliteParameter { Value = vParameter.Value });
			return vCommand;
		}

		/// <summary>
		/// Jet's SQL in SQLite's: double-quoted literals single-quoted, "DELETE *" as "DELETE",
		/// @@IDENTITY as the last inserted row id; single-quoted literals are left as they are
		/// </summary>
		internal static string ToSqliteSql(string jet)
		{
			return Regex.Replace(jet, "'(?:[^']|'')*'|\"((?:[^\"]|\"\")*)\"|@@IDENTITY|\\bDELETE\\s+\\*", delegate (Match vMatch)
			{
				if (vMatch.Groups[1].Success)
					return "'" + vMatch.Groups[1].Value.Replace("\"\"", "\"").Replace("'", "''") + "'";
				if (vMatch.Value.StartsWith("@@"))
					return "last_insert_rowid()";
				if (vMatch.Value.StartsWith("'"))
					return vMatch.Value;
				return "DELETE";
			}, RegexOptions.IgnoreCase);
		}

		/// <summary>
		/// SQLite's 64-bit integers as Jet's Long Integer
		/// </summary>
		internal static object ToJet(object value)
		{
			return value is long ? (object)Convert.ToInt32(value) : value;
		}
	}

	/// <summary>
	/// Parameters of a command, bound by position as OLE DB does
	/// </summary>
	public class OleDbParameterCollection
	{
		internal readonly List<OleDbParameter> vItems = new List<OleDbParameter>();

		public OleDbParameter Add(string parameterName, OleDbType oleDbType)
		{
			OleDbParameter vParameter = new OleDbParameter();
			vItems.Add(vParameter);
			return vParameter;
		}

		public void Clear()
		{
			vItems.Clear();
		}
	}

	/// <summary>
	/// A parameter's value
	/// </summary>
	public class OleDbParameter
	{
		private object vValue;

		public object Value
		{
			get { return vValue; }
			set { vValue = value; }
		}
	}
}
