/*
 * Crash report dialog built from an ExceptionInfo, whose text fills the hidden details box. The
 * caller sets the public fields before showing it, and OnLoad copies them onto the title label,
 * the check boxes and the debug button. "Erweitert" shows or hides the details and fits the window
 * height to them. On closing, the check boxes decide whether the program restarts and whether a
 * mail with the report opens. After an unhandled exception the process then exits with code 1.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Jasta.Shared.Tools.AppError;

namespace Jasta.Shared.Forms
{
	/// <summary>
	/// Crash report: the title, the details behind "Erweitert", and the offers to restart the
	/// program and to report the error by mail. The members are read when the dialog loads.
	/// </summary>
	public class frmExceptionInfo : System.Windows.Forms.Form
	{
		public string TitleText = "";
		/// <summary>
		/// Closing the dialog ends the program, or restarts it when the user chose that.
		/// </summary>
		public bool UnhandledException;
		public bool ShowAppRestart;
		public string MailTo = "";
		public bool ShowReportErrorLabel;
		public bool CheckReportErrorLabel;
		public bool ShowDebugButton;

		private ExceptionInfo exceptionInfo;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.CheckBox chkRestart;
		private System.Windows.Forms.CheckBox chkReportError;
		private System.Windows.Forms.Button btnAdvanced;
		private System.Windows.Forms.Button btnDebug;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.TextBox txtDetails;

		public frmExceptionInfo(ExceptionInfo exceptionInfo)
		{
			InitializeComponent();
			this.exceptionInfo = exceptionInfo;
			this.Text = exceptionInfo.ProductName;
			txtDetails.Text = exceptionInfo.ToString();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.chkRestart = new System.Windows.Forms.CheckBox();
			this.chkReportError = new System.Windows.Forms.CheckBox();
			this.btnAdvanced = new System.Windows.Forms.Button();
			this.btnDebug = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.txtDetails = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(12, 12);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(456, 48);
			// 
			// chkRestart
			// 
			this.chkRestart.Location = new System.Drawing.Point(12, 64);
			this.chkRestart.Name = "chkRestart";
			this.chkRestart.Size = new System.Drawing.Size(456, 20);
			this.chkRestart.Text = "Programm neu starten";
			this.chkRestart.Visible = false;
			// 
			// chkReportError
			// 
			this.chkReportError.Location = new System.Drawing.Point(12, 86);
			this.chkReportError.Name = "chkReportError";
			this.chkReportError.Size = new System.Drawing.Size(456, 20);
			this.chkReportError.Visible = false;
			// 
			// btnAdvanced
			// 
			this.btnAdvanced.Location = new System.Drawing.Point(12, 114);
			this.btnAdvanced.Name = "btnAdvanced";
			this.btnAdvanced.Size = new System.Drawing.Size(90, 23);
			this.btnAdvanced.Text = "Erweitert >>";
			this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
			// 
			// btnDebug
			// 
			this.btnDebug.Location = new System.Drawing.Point(108, 114);
			this.btnDebug.Name = "btnDebug";
			this.btnDebug.Size = new System.Drawing.Size(75, 23);
			this.btnDebug.Text = "Debug";
			this.btnDebug.Visible = false;
			this.btnDebug.Click += new System.EventHandler(this.btnDebug_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnClose.Location = new System.Drawing.Point(393, 114);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.Text = "Schließen";
			// 
			// txtDetails
			// 
			this.txtDetails.Location = new System.Drawing.Point(12, 146);
			this.txtDetails.Multiline = true;
			this.txtDetails.Name = "txtDetails";
			this.txtDetails.ReadOnly = true;
			this.txtDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtDetails.Size = new System.Drawing.Size(456, 260);
			this.txtDetails.Visible = false;
			this.txtDetails.WordWrap = false;
			// 
			// frmExceptionInfo
			// 
			this.AcceptButton = this.btnClose;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(480, 149);
			this.Controls.Add(this.txtDetails);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnDebug);
			this.Controls.Add(this.btnAdvanced);
			this.Controls.Add(this.chkReportError);
			this.Controls.Add(this.chkRestart);
			this.Controls.Add(this.lblTitle);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmExceptionInfo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			lblTitle.Text = TitleText;
			chkRestart.Visible = ShowAppRestart;
			chkReportError.Visible = ShowReportErrorLabel;
			chkReportError.Checked = CheckReportErrorLabel;
			chkReportError.Text = String.Format("Fehlerbericht per E-Mail an {0} senden", MailTo);
			btnDebug.Visible = ShowDebugButton;
		}

		private void btnAdvanced_Click(object sender, EventArgs e)
		{
			txtDetails.Visible = !txtDetails.Visible;
			// The new height is the bottom of the lowest visible control plus 12. With the details
			// hidden that is 114+23+12 = 149, the designer's height; with them shown it is
			// 146+260+12 = 418.
			this.ClientSize = new Size(this.ClientSize.Width, (txtDetails.Visible ? txtDetails.Bottom : btnClose.Bottom) + 12);
		}

		private void btnDebug_Click(object sender, EventArgs e)
		{
			Debugger.Break();
		}

		protected override void OnClosed(EventArgs e)
		{
			base.OnClosed(e);
			// Restart is honoured only for an unhandled exception; the Environment.Exit below then
			// ends this process.
			if (UnhandledException && chkRestart.Checked)
				Application.Restart();
			// The mail holds the dialog title, the exception type and the full report text,
			// escaped for the mailto link.
			if (chkReportError.Checked)
			{
				// The desktop's mail program opens the report.
				Process.Start("mailto:" + MailTo + "?subject=" + Uri.EscapeDataString(this.Text + ": " + exceptionInfo.ExceptionType) + "&body=" + Uri.EscapeDataString(exceptionInfo.ToString()));
			}
			// Application.Exit alone would leave Mono's main message loop running, as the
			// closing dialog's own loop takes its quit message.
			if (UnhandledException)
				Environment.Exit(1);
		}
	}
}
