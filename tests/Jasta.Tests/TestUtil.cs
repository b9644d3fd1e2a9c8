using System;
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
