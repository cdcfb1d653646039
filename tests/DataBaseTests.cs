/*
 * Each test gets fresh options and a new database built from the schema. It runs the program's Jet
 * SQL through OleDbSql, then checks the results straight in SQLite with Scalar.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;
using PhoenixDLL.Class;
using Utils.DataBase;
using Xunit;
using static PhoenixPics.Tests.Helpers;

namespace PhoenixPics.Tests
{
	/// <summary>
	/// The Jet SQL that the program sends, run through OleDbSql on the stand-in.
	/// </summary>
	public class DataBaseTests
	{
		private readonly string vDb;
		private readonly OleDbSql vSql;

		public DataBaseTests()
		{
			// The file goes before Restart, so the next Options instance reads defaults rather
			// than an earlier test's path.
			File.Delete(Options.FileName);
			Restart();
			vDb = NewDatabase();
			vSql = new OleDbSql(vDb);
		}

		private object Insert(string remark)
		{
			vSql.PrepareProcedure("INSERT_Photo", false);
			// Names are ignored: values bind by position, in the saved query's order.
			vSql.Parameters.Add("[_ID]", OleDbType.Integer).Value = 3;
			vSql.Parameters.Add("[_Pic]", OleDbType.Binary).Value = new byte[] { 1 };
			vSql.Parameters.Add("[_Thumb]", OleDbType.Binary).Value = new byte[] { 2 };
			vSql.Parameters.Add("[_Rmq]", OleDbType.Variant).Value = remark;
			object vResult = 0;
			vSql.ExecuteNonQueryProcedure(ref vResult);
			vSql.Parameters.Clear();
			return vResult;
		}

		[Fact]
		public void SavedQuery_BindsByPosition_AndIdentityIsTheNewInt32Id()
		{
			// ExecuteNonQueryProcedure opens nothing. The insert and the SELECT @@IDENTITY that
			// follows it must share this open connection.
			vSql.Open();
			// The identity comes back as Int32 1, not long, because ToJet converts it.
			Assert.Equal(1, Insert("a"));
			Assert.Equal(2, Insert("b"));
			vSql.Close();
			Assert.Equal("b", Scalar(vDb, "SELECT Remarques FROM photo WHERE id_photo = 2 AND id_patient = 3"));

			vSql.SqlQuery = "SELECT id_photo, thumb FROM photo WHERE id_patient = 3;";
			DataSet vDatas = new DataSet();
			vSql.ExecuteSql(ref vDatas);
			// The adapter turns SQLite's long columns into int, as Jet's Long Integer.
			Assert.IsType<int>(vDatas.Tables[0].Rows[0]["id_photo"]);
			Assert.IsType<byte[]>(vDatas.Tables[0].Rows[0]["thumb"]);
		}

		[Fact]
		public void JetLiterals_AndDeleteStar()
		{
			vSql.Open();
			Insert("");
			vSql.Close();
			// A double-quoted literal stays a literal, even when it reads as a column's name.
			vSql.ExecuteNonQuery("UPDATE Photo SET Remarques = \"id_photo\" WHERE id_Photo = 1");
			Assert.Equal("id_photo", Scalar(vDb, "SELECT Remarques FROM photo"));
			// "l'x" becomes 'l''x', and the single-quoted literal keeps its @@IDENTITY text, so no
			// row matches.
			Assert.Equal(0, vSql.ExecuteNonQuery("DELETE * FROM Photo WHERE Remarques = \"l'x\" OR Remarques = 'a \"b\" @@IDENTITY'"));
			Assert.Equal(1, vSql.ExecuteNonQuery("DELETE * FROM Photo WHERE id_Photo = 1"));
			// Scalar bypasses the conversion, so COUNT comes back as long.
			Assert.Equal(0L, Scalar(vDb, "SELECT COUNT(*) FROM photo"));
		}

		[Fact]
		public void UnknownSavedQuery_AndMissingDatabase_Fail()
		{
			vSql.Open();
			vSql.PrepareProcedure("INSERT_Nothing", false);
			object vResult = null;
			// No saved_query row has this name, so ToSqlite throws InvalidOperationException.
			Assert.ThrowsAny<Exception>(() => vSql.ExecuteNonQueryProcedure(ref vResult));
			vSql.Close();

			// The DbPath setter builds a new connection. FailIfMissing makes Open throw rather
			// than create the file.
			vSql.DbPath = vDb + ".missing";
			Assert.ThrowsAny<Exception>(() => vSql.Open());
			Assert.False(File.Exists(vDb + ".missing"));
		}
	}
}
