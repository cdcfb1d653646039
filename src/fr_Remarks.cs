/*
 * Fixed-size window that shows a photo thumbnail beside a multiline text box for a remark on that
 * photo. The Image and Remark properties read and write the picture box and text box directly. The
 * OK button is the only shown way to set an OK dialog result.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Utils.DataBase;
using Utils.Logs;

namespace PhoenixPics
{
	public class fr_Remarks : Form
	{
		#region Windows's Attributes
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel tlp_General;
		private Button btn_OK;
		private TextBox tb_Remark;
		private TableLayoutPanel tlp_Info;
		private Label lbl_Info;
		private PictureBox pb_Thumb;
		#endregion //Windows's Attributes

		#region Constructors & Destructors
		/// <summary>
		/// Frees the designer's component container along with the form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fr_Remarks));
			this.tlp_General = new System.Windows.Forms.TableLayoutPanel();
			this.tb_Remark = new System.Windows.Forms.TextBox();
			this.tlp_Info = new System.Windows.Forms.TableLayoutPanel();
			this.pb_Thumb = new System.Windows.Forms.PictureBox();
			this.lbl_Info = new System.Windows.Forms.Label();
			this.btn_OK = new System.Windows.Forms.Button();
			this.tlp_General.SuspendLayout();
			this.tlp_Info.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pb_Thumb)).BeginInit();
			this.SuspendLayout();
			// 
			// tlp_General
			// 
			this.tlp_General.ColumnCount = 2;
			this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.61837F));
			this.tlp_General.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 74.38162F));
			this.tlp_General.Controls.Add(this.tb_Remark, 1, 0);
			this.tlp_General.Controls.Add(this.tlp_Info, 0, 0);
			this.tlp_General.Controls.Add(this.btn_OK, 0, 1);
			this.tlp_General.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlp_General.Location = new System.Drawing.Point(0, 0);
			this.tlp_General.Margin = new System.Windows.Forms.Padding(0);
			this.tlp_General.Name = "tlp_General";
			this.tlp_General.RowCount = 2;
			this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
			this.tlp_General.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlp_General.Size = new System.Drawing.Size(568, 191);
			this.tlp_General.TabIndex = 0;
			// 
			// tb_Remark
			// 
			this.tb_Remark.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tb_Remark.Location = new System.Drawing.Point(148, 3);
			this.tb_Remark.Multiline = true;
			this.tb_Remark.Name = "tb_Remark";
			this.tb_Remark.Size = new System.Drawing.Size(417, 157);
			this.tb_Remark.TabIndex = 2;
			// 
			// tlp_Info
			// 
			this.tlp_Info.ColumnCount = 1;
			this.tlp_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tlp_Info.Controls.Add(this.pb_Thumb, 0, 0);
			this.tlp_Info.Controls.Add(this.lbl_Info, 0, 1);
			this.tlp_Info.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tlp_Info.Location = new System.Drawing.Point(3, 3);
			this.tlp_Info.Name = "tlp_Info";
			this.tlp_Info.RowCount = 2;
			this.tlp_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 73.44827F));
			this.tlp_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 26.55172F));
			this.tlp_Info.Size = new System.Drawing.Size(139, 157);
			this.tlp_Info.TabIndex = 3;
			// 
			// pb_Thumb
			// 
			this.pb_Thumb.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pb_Thumb.Location = new System.Drawing.Point(0, 0);
			this.pb_Thumb.Margin = new System.Windows.Forms.Padding(0);
			this.pb_Thumb.Name = "pb_Thumb";
			this.pb_Thumb.Size = new System.Drawing.Size(139, 115);
			this.pb_Thumb.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pb_Thumb.TabIndex = 2;
			this.pb_Thumb.TabStop = false;
			// 
			// lbl_Info
			// 
			this.lbl_Info.AutoSize = true;
			this.lbl_Info.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_Info.Location = new System.Drawing.Point(3, 115);
			this.lbl_Info.Name = "lbl_Info";
			this.lbl_Info.Size = new System.Drawing.Size(133, 42);
			this.lbl_Info.TabIndex = 0;
			this.lbl_Info.Text = "Entrez ici les remarques que vous souhaitez faire sur cette photo.\r\nSi vous ne vo" +
				"ulez pas mettre de remarques cliquer sur \"Annuler\".";
			this.lbl_Info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_OK
			// 
			this.tlp_General.SetColumnSpan(this.btn_OK, 2);
			this.btn_OK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btn_OK.Location = new System.Drawing.Point(3, 166);
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Size = new System.Drawing.Size(562, 22);
			this.btn_OK.TabIndex = 1;
			this.btn_OK.Text = "Ok";
			this.btn_OK.UseVisualStyleBackColor = true;
			this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
			// 
			// fr_Remarks
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(566, 181);
			this.Controls.Add(this.tlp_General);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(574, 215);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(574, 215);
			this.Name = "fr_Remarks";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Remarque sur photo...";
			this.TopMost = true;
			this.tlp_General.ResumeLayout(false);
			this.tlp_General.PerformLayout();
			this.tlp_Info.ResumeLayout(false);
			this.tlp_Info.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pb_Thumb)).EndInit();
			this.ResumeLayout(false);

		}
		public fr_Remarks()
		{
			InitializeComponent();
		}
		#endregion //Constructors & Destructors

		#region Properties
		public Image Image
		{
			get { return this.pb_Thumb.Image; }
			set { this.pb_Thumb.Image = value; }
		}
		public string Remark
		{
			get { return tb_Remark.Text; }
			set { tb_Remark.Text = value; }
		}
		#endregion //Properties

		#region Private's Methods
		private void btn_OK_Click(object sender, EventArgs e)
		{
			this.Visible = false;
			// A caller that opened the form with ShowDialog gets OK back and can then read Remark.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		#endregion //Private's Methods
	}
}
