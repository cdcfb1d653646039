/*
 * Loads the thumbnail blobs of the current patient's photos from the database and shows them in
 * the main form's thumbnail list view, advancing its progress bar as items are added. Process runs
 * the query, decodes each blob into an ImageList, then calls RefreshGui through the form's Invoke.
 * RefreshGui fills the list view on the form's thread. The DataSet and ImageList are fields shared
 * by the two methods. Patient and Frame must be set before Process is called.
 */
using System;
using Utils.DataBase;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using Utils.Logs;

namespace PhoenixPics.GUI
{
	class SeekPics
	{
		#region Private's Attributes
		private PatientManager vPatient;
		private fr_Main vFrame;
		private DataSet vDSPics = new DataSet();
		private OleDbSql SqlManager = new OleDbSql(Options.Instance.Path);
		private ImageList vImageList = new ImageList();
		private delegate void UpdateGuiHandler();
		private UpdateGuiHandler UpdateGui;
		#endregion //Private's Attributes

		#region Constructor
		public SeekPics()
		{

		}
		#endregion //Constructor

		#region Public's Methods
		public void Process()
		{
			try
			{
				if (vPatient == null)
					return;

				vDSPics = new DataSet();
				// Only the photo id and the thumbnail bytes are read, because RefreshGui needs no
				// other columns.
				SqlManager.SqlQuery = "SELECT id_photo, thumb FROM photo WHERE id_patient = " + vPatient.IDPatient + ";";
				SqlManager.ExecuteSql(ref vDSPics);

				vImageList = new ImageList();
				// The ImageList scales each added bitmap to 100x100.
				vImageList.ImageSize = new Size(100, 100);
				vImageList.ColorDepth = ColorDepth.Depth24Bit;
				foreach (DataRow DrEach in vDSPics.Tables[0].Rows)
				{
					// A thumb cell that is not a byte array fails this cast, and the catch logs it
					// and ends the load.
					MemoryStream vMemoryStream = new MemoryStream((byte[])DrEach["thumb"]);
					Bitmap vBitmap = (Bitmap)Bitmap.FromStream(vMemoryStream, true, false);
					vImageList.Images.Add(vBitmap);
				}

				UpdateGui = new UpdateGuiHandler(RefreshGui);
				// Invoke waits until RefreshGui returns, so the rows are read before the finally
				// block disposes the DataSet.
				vFrame.Invoke(UpdateGui);
			}
			catch (Exception ErrProcess)
			{
				Log.Instance.Write(ErrProcess, this, LogType.ERROR);
			}
			finally
			{
				vDSPics.Dispose();
			}
		}
		#endregion //Public's Methods

		#region Private's Methods
		private void RefreshGui()
		{
			try
			{
				int vCount = vDSPics.Tables[0].Rows.Count;
				// One step is taken after clearing and one per row, so for 3 rows the value moves
				// from 1 to 2 and then to 5, which is the maximum.
				vFrame.tspb_ProgressBar.Maximum = vCount + 2;
				vFrame.tspb_ProgressBar.Minimum = 0;
				vFrame.tspb_ProgressBar.Value = 1;
				vFrame.tspb_ProgressBar.Step = 1;

				vFrame.lv_Thumb.LargeImageList = vImageList;
				vFrame.lv_Thumb.Items.Clear();
				vFrame.tspb_ProgressBar.PerformStep();

				for (int Compt = 0; Compt < vCount; Compt++)
				{
					vFrame.lv_Thumb.Items.Add(((int)vDSPics.Tables[0].Rows[Compt]["id_photo"]).ToString());
					// The list was cleared and images were added in the same row order, so the row
					// index is also the item and image index.
					vFrame.lv_Thumb.Items[Compt].ImageIndex = Compt;
					vFrame.tspb_ProgressBar.PerformStep();
				}
			}
			catch (Exception ErrRefreshGui)
			{
				Log.Instance.Write(ErrRefreshGui, this, LogType.ERROR);
				MessageBox.Show("Impossible d'afficher les photos du patient!", "Erreur", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			finally
			{
				// The bar is reset to 0 whether the list filled or failed.
				vFrame.tspb_ProgressBar.Value = 0;
			}
		}
		#endregion //Private's Methods

		#region Properties
		public PatientManager Patient
		{
			get { return vPatient; }
			set { vPatient = value; }
		}
		public fr_Main Frame
		{
			get { return vFrame; }
			set { vFrame = value; }
		}
		#endregion //Properties
	}
}
