using System.Collections;
using Microsoft.Win32;

namespace Jasta.Shared.Tools
{
	/// <summary>
	/// The recent-files list: newest first, each path once, at most MaxCount paths, kept in the
	/// registry under the subkey "MRU" of the client's registry path as values "0", "1" ...
	/// </summary>
	public class MRUManager
	{
		private const int MaxCount = 10;
		private ArrayList list = new ArrayList();
		private string keyPath;

		/// <summary>
		/// Reads the list of the last run. The client opens the chosen files itself.
		/// </summary>
		public void Initialize(IMRUClient client, string registryPath)
		{
			keyPath = registryPath + "\\MRU";
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyPath))
			{
				for (int i = 0; key != null && key.GetValue(i.ToString()) != null; i++)
					list.Add(key.GetValue(i.ToString()));
			}
		}

		public int Count { get { return list.Count; } }

		public string Get(int index) { return (string)list[index]; }

		/// <summary>
		/// Puts path at the top (moving it there if listed) and saves the list.
		/// </summary>
		public void Add(string path)
		{
			list.Remove(path);
			list.Insert(0, path);
			if (list.Count > MaxCount)
				list.RemoveAt(MaxCount);
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyPath))
			{
				for (int i = 0; i < list.Count; i++)
					key.SetValue(i.ToString(), list[i]);
			}
		}
	}
}
