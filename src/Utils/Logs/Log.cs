using System;
using System.IO;

namespace Utils.Logs
{
	/// <summary>
	/// Kind of a log line
	/// </summary>
	public enum LogType
	{
		ERROR
	}

	/// <summary>
	/// Appends one line per call to the log file beside the program
	/// </summary>
	public class Log
	{
		#region Private's Attributes
		private static readonly Log vInstance = new Log();
		private readonly object vLock = new object();
		#endregion //Private's Attributes

		#region Public's Methods
		/// <summary>
		/// Writes an exception's message
		/// </summary>
		/// <param name="error">Exception to log</param>
		/// <param name="sender">Object that caught it</param>
		/// <param name="type">Kind of line</param>
		public void Write(Exception error, object sender, LogType type)
		{
			Write(error.Message, sender, type);
		}

		/// <summary>
		/// Writes a message
		/// </summary>
		/// <param name="message">Text to log</param>
		/// <param name="sender">Object that writes it</param>
		/// <param name="type">Kind of line</param>
		public void Write(string message, object sender, LogType type)
		{
			string vLine = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "\t" + type + "\t" + sender.GetType().Name + "\t" + message.Replace(Environment.NewLine, " ") + Environment.NewLine;
			lock (vLock)
			{
				File.AppendAllText(FileName, vLine);
			}
		}
		#endregion //Public's Methods

		#region Properties
		/// <summary>
		/// The only log
		/// </summary>
		public static Log Instance
		{
			get { return vInstance; }
		}

		/// <summary>
		/// Log file beside the program
		/// </summary>
		public static string FileName
		{
			get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PhoenixPics.log"); }
		}
		#endregion //Properties
	}
}
