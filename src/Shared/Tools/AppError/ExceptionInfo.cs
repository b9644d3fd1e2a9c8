using System;
using System.Text;
using System.Windows.Forms;

namespace Jasta.Shared.Tools.AppError
{
	/// <summary>
	/// Record of an exception for the crash report, with the time, the program and the
	/// operating system. The SoapFormatter writes no generic collections, so the inner
	/// exceptions are kept as a chain of records.
	/// </summary>
	[Serializable]
	public class ExceptionInfo
	{
		public string ExceptionType;
		public string Message;
		public string StackTrace;
		public string Source;
		public ExceptionInfo InnerException;
		public DateTime Time;
		public string ProductName;
		public string ProductVersion;
		public string OSVersion;

		public ExceptionInfo(Exception e)
		{
			ExceptionType = e.GetType().FullName;
			Message = e.Message;
			StackTrace = e.StackTrace;
			Source = e.Source;
			if (e.InnerException != null)
				InnerException = new ExceptionInfo(e.InnerException);
			Time = DateTime.Now;
			ProductName = Application.ProductName;
			ProductVersion = Application.ProductVersion;
			OSVersion = Environment.OSVersion.ToString();
		}

		/// <summary>
		/// The report as text: program, system and time, then each exception, the outermost first.
		/// </summary>
		public override string ToString()
		{
			StringBuilder text = new StringBuilder();
			text.AppendFormat("{0} {1}, {2}, {3}\r\n", ProductName, ProductVersion, OSVersion, Time);
			for (ExceptionInfo info = this; info != null; info = info.InnerException)
			{
				text.AppendFormat("\r\n{0}: {1}\r\nSource: {2}\r\n{3}\r\n", info.ExceptionType, info.Message, info.Source, info.StackTrace);
			}
			return text.ToString();
		}
	}
}
