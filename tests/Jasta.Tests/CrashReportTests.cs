using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using Jasta;
using Jasta.Shared.Forms;
using Jasta.Shared.Tools.AppError;
using Xunit;

namespace Jasta.Tests
{
	/// <summary>
	/// The crash report, the about dialog and the help page.
	/// </summary>
	public class CrashReportTests
	{
		/// <summary>
		/// Runs act on the first shown form of that type, from a timer of the modal loop that the
		/// caller starts next. act must close the form.
		/// </summary>
		static void WhenShown(Type type, Action<Form> act)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.GetType() == type && form.Visible)
					{
						timer.Stop();
						act(form);
						return;
					}
				}
			};
			timer.Start();
		}

		[Fact]
		public void BadLatitudeShowsReportWithTheExceptionsDetails()
		{
			FrmMain frm = TestUtil.NewMainForm();
			string gpx = ListTests.TwoTracks.Substring(0, ListTests.TwoTracks.IndexOf("<trk><name>Afternoon")).Replace("lat=\"47.562\"", "lat=\"north\"") + "</gpx>";
			Exception e = Assert.Throws<TargetInvocationException>(() => TestUtil.Call(frm, "OpenFile", TestUtil.TempCopy(gpx, "bad.gpx"))).InnerException;
			Assert.IsType<FormatException>(e);

			string title = null, details = null;
			bool detailsHidden = false;
			WhenShown(typeof(frmExceptionInfo), delegate(Form dlg)
			{
				try
				{
					title = TestUtil.Field<Label>(dlg, "lblTitle").Text;
					TextBox txtDetails = TestUtil.Field<TextBox>(dlg, "txtDetails");
					detailsHidden = !txtDetails.Visible;
					TestUtil.Field<Button>(dlg, "btnAdvanced").PerformClick();
					details = txtDetails.Visible ? txtDetails.Text : null;
				}
				finally
				{
					// Closing after an unhandled exception would end the test host.
					((frmExceptionInfo)dlg).UnhandledException = false;
					dlg.Close();
				}
			});
			FrmMain.GlobalExceptionHandler(null, new ThreadExceptionEventArgs(e));
			frm.Close();

			Assert.Contains("Erweitert", title);
			Assert.True(detailsHidden);
			Assert.Contains("System.FormatException: " + e.Message, details);
			Assert.Contains("LoadList", details);
		}

		[Fact]
		public void ReportWithInnerExceptionIsWrittenBySoapFormatter()
		{
			// GlobalExceptionHandler writes the report with the SoapFormatter and drops it silently
			// when that fails. (Mono's writes generic collections, which .NET's refuses.)
			ExceptionInfo info = new ExceptionInfo(new InvalidOperationException("outer", new FormatException("inner text")));
			IFormatter formatter = (IFormatter)Activator.CreateInstance(Type.GetType(
				"System.Runtime.Serialization.Formatters.Soap.SoapFormatter, System.Runtime.Serialization.Formatters.Soap, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a"));
			MemoryStream stream = new MemoryStream();
			formatter.Serialize(stream, info);

			string soap = System.Text.Encoding.UTF8.GetString(stream.ToArray());
			Assert.Contains(">System.FormatException<", soap);
			Assert.Contains(">inner text<", soap);
		}

		[Fact]
		public void InfoButtonShowsNameVersionCopyrightAndOkCloses()
		{
			FrmMain frm = TestUtil.NewMainForm();
			string text = "";
			WhenShown(typeof(FrmAbout), delegate(Form dlg)
			{
				foreach (Control c in dlg.Controls)
					text += c.Text + "|";
				TestUtil.Field<Button>(dlg, "btnOK").PerformClick();
				if (dlg.DialogResult != DialogResult.OK)
				{
					text = "OK left it open";
					dlg.Close();
				}
			});
			TestUtil.Call(frm, "btnInfo_Click", frm, EventArgs.Empty);
			frm.Close();

			Assert.Contains("Jasta|", text);
			Assert.Contains("Version 1.0.0", text);
			Assert.Contains("Copyright", text);
		}

		[Fact]
		public void HelpButtonHandsTheHelpPageToTheViewer()
		{
			// Mono runs MONO_HELP_VIEWER with the file name; this viewer copies the file it gets.
			string viewer = TestUtil.TempCopy("#!/bin/sh\ncp \"$1\" \"$0.html\"\n", "viewer");
			Process.Start("chmod", "+x " + viewer).WaitForExit();
			string oldDir = Environment.CurrentDirectory;
			Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", viewer);
			// The program is started in its folder, as the README does.
			Environment.CurrentDirectory = Path.GetDirectoryName(typeof(FrmMain).Assembly.Location);
			FrmMain frm = TestUtil.NewMainForm();
			try
			{
				TestUtil.Call(frm, "btnHelp_Click", frm, EventArgs.Empty);
				for (int i = 0; i < 50 && !File.Exists(viewer + ".html"); i++)
					Thread.Sleep(100);
			}
			finally
			{
				Environment.CurrentDirectory = oldDir;
				frm.Close();
			}

			Assert.Contains("<title>Jasta help</title>", File.ReadAllText(viewer + ".html"));
		}
	}
}
