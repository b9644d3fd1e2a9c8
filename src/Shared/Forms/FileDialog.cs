using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace Jasta.Shared.Forms
{
	/// <summary>
	/// Open and save dialog as a form of its own, so a caller can put a control of its own
	/// beside the file list and close it from TypeChanged.
	/// </summary>
	public class FileDialog : System.Windows.Forms.Form
	{
		public delegate void TypeChangedHandler(object sender, EventArgs e);
		/// <summary>
		/// Raised when the user picks another file type.
		/// </summary>
		public event TypeChangedHandler TypeChanged;
		public string InitialDirectory;

		private System.Windows.Forms.Label lblFolder;
		private System.Windows.Forms.ListView lvFiles;
		private System.Windows.Forms.Label lblFileName;
		private System.Windows.Forms.TextBox txtFileName;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.ComboBox cbType;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		private bool save;
		private string defaultExt;
		// Filter parts: text, pattern, text, pattern ...
		private string[] filters;
		private string dir = "";

		public FileDialog(Form owner, bool save, Control extension, string defaultExt, string fileName, string filter, int filterIndex)
		{
			InitializeComponent();
			this.Owner = owner;
			this.save = save;
			this.defaultExt = defaultExt;
			this.Text = btnOK.Text = save ? "Save" : "Open";
			txtFileName.Text = fileName;
			filters = filter.Split('|');
			for (int i = 0; i + 1 < filters.Length; i += 2)
				cbType.Items.Add(filters[i]);
			FilterIndex = filterIndex;
			if (extension != null)
			{
				// The caller's control stands right of the list, as high as the list.
				lvFiles.Width -= extension.Width + 6;
				extension.SetBounds(lvFiles.Right + 6, lvFiles.Top, extension.Width, lvFiles.Height);
				extension.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
				this.Controls.Add(extension);
			}
		}

		/// <summary>
		/// The chosen type, 1-based like the framework's dialogs.
		/// </summary>
		public int FilterIndex
		{
			get { return cbType.SelectedIndex + 1; }
			set { cbType.SelectedIndex = value - 1; }
		}

		/// <summary>
		/// Full path of the name in the name box, for save with the type's extension if it has none.
		/// </summary>
		public string FileName
		{
			get
			{
				string name = txtFileName.Text.Trim();
				if (name.Length == 0)
					return "";
				if (save && !Path.HasExtension(name))
				{
					string ext = Path.GetExtension(filters[FilterIndex * 2 - 1].Split(';')[0].Trim());
					// "*" and "*.*" name no extension.
					name += ext.Length > 1 && ext.IndexOf('*') < 0 ? ext : "." + defaultExt;
				}
				return Path.Combine(dir, name);
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblFolder = new System.Windows.Forms.Label();
			this.lvFiles = new System.Windows.Forms.ListView();
			this.lblFileName = new System.Windows.Forms.Label();
			this.txtFileName = new System.Windows.Forms.TextBox();
			this.lblType = new System.Windows.Forms.Label();
			this.cbType = new System.Windows.Forms.ComboBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblFolder
			// 
			this.lblFolder.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lblFolder.Location = new System.Drawing.Point(8, 8);
			this.lblFolder.Name = "lblFolder";
			this.lblFolder.Size = new System.Drawing.Size(504, 20);
			this.lblFolder.TabIndex = 5;
			// 
			// lvFiles
			// 
			this.lvFiles.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.lvFiles.HideSelection = false;
			this.lvFiles.Location = new System.Drawing.Point(8, 32);
			this.lvFiles.MultiSelect = false;
			this.lvFiles.Name = "lvFiles";
			this.lvFiles.Size = new System.Drawing.Size(504, 240);
			this.lvFiles.TabIndex = 4;
			this.lvFiles.View = System.Windows.Forms.View.List;
			this.lvFiles.ItemActivate += new System.EventHandler(this.lvFiles_ItemActivate);
			this.lvFiles.SelectedIndexChanged += new System.EventHandler(this.lvFiles_SelectedIndexChanged);
			// 
			// lblFileName
			// 
			this.lblFileName.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.lblFileName.Location = new System.Drawing.Point(8, 283);
			this.lblFileName.Name = "lblFileName";
			this.lblFileName.Size = new System.Drawing.Size(72, 20);
			this.lblFileName.TabIndex = 6;
			this.lblFileName.Text = "File name:";
			// 
			// txtFileName
			// 
			this.txtFileName.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.txtFileName.Location = new System.Drawing.Point(84, 280);
			this.txtFileName.Name = "txtFileName";
			this.txtFileName.Size = new System.Drawing.Size(340, 20);
			this.txtFileName.TabIndex = 0;
			// 
			// lblType
			// 
			this.lblType.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.lblType.Location = new System.Drawing.Point(8, 311);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(72, 20);
			this.lblType.TabIndex = 7;
			this.lblType.Text = "File type:";
			// 
			// cbType
			// 
			this.cbType.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbType.Location = new System.Drawing.Point(84, 308);
			this.cbType.Name = "cbType";
			this.cbType.Size = new System.Drawing.Size(340, 21);
			this.cbType.TabIndex = 2;
			this.cbType.SelectedIndexChanged += new System.EventHandler(this.cbType_SelectedIndexChanged);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.Location = new System.Drawing.Point(437, 279);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(437, 307);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// FileDialog
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(520, 340);
			this.Controls.Add(this.lblFolder);
			this.Controls.Add(this.lvFiles);
			this.Controls.Add(this.lblFileName);
			this.Controls.Add(this.txtFileName);
			this.Controls.Add(this.lblType);
			this.Controls.Add(this.cbType);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 250);
			this.Name = "FileDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			ShowDir(Directory.Exists(InitialDirectory) ? InitialDirectory : Environment.CurrentDirectory);
		}

		/// <summary>
		/// Lists ".." (if there is a parent), the subfolders and the files of the chosen type.
		/// Folders end with the separator and keep their path in Tag.
		/// </summary>
		private void ShowDir(string path)
		{
			// "x/." drops a trailing separator, so the parent is found.
			path = Path.GetFullPath(Path.Combine(path, "."));
			string[] dirs;
			ArrayList files = new ArrayList();
			try
			{
				dirs = Directory.GetDirectories(path);
				if (FilterIndex > 0)
					foreach (string pattern in filters[FilterIndex * 2 - 1].Split(';'))
						foreach (string f in Directory.GetFiles(path, pattern.Trim()))
							if (!files.Contains(Path.GetFileName(f)))
								files.Add(Path.GetFileName(f));
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.Message, this.Text);
				return;
			}
			Array.Sort(dirs);
			files.Sort();
			lblFolder.Text = dir = path;
			lvFiles.BeginUpdate();
			lvFiles.Items.Clear();
			DirectoryInfo parent = Directory.GetParent(path);
			if (parent != null)
				lvFiles.Items.Add("..").Tag = parent.FullName;
			foreach (string d in dirs)
				lvFiles.Items.Add(Path.GetFileName(d) + Path.DirectorySeparatorChar).Tag = d;
			foreach (string f in files)
				lvFiles.Items.Add(f);
			lvFiles.EndUpdate();
		}

		/// <summary>
		/// A folder (path or name in the current one) is entered, anything else is taken.
		/// </summary>
		private void Choose(string name)
		{
			string path = Path.Combine(dir, name.Trim());
			if (!Directory.Exists(path))
			{
				DialogResult = DialogResult.OK;
				return;
			}
			ShowDir(path);
			// A folder typed in the name box is entered, and the box is free for the file name.
			if (name == txtFileName.Text)
			{
				txtFileName.Text = "";
				txtFileName.Focus();
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (lvFiles.Focused && lvFiles.SelectedItems.Count > 0)
				lvFiles_ItemActivate(sender, e);
			else
				Choose(txtFileName.Text);
		}

		private void lvFiles_ItemActivate(object sender, EventArgs e)
		{
			ListViewItem item = lvFiles.SelectedItems[0];
			Choose(item.Tag != null ? (string)item.Tag : item.Text);
		}

		private void lvFiles_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (lvFiles.SelectedItems.Count > 0 && lvFiles.SelectedItems[0].Tag == null)
				txtFileName.Text = lvFiles.SelectedItems[0].Text;
		}

		private void cbType_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Before the dialog shows, FilterIndex only sets the type (Mono raises
			// SelectionChangeCommitted for the mouse only, so this event stands for the user's pick).
			if (dir.Length == 0)
				return;
			ShowDir(dir);
			if (TypeChanged != null)
				TypeChanged(this, e);
		}
	}
}
