// Stand-in for System.Data.OleDb.OleDbDataAdapter with the Jet provider, which Mono does not have:
// the rows come from SQLite through Mono.Data.Sqlite, integers as Jet's Long Integer (Int32).
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	/// <summary>
	/// Fills a DataSet with the rows of a query
	/// </summary>
	public class OleDbDataAdapter
	{
		private readonly OleDbConnection vConnection;
		private readonly OleDbCommand vCommand;

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			vConnection = selectConnection;
			vCommand = new OleDbCommand(selectCommandText, selectConnection);
		}

		public int Fill(DataSet dataSet)
		{
			// As with any adapter, a closed connection is opened for the fill and closed again.
			bool vOpened = vConnection.State == ConnectionState.Closed;
			if (vOpened)
				vConnection.Open();
			try
			{
				DataTable vTable = dataSet.Tables.Add("Table");
				using (SqliteCommand vSqlite = vCommand.ToSqlite())
				using (SqliteDataReader vReader = vSqlite.ExecuteReader())
				{
					for (int i = 0; i < vReader.FieldCount; i++)
					{
						Type vType = vReader.GetFieldType(i);
						vTable.Columns.Add(vReader.GetName(i), vType == typeof(long) ? typeof(int) : vType);
					}
					object[] vValues = new object[vReader.FieldCount];
					while (vReader.Read())
					{
						vReader.GetValues(vValues);
						for (int i = 0; i < vValues.Length; i++)
							vValues[i] = OleDbCommand.ToJet(vValues[i]);
						vTable.Rows.Add(vValues);
					}
				}
				return vTable.Rows.Count;
			}
			finally
			{
				if (vOpened)
					vConnection.Close();
			}
		}
	}
}
