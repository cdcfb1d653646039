/*
 * Loads the options' Path and icon size into the fields. On OK, it writes them back through the
 * Options setters.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PhoenixDLL.Class;

namespace PhoenixDLL.GUI
{
	/// <summary>
	/// Dialog editing the options: database file and size of the toolbar's icons
	/// </summary>
	public class fr_Options : Form
	{
		#region Windows's Attributes
		private Label lbl_Path;
		private TextBox tb_Path;
		private Label lbl_IconSize;
		private NumericUpDown nud_IconSize;
		private Button btn_OK;
		private Button btn_Cancel;
		#endregion //Windows's Attributes

		#region Constructors
		/// <summary>
		/// Shows the current options
		/// </summary>
		public fr_Options()
		{
			InitializeComponent();
			tb_Path.Text = Options.Instance.Path;
			// Only the width is read. A value outside 8 to 128 makes NumericUpDown throw
			// ArgumentOutOfRangeException.
			nud_IconSize.Value = Options.Instance.MenuImageScalingSize.Width;
		}

		private void InitializeComponent()
		{
			this.lbl_Path = new System.Windows.Forms.Label();
			this.tb_Path = new System.Windows.Forms.TextBox();
			this.lbl_IconSize = new System.Windows.Forms.Label();
			this.nud_IconSize = new System.Windows.Forms.NumericUpDown();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			// 
			// lbl_Path
			// 
			this.lbl_Path.AutoSize = true;
			this.lbl_Path.Location = new System.Drawing.Point(12, 15);
			this.lbl_Path.Text = "Base de données :";
			// 
			// tb_Path
			// 
			this.tb_Path.Location = new System.Drawing.Point(130, 12);
			this.tb_Path.Name = "tb_Path";
			this.tb_Path.Size = new System.Drawing.Size(300, 20);
			// 
			// lbl_IconSize
			// 
			this.lbl_IconSize.AutoSize = true;
			this.lbl_IconSize.Location = new System.Drawing.Point(12, 45);
			this.lbl_IconSize.Text = "Taille des icônes :";
			// 
			// nud_IconSize
			// 
			this.nud_IconSize.Location = new System.Drawing.Point(130, 42);
			this.nud_IconSize.Maximum = new decimal(128);
			this.nud_IconSize.Minimum = new decimal(8);
			this.nud_IconSize.Name = "nud_IconSize";
			this.nud_IconSize.Size = new System.Drawing.Size(60, 20);
			// 
			// btn_OK
			// 
			this.btn_OK.Location = new System.Drawing.Point(274, 75);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Text = "OK";
			this.btn_OK.Click += new System.EventHandler(this.Click_OK);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Location = new System.Drawing.Point(355, 75);
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Text = "Annuler";
			// 
			// fr_Options
			// 
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(442, 110);
			this.Controls.AddRange(new System.Windows.Forms.Control[] { this.lbl_Path, this.tb_Path, this.lbl_IconSize, this.nud_IconSize, this.btn_OK, this.btn_Cancel });
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "fr_Options";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
		}
		#endregion //Constructors

		#region Private's Methods
		private void Click_OK(object sender, EventArgs e)
		{
			// Each setter calls Save, so this line and the next each write the settings file and
			// raise OptionChanged, in that order.
			Options.Instance.Path = tb_Path.Text;
			Options.Instance.MenuImageScalingSize = new Size((int)nud_IconSize.Value, (int)nud_IconSize.Value);
			this.DialogResult = DialogResult.OK;
		}
		#endregion //Private's Methods
	}
}
