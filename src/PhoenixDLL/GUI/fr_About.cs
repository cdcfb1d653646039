/*
 * Shows the assembly's name and version from its metadata; the OK button's DialogResult closes the
 * dialog.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace PhoenixDLL.GUI
{
	/// <summary>
	/// Dialog showing the program's name and version
	/// </summary>
	public class fr_About : Form
	{
		#region Windows's Attributes
		private Label lbl_Info;
		private Button btn_OK;
		#endregion //Windows's Attributes

		#region Constructors
		public fr_About()
		{
			InitializeComponent();
			AssemblyName vName = typeof(fr_About).Assembly.GetName();
			// "\r\n" puts the version on a second line of the centred label.
			lbl_Info.Text = vName.Name + "\r\nVersion " + vName.Version;
		}

		private void InitializeComponent()
		{
			this.lbl_Info = new System.Windows.Forms.Label();
			this.btn_OK = new System.Windows.Forms.Button();
			// 
			// lbl_Info
			// 
			this.lbl_Info.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_Info.Name = "lbl_Info";
			this.lbl_Info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_OK
			// 
			this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btn_OK.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Text = "OK";
			// 
			// fr_About
			// 
			this.AcceptButton = this.btn_OK;
			this.ClientSize = new System.Drawing.Size(250, 110);
			this.Controls.Add(this.lbl_Info);
			this.Controls.Add(this.btn_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fr_About";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "A propos...";
		}
		#endregion //Constructors
	}
}
