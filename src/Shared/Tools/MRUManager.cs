using System;
using System.Collections;

namespace Jasta.Shared.Tools
{
	// SHELL: replaced by the recent-files list (issue 3).
	public class MRUManager
	{
		private ArrayList list = new ArrayList();
		public void Initialize(IMRUClient client, string registryPath) { }
		public int Count { get { return list.Count; } }
		public string Get(int index) { return (string)list[index]; }
		public void Add(string path) { list.Remove(path); list.Insert(0, path); }
	}
}
