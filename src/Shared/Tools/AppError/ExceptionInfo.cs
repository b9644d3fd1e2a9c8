using System;

namespace Jasta.Shared.Tools.AppError
{
	// SHELL: replaced by the crash report record (issue 10).
	[Serializable]
	public class ExceptionInfo
	{
		public string Message;
		public ExceptionInfo(Exception e) { Message = e.ToString(); }
	}
}
