using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;

namespace PhoenixDLL.Class
{
	/// <summary>
	/// Raised when an option changes
	/// </summary>
	/// <param name="sender">The options</param>
	/// <param name="e">null</param>
	public delegate void OnOptionChangedHandler(object sender, EventArgs e);

	/// <summary>
	/// Options of a menu
	/// </summary>
	public class MenuOptions
	{
		#region Private's Attributes
		private readonly Options vOwner;
		private bool vIsVisible;
		#endregion //Private's Attributes

		#region Constructor
		internal MenuOptions(Options owner, bool visible)
		{
			vOwner = owner;
			vIsVisible = visible;
		}
		#endregion //Constructor

		#region Properties
		/// <summary>
		/// Whether the menu is shown
		/// </summary>
		public bool IsVisible
		{
			get { return vIsVisible; }
			set { vIsVisible = value; vOwner.Save(); }
		}
		#endregion //Properties
	}

	/// <summary>
	/// The program's options, kept in a settings file beside the program
	/// </summary>
	public class Options
	{
		#region Private's Attributes
		private static Options vInstance;
		private string vPath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PhoenixPics.mdb");
		private bool vOptionsMenuVisible = true;
		private MenuOptions vPotoMenu;
		private Size vMenuImageScalingSize = new Size(25, 25);
		private static readonly TypeConverter vSizeConverter = TypeDescriptor.GetConverter(typeof(Size));
		#endregion //Private's Attributes

		/// <summary>
		/// Raised when an option changes
		/// </summary>
		public event OnOptionChangedHandler OptionChanged;

		#region Constructor
		private Options()
		{
			bool vMenuVisible = true;
			foreach (string vLine in File.Exists(FileName) ? File.ReadAllLines(FileName) : new string[0])
			{
				string[] vPair = vLine.Split(new char[] { '=' }, 2);
				switch (vPair[0])
				{
					case "Path": vPath = vPair[1]; break;
					case "OptionsMenuVisible": vOptionsMenuVisible = bool.Parse(vPair[1]); break;
					case "PotoMenuVisible": vMenuVisible = bool.Parse(vPair[1]); break;
					case "MenuImageScalingSize": vMenuImageScalingSize = (Size)vSizeConverter.ConvertFromInvariantString(vPair[1]); break;
				}
			}
			vPotoMenu = new MenuOptions(this, vMenuVisible);
		}
		#endregion //Constructor

		#region Public's Methods
		/// <summary>
		/// Returns the only options
		/// </summary>
		public static Options GetInstance()
		{
			if (vInstance == null)
				vInstance = new Options();
			return vInstance;
		}

		/// <summary>
		/// Writes the options to the settings file and raises OptionChanged
		/// </summary>
		internal void Save()
		{
			File.WriteAllLines(FileName, new string[] {
				"Path=" + vPath,
				"OptionsMenuVisible=" + vOptionsMenuVisible,
				"PotoMenuVisible=" + vPotoMenu.IsVisible,
				"MenuImageScalingSize=" + vSizeConverter.ConvertToInvariantString(vMenuImageScalingSize) });
			if (OptionChanged != null)
				OptionChanged(this, EventArgs.Empty);
		}
		#endregion //Public's Methods

		#region Properties
		/// <summary>
		/// The only options
		/// </summary>
		public static Options Instance
		{
			get { return GetInstance(); }
		}

		/// <summary>
		/// Settings file beside the program
		/// </summary>
		public static string FileName
		{
			get { return System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PhoenixPics.options"); }
		}

		/// <summary>
		/// Database file
		/// </summary>
		public string Path
		{
			get { return vPath; }
			set { vPath = value; Save(); }
		}

		/// <summary>
		/// Whether the Options menu item is shown
		/// </summary>
		public bool OptionsMenuVisible
		{
			get { return vOptionsMenuVisible; }
		}

		/// <summary>
		/// Options of the toolbar
		/// </summary>
		public MenuOptions PotoMenu
		{
			get { return vPotoMenu; }
		}

		/// <summary>
		/// Size of the toolbar's icons
		/// </summary>
		public Size MenuImageScalingSize
		{
			get { return vMenuImageScalingSize; }
			set { vMenuImageScalingSize = value; Save(); }
		}
		#endregion //Properties
	}
}
