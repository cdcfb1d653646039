using System;

namespace PhoenixDLL.Class.Managers
{
	/// <summary>
	/// A patient of the practice; a new one is "no patient"
	/// </summary>
	public class PatientManager
	{
		#region Private's Attributes
		private int vIDPatient = -1;
		private string vNom = "";
		private string vPrenom = "";
		#endregion //Private's Attributes

		#region Constructors
		/// <summary>
		/// No patient
		/// </summary>
		public PatientManager()
		{
		}

		/// <summary>
		/// A patient of the database
		/// </summary>
		/// <param name="id">Patient's id</param>
		/// <param name="nom">Last name</param>
		/// <param name="prenom">First name</param>
		public PatientManager(int id, string nom, string prenom)
		{
			vIDPatient = id;
			vNom = nom;
			vPrenom = prenom;
		}
		#endregion //Constructors

		#region Public's Methods
		/// <summary>
		/// The patient's name
		/// </summary>
		public override string ToString()
		{
			return vNom + " " + vPrenom;
		}
		#endregion //Public's Methods

		#region Properties
		/// <summary>
		/// Patient's id, -1 for no patient
		/// </summary>
		public int IDPatient
		{
			get { return vIDPatient; }
		}
		#endregion //Properties
	}
}
