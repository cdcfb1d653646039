using System;
using System.Data;
using System.Data.OleDb;

namespace Utils.DataBase
{
	/// <summary>
	/// Runs SQL on an Access database through OLE DB
	/// </summary>
	public class OleDbSql
	{
		#region Private's Attributes
		private string vDbPath;
		private OleDbConnection vConnection;
		private OleDbCommand vProcedure;
		private string vSqlQuery;
		#endregion //Private's Attributes

		#region Constructor
		/// <summary>
		/// Prepares a connection to a database; opens nothing
		/// </summary>
		/// <param name="path">Database file</param>
		public OleDbSql(string path)
		{
			DbPath = path;
		}
		#endregion //Constructor

		#region Public's Methods
		/// <summary>
		/// Opens the connection
		/// </summary>
		public void Open()
		{
			vConnection.Open();
		}

		/// <summary>
		/// Closes the connection
		/// </summary>
		public void Close()
		{
			vConnection.Close();
		}

		/// <summary>
		/// Fills a DataSet with the rows of SqlQuery
		/// </summary>
		/// <param name="datas">DataSet to fill</param>
		public void ExecuteSql(ref DataSet datas)
		{
			OleDbDataAdapter vAdapter = new OleDbDataAdapter(vSqlQuery, vConnection);
			vAdapter.Fill(datas);
		}

		/// <summary>
		/// Runs a statement that returns no rows
		/// </summary>
		/// <param name="sql">The statement</param>
		/// <returns>Number of rows changed</returns>
		public int ExecuteNonQuery(string sql)
		{
			OleDbCommand vCommand = new OleDbCommand(sql, vConnection);
			vConnection.Open();
			try
			{
				return vCommand.ExecuteNonQuery();
			}
			finally
			{
				vConnection.Close();
			}
		}

		/// <summary>
		/// Prepares a saved query of the database, whose parameters are then added to Parameters
		/// </summary>
		/// <param name="name">Name of the saved query</param>
		/// <param name="openConnection">Whether the connection must be opened here</param>
		public void PrepareProcedure(string name, bool openConnection)
		{
			vProcedure = new OleDbCommand(name, vConnection);
			vProcedure.CommandType = CommandType.StoredProcedure;
			if (openConnection)
				Open();
		}

		/// <summary>
		/// Runs the prepared saved query on the open connection
		/// </summary>
		/// <param name="result">The AutoNumber it gave</param>
		/// <returns>Number of rows changed</returns>
		public int ExecuteNonQueryProcedure(ref object result)
		{
			int vCount = vProcedure.ExecuteNonQuery();
			result = new OleDbCommand("SELECT @@IDENTITY", vConnection).ExecuteScalar();
			return vCount;
		}
		#endregion //Public's Methods

		#region Properties
		/// <summary>
		/// Database file
		/// </summary>
		public string DbPath
		{
			get { return vDbPath; }
			set
			{
				vDbPath = value;
				vConnection = new OleDbConnection("Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + value);
			}
		}

		/// <summary>
		/// Query run by ExecuteSql
		/// </summary>
		public string SqlQuery
		{
			get { return vSqlQuery; }
			set { vSqlQuery = value; }
		}

		/// <summary>
		/// Parameters of the prepared saved query
		/// </summary>
		public OleDbParameterCollection Parameters
		{
			get { return vProcedure.Parameters; }
		}
		#endregion //Properties
	}
}
