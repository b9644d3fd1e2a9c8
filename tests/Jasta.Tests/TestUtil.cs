using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Jasta;

namespace Jasta.Tests
{
	/// <summary>
	/// Reaches the program's private members as the program itself joins them.
	/// </summary>
	static class TestUtil
	{
		const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		public static object Call(object obj, string name, params object[] args)
		{
			Type type = obj as Type ?? obj.GetType();
			return type.GetMethod(name, Any).Invoke(obj is Type ? null : obj, args);
		}

		public static T Field<T>(object obj, string name)
		{
			Type type = obj as Type ?? obj.GetType();
			return (T)type.GetField(name, Any).GetValue(obj is Type ? null : obj);
		}

		public static void SetField(object obj, string name, object value)
		{
			Type type = obj as Type ?? obj.GetType();
			type.GetField(name, Any).SetValue(obj is Type ? null : obj, value);
		}

		/// <summary>
		/// The main window as Main starts it, shown, without the open dialog or the test host's
		/// arguments of its first activation.
		/// </summary>
		public static FrmMain NewMainForm()
		{
			FrmMain frm = new FrmMain();
			SetField(typeof(FrmMain), "mainForm", frm);
			SetField(frm, "firstTimeActivated", true);
			frm.Show();
			Application.DoEvents();
			return frm;
		}

		/// <summary>
		/// Runs the action, closes each modal dialog that it opens and gives the dialogs' texts
		/// (a message box's message).
		/// </summary>
		public static List<string> CloseDialogs(Action action)
		{
			List<string> texts = new List<string>();
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				foreach (Form f in new ArrayList(Application.OpenForms))
				{
					if (!f.Modal)
						continue;
					FieldInfo message = f.GetType().GetField("msgbox_text", Any);
					texts.Add(message != null ? (string)message.GetValue(f) : f.Text);
					f.Close();
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Dispose();
			}
			return texts;
		}

		/// <summary>
		/// Writes a file of the tests' data folder into a new temporary folder and gives its path.
		/// </summary>
		public static string TempCopy(string text, string name)
		{
			string dir = Path.Combine(Path.GetTempPath(), "jasta-test-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			string path = Path.Combine(dir, name);
			File.WriteAllText(path, text);
			return path;
		}
	}
}
