/*
 * Checks the patient seeker dialog and the main window's patient selection against a fresh
 * database from NewDatabase, whose three patients the asserts expect. OnDialogs callbacks press
 * buttons in the modal dialogs, and Field reads their private controls.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.GUI.Seekers;
using PhoenixPics.GUI;
using Utils.Logs;
using Xunit;
using static PhoenixPics.Tests.Helpers;

namespace PhoenixPics.Tests
{
	public class PatientTests
	{
		public PatientTests()
		{
			File.Delete(Options.FileName);
			Restart();
			NewDatabase();
		}

		[Fact]
		public void Seeker_ListsPatientsByName_AndOkNeedsAChoice()
		{
			using (fr_PatientSeeker vSeeker = new fr_PatientSeeker())
			{
				ListBox vList = Field<ListBox>(vSeeker, "lb_Patients");
				// Records whether the first OK, pressed with nothing selected, left the dialog
				// open with no result; the second OK, pressed after choosing index 1, must close
				// it with OK.
				bool vOpenAfterEmptyOk = false;
				OnDialogs(d =>
				{
					Field<Button>(d, "btn_OK").PerformClick();
					vOpenAfterEmptyOk = d.Visible && d.DialogResult == DialogResult.None;
					vList.SelectedIndex = 1;
					Field<Button>(d, "btn_OK").PerformClick();
				});
				Assert.Equal(DialogResult.OK, vSeeker.ShowDialog());
				Assert.True(vOpenAfterEmptyOk);
				// The names are expected in alphabetical order, so index 1 is Dupont Marie, whose
				// IDPatient is 2.
				Assert.Equal(new[] { "Bernard Claire", "Dupont Marie", "Martin Pierre" }, vList.Items.Cast<object>().Select(p => p.ToString()));
				Assert.Equal("Dupont Marie", vSeeker.SelectedItem.ToString());
				Assert.Equal(2, vSeeker.SelectedItem.IDPatient);
			}
		}

		[Fact]
		public void SelectPatient_Cancel_LeavesTheWindowWithoutPatient()
		{
			using (fr_Main vMain = new fr_Main())
			{
				vMain.Show();
				OnDialogs(d => Field<Button>(d, "btn_Cancel").PerformClick());
				Click(vMain, "MenuClick_SelectionPatient");
				Assert.Equal("Aucun patient", vMain.stl_NomPatient.Text);
				Assert.Equal(-1, Field<PhoenixDLL.Class.Managers.PatientManager>(vMain, "pat").IDPatient);
			}
		}

		[Fact]
		public void SelectPatient_WithoutDatabase_IsLoggedAndShown()
		{
			Options.Instance.Path = Path.Combine(Path.GetTempPath(), "missing.mdb");
			string vCaption = null;
			using (fr_Main vMain = new fr_Main())
			{
				vMain.Show();
				OnDialogs(d => { vCaption = d.Text; ((Button)d.AcceptButton).PerformClick(); });
				Click(vMain, "MenuClick_SelectionPatient");
			}
			Assert.Equal("Attention", vCaption);
			// The error must be shown in a dialog captioned Attention and also written as the last
			// log line, tab-separated with the level and the window's name.
			Assert.Contains("\tERROR\tfr_Main\t", File.ReadAllLines(Log.FileName).Last());
		}
	}
}
