/*
 * Drives the photo workflow of fr_Main: selecting a patient, adding picture files, then showing,
 * editing and deleting the selected photo. Results are checked in the thumbnail list and also
 * directly in the database through Scalar. Each test gets a fresh options file, database and shown
 * window from the constructor, and Dispose closes the window.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using PhoenixDLL.GUI;
using PhoenixPics.GUI;
using Utils.ImageProcessing;
using Xunit;
using static PhoenixPics.Tests.Helpers;

namespace PhoenixPics.Tests
{
	public class PhotoTests : IDisposable
	{
		private readonly string vDb;
		private readonly fr_Main vMain;

		public PhotoTests()
		{
			File.Delete(Options.FileName);
			Restart();
			vDb = NewDatabase();
			vMain = new fr_Main();
			vMain.Show();
		}

		public void Dispose()
		{
			vMain.Dispose();
		}

		private void SelectPatient(string name)
		{
			OnDialogs(d =>
			{
				ListBox vList = Field<ListBox>(d, "lb_Patients");
				vList.SelectedItem = vList.Items.Cast<object>().First(p => p.ToString() == name);
				Field<Button>(d, "btn_OK").PerformClick();
			});
			// The thumbnails arrive after the click returns, so the wait compares against the list
			// held before the click.
			ImageList vBefore = vMain.lv_Thumb.LargeImageList;
			Click(vMain, "MenuClick_SelectionPatient");
			// SeekPics hands the window a new image list once it has read the database.
			WaitFor(() => vMain.lv_Thumb.LargeImageList != vBefore);
		}

		private void AddOnePhoto(string patient, string remark)
		{
			SelectPatient(patient);
			// ChooseFiles answers the file dialog with one 120 by 90 image; the remarks dialog
			// then gets the given remark and OK.
			OnDialogs(ChooseFiles(NewImage(120, 90)), d => { ((fr_Remarks)d).Remark = remark; Field<Button>(d, "btn_OK").PerformClick(); });
			Click(vMain, "MenuClick_AddPic");
			vMain.lv_Thumb.Items[0].Selected = true;
		}

		private string[] Ids()
		{
			return vMain.lv_Thumb.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
		}

		[Fact]
		public void AddPhotos_StoresEachWithItsThumbnail_AndSelectionListsThem()
		{
			SelectPatient("Dupont Marie");
			OnDialogs(ChooseFiles(NewImage(1000, 800), NewImage(300, 200)));
			Click(vMain, "MenuClick_AddPic");
			Assert.Equal(new[] { "1", "2" }, Ids());
			Assert.Equal("Dupont Marie", vMain.stl_NomPatient.Text);
			// The 1000 by 800 image is shrunk by a factor of ten to fit 100 pixels while keeping
			// its 5:4 ratio, which gives 100 by 80.
			using (Bitmap vThumb = new Bitmap(new MemoryStream((byte[])Scalar(vDb, "SELECT thumb FROM photo WHERE id_photo = 1"))))
				Assert.Equal(new Size(100, 80), vThumb.Size);

			SelectPatient("Martin Pierre");
			Assert.Empty(Ids());
			SelectPatient("Dupont Marie");
			Assert.Equal(new[] { "1", "2" }, Ids());

			// A second run for another patient replaces the thumbnails still listed.
			new SeekPics { Patient = new PatientManager(1, "Martin", "Pierre"), Frame = vMain }.Process();
			Assert.Empty(Ids());
		}

		[Fact]
		public void AddPhotos_WithoutPatient_AsksNothing()
		{
			bool vAsked = false;
			using (OnDialogs(d => { vAsked = true; d.Close(); }))
				Click(vMain, "MenuClick_AddPic");
			Assert.False(vAsked);
		}

		[Fact]
		public void Resize_NeverGoesUnderOnePixel()
		{
			// Scaling 5 by 30 so that the longer side is 10 gives a width of 5/3, which comes out
			// as 1, and a height of 3.
			using (Bitmap vThumb = ImageResizer.Resize(new Bitmap(5, 30), 10))
				Assert.Equal(new Size(1, 3), vThumb.Size);
		}

		[Fact]
		public void SelectedPhoto_ShowsPictureAndRemark_AndGoesFullScreen()
		{
			AddOnePhoto("Martin Pierre", "Profil gauche");
			PictureBox vPicture = Field<PictureBox>(vMain, "pb_Picture");
			Assert.Equal(new Size(120, 90), vPicture.Image.Size);
			Assert.Equal("Profil gauche", Field<TextBox>(vMain, "tb_Remarks").Text);
			Assert.True(Field<Button>(vMain, "btn_Modify").Enabled && Field<Button>(vMain, "btn_Del").Enabled);

			Image vShown = null;
			OnDialogs(d => { vShown = ((fr_FullScreenPicture)d).Image; d.Close(); });
			Click(vMain, "DoubleClick_PictureBox");
			// Assert.Same requires the full-screen dialog to receive the very image object shown
			// in the picture box.
			Assert.Same(vPicture.Image, vShown);
		}

		[Fact]
		public void ChangedRemark_IsKeptInTheDatabase()
		{
			AddOnePhoto("Martin Pierre", "");
			TextBox vRemarks = Field<TextBox>(vMain, "tb_Remarks");
			Click(vMain, "Click_Modify");
			Assert.False(vRemarks.ReadOnly);
			// The text holds double quotes, a comma and an apostrophe, and all of them must come
			// back unchanged from the database.
			vRemarks.Text = "Dit \"id_photo\", l'air";
			Click(vMain, "Click_Modify");
			Assert.True(vRemarks.ReadOnly);
			Assert.Equal("Dit \"id_photo\", l'air", Scalar(vDb, "SELECT Remarques FROM photo"));

			// Without a selected thumbnail, "Modifier" stores nothing.
			vMain.lv_Thumb.Items[0].Selected = true;
			// This click only enters edit mode; the next click, made with the selection cleared,
			// must not save.
			Click(vMain, "Click_Modify");
			vMain.lv_Thumb.SelectedItems.Clear();
			vRemarks.Text = "Autre";
			Click(vMain, "Click_Modify");
			Assert.Equal("Dit \"id_photo\", l'air", Scalar(vDb, "SELECT Remarques FROM photo"));
		}

		[Fact]
		public void DeletedPhoto_IsGoneOnlyAfterYes()
		{
			AddOnePhoto("Martin Pierre", "");
			// The first answer uses the dialog's cancel button and must leave the row in place;
			// the second uses its accept button and must remove both the row and its thumbnail.
			OnDialogs(d => ((Button)d.CancelButton).PerformClick());
			Click(vMain, "Click_Del");
			Assert.Equal(1L, Scalar(vDb, "SELECT COUNT(*) FROM photo"));

			OnDialogs(d => ((Button)d.AcceptButton).PerformClick());
			Click(vMain, "Click_Del");
			Assert.Equal(0L, Scalar(vDb, "SELECT COUNT(*) FROM photo"));
			Assert.Empty(Ids());
		}
	}
}
