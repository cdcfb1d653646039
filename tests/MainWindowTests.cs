/*
 * Exercises the main window fr_Main through its private controls and its menu handlers, which are
 * called by name. Each test deletes the options file first, opens a window and checks the toolbar,
 * title, status text or database path that results. Dialogs that a handler opens are answered
 * ahead of time through OnDialogs callbacks. Restart between windows checks that settings made in
 * one run are read back in the next.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.GUI;
using PhoenixPics.GUI;
using Utils.DataBase;
using Xunit;
using static PhoenixPics.Tests.Helpers;

namespace PhoenixPics.Tests
{
	public class MainWindowTests
	{
		/// <summary>
		/// The options file is deleted before Restart so each test begins from default options
		/// rather than from what an earlier test saved.
		/// </summary>
		public MainWindowTests()
		{
			File.Delete(Options.FileName);
			Restart();
		}

		[Fact]
		public void Start_TakesTheToolbarFromTheSavedOptions()
		{
			Options.Instance.PotoMenu.IsVisible = false;
			Options.Instance.MenuImageScalingSize = new Size(32, 32);
			// Restart comes after the changes so that the window built next finds them among the
			// saved options.
			Restart();
			using (fr_Main vMain = new fr_Main())
			{
				vMain.Show();
				Assert.Equal("Phoenix - Poto", vMain.Text);
				Assert.False(Field<ToolStrip>(vMain, "ts_Menu").Visible);
				Assert.False(Field<ToolStripMenuItem>(vMain, "tsMenu_Visible").Checked);
				Assert.Equal(new Size(32, 32), Field<ToolStrip>(vMain, "ts_Menu").ImageScalingSize);
				Assert.Equal("Aucun patient", vMain.stl_NomPatient.Text);
			}
		}

		[Fact]
		public void ToolbarToggle_IsRememberedAtTheNextStart()
		{
			// The first click hides the toolbar, which is shown by default, and the second click
			// shows it again; each state is checked again in a new window after Restart.
			foreach (bool vVisible in new[] { false, true })
			{
				using (fr_Main vMain = new fr_Main())
				{
					vMain.Show();
					Click(vMain, "MenuClick_VisibleMenu");
					Assert.Equal(vVisible, Field<ToolStrip>(vMain, "ts_Menu").Visible);
					// The content moves up under a hidden toolbar, and down again for a shown one.
					Assert.Equal(vVisible, Field<ToolStripContainer>(vMain, "tsc_Container").ContentPanel.Top > 0);
				}
				Restart();
				using (fr_Main vMain = new fr_Main())
				{
					vMain.Show();
					Assert.Equal(vVisible, Field<ToolStrip>(vMain, "ts_Menu").Visible);
				}
			}
		}

		[Fact]
		public void Options_OkReachesTheOpenWindowAndItsDatabase_CancelChangesNothing()
		{
			NewDatabase();
			string vOther = Path.Combine(Path.GetTempPath(), "other.mdb");
			using (fr_Main vMain = new fr_Main())
			{
				vMain.Show();
				OnDialogs(d => { Field<TextBox>(d, "tb_Path").Text = "ignored.mdb"; Field<Button>(d, "btn_Cancel").PerformClick(); });
				Click(vMain, "MenuClick_Options");
				Assert.NotEqual("ignored.mdb", Options.Instance.Path);

				OnDialogs(d =>
				{
					Field<TextBox>(d, "tb_Path").Text = vOther;
					Field<NumericUpDown>(d, "nud_IconSize").Value = 40;
					Field<Button>(d, "btn_OK").PerformClick();
				});
				Click(vMain, "MenuClick_Options");
				Assert.Equal(new Size(40, 40), Field<ToolStrip>(vMain, "ts_Menu").ImageScalingSize);
				// OK must resize the toolbar icons to 40 by 40 and also point the open window's
				// SqlManager at the new file, without the window being reopened.
				Assert.Equal(vOther, Field<OleDbSql>(vMain, "SqlManager").DbPath);
			}
			Restart();
			Assert.Equal(vOther, Options.Instance.Path);
		}

		[Fact]
		public void About_ShowsTheProgramsNameAndVersion()
		{
			string vText = null;
			using (fr_Main vMain = new fr_Main())
			{
				OnDialogs(d => { vText = Field<Label>(d, "lbl_Info").Text; ((Button)d.AcceptButton).PerformClick(); });
				Click(vMain, "MenuClick_APropos_Click");
			}
			Assert.Equal("PhoenixPics\r\nVersion 1.0.0.0", vText);
		}
	}
}
