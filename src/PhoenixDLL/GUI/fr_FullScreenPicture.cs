/*
 * Borderless black form covering the primary screen, with a zoomed PictureBox. A click on the
 * picture or the Escape key closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PhoenixDLL.GUI
{
	/// <summary>
	/// Shows a whole picture zoomed to fill the screen; a click or Escape closes it
	/// </summary>
	public class fr_FullScreenPicture : Form
	{
		#region Windows's Attributes
		private PictureBox pb_Picture;
		#endregion //Windows's Attributes

		#region Constructors
		public fr_FullScreenPicture()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Bounds only take effect because StartPosition is Manual.
		/// </summary>
		private void InitializeComponent()
		{
			this.pb_Picture = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pb_Picture)).BeginInit();
			// 
			// pb_Picture
			// 
			this.pb_Picture.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pb_Picture.Name = "pb_Picture";
			this.pb_Picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pb_Picture.Click += new System.EventHandler(this.Event_Close);
			// 
			// fr_FullScreenPicture
			// 
			this.BackColor = System.Drawing.Color.Black;
			this.Bounds = System.Windows.Forms.Screen.PrimaryScreen.Bounds;
			this.Controls.Add(this.pb_Picture);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.KeyPreview = true;
			this.Name = "fr_FullScreenPicture";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Event_KeyDown);
			((System.ComponentModel.ISupportInitialize)(this.pb_Picture)).EndInit();
		}
		#endregion //Constructors

		#region Private's Methods
		private void Event_Close(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// KeyPreview is set, so the form sees Escape before the picture box does.
		/// </summary>
		private void Event_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				Close();
			}
		}
		#endregion //Private's Methods

		#region Properties
		/// <summary>
		/// The picture shown
		/// </summary>
		public Image Image
		{
			get { return pb_Picture.Image; }
			set { pb_Picture.Image = value; }
		}
		#endregion //Properties
	}
}
