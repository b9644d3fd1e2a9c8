using System;
using System.Windows.Forms;
using Jasta.Shared.Tools.AppError;

namespace Jasta.Shared.Forms
{
	// SHELL: replaced by the crash report dialog (issue 10).
	public class frmExceptionInfo : Form
	{
		public string TitleText;
		public bool UnhandledException;
		public bool ShowAppRestart;
		public string MailTo;
		public bool ShowReportErrorLabel;
		public bool CheckReportErrorLabel;
		public bool ShowDebugButton;
		public frmExceptionInfo(ExceptionInfo info) { Text = info.Message; }
	}
}
