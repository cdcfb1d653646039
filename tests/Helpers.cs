using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using PhoenixDLL.Class;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PhoenixPics.Tests
{
	/// <summary>
	/// Drives the program as a user does: databases made from the schema, private handlers, and
	/// answers to the modal dialogs they open.
	/// </summary>
	static class Helpers
	{
		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

		/// <summary>A new database made from the schema file; the options point at it.</summary>
		public static string NewDatabase()
		{
			string vPath = Path.Combine(Path.GetTempPath(), "phoenixpics-" + Guid.NewGuid() + ".mdb");
			using (SqliteConnection vConnection = new SqliteConnection("Data Source=" + vPath))
			using (SqliteCommand vCommand = vConnection.CreateCommand())
			{
				vConnection.Open();
				vCommand.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PhoenixPics.sql"));
				vCommand.ExecuteNonQuery();
			}
			Options.Instance.Path = vPath;
			return vPath;
		}

		/// <summary>Runs a query straight on a database made by NewDatabase.</summary>
		public static object Scalar(string path, string sql)
		{
			using (SqliteConnection vConnection = new SqliteConnection("Data Source=" + path))
			using (SqliteCommand vCommand = new SqliteCommand(sql, vConnection))
			{
				vConnection.Open();
				return vCommand.ExecuteScalar();
			}
		}

		/// <summary>The options as the next start reads them.</summary>
		public static void Restart()
		{
			typeof(Options).GetField("vInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}

		/// <summary>An image file of that size.</summary>
		public static string NewImage(int width, int height)
		{
			string vPath = Path.Combine(Path.GetTempPath(), "phoenixpics-" + Guid.NewGuid() + ".png");
			using (Bitmap vBitmap = new Bitmap(width, height))
			{
				using (Graphics vGraphics = Graphics.FromImage(vBitmap))
					vGraphics.Clear(Color.SteelBlue);
				vBitmap.Save(vPath, ImageFormat.Png);
			}
			return vPath;
		}

		public static T Field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, All).GetValue(target);
		}

		/// <summary>Calls an event handler as its control does.</summary>
		public static void Click(object target, string handler)
		{
			target.GetType().GetMethod(handler, All).Invoke(target, new object[] { null, EventArgs.Empty });
		}

		/// <summary>Answers the next modal dialogs, in order, while the caller waits on them.</summary>
		public static System.Windows.Forms.Timer OnDialogs(params Action<Form>[] answers)
		{
			Queue<Action<Form>> vAnswers = new Queue<Action<Form>>(answers);
			HashSet<Form> vDone = new HashSet<Form>();
			System.Windows.Forms.Timer vTimer = new System.Windows.Forms.Timer();
			vTimer.Interval = 100;
			vTimer.Tick += delegate
			{
				Form vDialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Visible && !vDone.Contains(f));
				if (vDialog == null)
					return;
				vDone.Add(vDialog);
				vAnswers.Dequeue()(vDialog);
				if (vAnswers.Count == 0)
					vTimer.Dispose();
			};
			vTimer.Start();
			return vTimer;
		}

		/// <summary>Chooses files in the open-file dialog, by their full paths.</summary>
		public static Action<Form> ChooseFiles(params string[] files)
		{
			return delegate (Form dialog)
			{
				ComboBox vName = dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown);
				vName.Text = string.Join(" ", files.Select(f => "\"" + f + "\""));
				((Button)dialog.AcceptButton).PerformClick();
			};
		}

		/// <summary>Pumps messages until the condition holds, ten seconds at most.</summary>
		public static void WaitFor(Func<bool> condition)
		{
			DateTime vEnd = DateTime.Now.AddSeconds(10);
			while (!condition() && DateTime.Now < vEnd)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			Assert.True(condition());
		}
	}
}
