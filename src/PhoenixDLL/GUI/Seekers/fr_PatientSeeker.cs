/*
 * Fills a list box with the patients read from the database file named by the options' Path and
 * lets the user pick one. Each row becomes a PatientManager, so the list shows "nom prenom". OK or
 * a double-click closes the dialog with OK only when a row is selected. After that, the caller
 * reads SelectedItem.
 */
using System;
using System.Data;
using System.Windows.Forms;
using PhoenixDLL.Class;
using PhoenixDLL.Class.Managers;
using Utils.DataBase;

namespace PhoenixDLL.GUI.Seekers
{
	/// <summary>
	/// Dialog listing the patients of the database, sorted by name; after OK, SelectedItem is the
	/// chosen one.
	/// </summary>
	public class fr_PatientSeeker : Form
	{
		#region Windows's Attributes
		private ListBox lb_Patients;
		private FlowLayoutPanel flp_Buttons;
		private Button btn_OK;
		private Button btn_Cancel;
		#endregion //Windows's Attributes

		#region Constructors
		/// <summary>
		/// Lists the patients of the database at the options' Path
		/// </summary>
		public fr_PatientSeeker()
		{
			InitializeComponent();
			OleDbSql vSqlManager = new OleDbSql(Options.Instance.Path);
			vSqlManager.SqlQuery = "SELECT id_patient, nom, prenom FROM patient ORDER BY nom, prenom";
			DataSet vDatas = new DataSet();
			// ExecuteSql needs no Open call, because the data adapter opens a closed connection
			// for the fill and closes it again.
			vSqlManager.ExecuteSql(ref vDatas);
			foreach (DataRow vRow in vDatas.Tables[0].Rows)
			{
				// The int cast holds because 64-bit integer columns come back as Int32, and the
				// string casts need a non-null nom and prenom.
				lb_Patients.Items.Add(new PatientManager((int)vRow["id_patient"], (string)vRow["nom"], (string)vRow["prenom"]));
			}
		}

		private void InitializeComponent()
		{
			this.lb_Patients = new System.Windows.Forms.ListBox();
			this.flp_Buttons = new System.Windows.Forms.FlowLayoutPanel();
			this.btn_OK = new System.Windows.Forms.Button();
			this.btn_Cancel = new System.Windows.Forms.Button();
			// 
			// lb_Patients
			// 
			this.lb_Patients.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lb_Patients.Name = "lb_Patients";
			this.lb_Patients.DoubleClick += new System.EventHandler(this.Click_OK);
			// 
			// flp_Buttons
			// 
			this.flp_Buttons.AutoSize = true;
			this.flp_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.flp_Buttons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.flp_Buttons.Controls.Add(this.btn_Cancel);
			this.flp_Buttons.Controls.Add(this.btn_OK);
			// 
			// btn_OK
			// 
			this.btn_OK.Name = "btn_OK";
			this.btn_OK.Text = "OK";
			this.btn_OK.Click += new System.EventHandler(this.Click_OK);
			// 
			// btn_Cancel
			// 
			this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Cancel.Name = "btn_Cancel";
			this.btn_Cancel.Text = "Annuler";
			// 
			// fr_PatientSeeker
			// 
			this.AcceptButton = this.btn_OK;
			this.CancelButton = this.btn_Cancel;
			this.ClientSize = new System.Drawing.Size(300, 350);
			this.Controls.Add(this.lb_Patients);
			this.Controls.Add(this.flp_Buttons);
			this.MinimizeBox = false;
			this.Name = "fr_PatientSeeker";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Selection d'un patient";
		}
		#endregion //Constructors

		#region Private's Methods
		/// <summary>
		/// The OK button and a double-click on the list share this handler; on a modal form,
		/// setting DialogResult closes it.
		/// </summary>
		private void Click_OK(object sender, EventArgs e)
		{
			// Without a chosen patient the dialog stays open.
			if (lb_Patients.SelectedItem != null)
			{
				this.DialogResult = DialogResult.OK;
			}
		}
		#endregion //Private's Methods

		#region Properties
		/// <summary>
		/// The chosen patient
		/// </summary>
		public PatientManager SelectedItem
		{
			// Null when no row is selected.
			get { return (PatientManager)lb_Patients.SelectedItem; }
		}
		#endregion //Properties
	}
}
