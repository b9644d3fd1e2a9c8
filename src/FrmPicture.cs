/*
 * A Windows Forms window that shows the JPG or GIF file from a chosen folder whose last-write time
 * is the closest at or after a given time. Setting ImageDir clears the shown image and scans the
 * folder, and optionally its subfolders, into a cached file list. ShowImage searches that list and
 * sets ImagePath, which stores the file time, updates the file button text and redraws through
 * UpdateImage. UpdateImage loads the file, applies the current rotation and scales it to fit the
 * picture box. The track time is kept in dtTrack so that folder and subfolder changes can rerun
 * the search; DateTime.MinValue means no time is set.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Resources;
using System.Reflection;

namespace Jasta
{
	public class FrmPicture : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox;
		/// <summary>
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox edtImgDir;
		private System.Windows.Forms.Label lblImgDir;
		private System.Windows.Forms.Label lblImgTime;
		private System.Windows.Forms.Label lblTrackTime;
		private System.Windows.Forms.Button btnImageFile;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button btnImageDir;
		private System.Windows.Forms.CheckBox chkSubdir;

		private DirectoryInfo di = null;
		/// <summary>
		/// Cached FileInfo entries from GetAllFiles; null while no folder is set, so it must be
		/// rebuilt whenever the folder or the subfolder choice changes.
		/// </summary>
		private System.Collections.ArrayList imageFiles = null;
		private DateTime dtFile = DateTime.MinValue;
		/// <summary>
		/// Time passed to ShowImage; DateTime.MinValue means none, which suppresses the
		/// set-file-time question and the re-search after folder changes.
		/// </summary>
		private DateTime dtTrack = DateTime.MinValue;
		/// <summary>
		/// Rotation applied on every redraw; it is reset whenever a different file is chosen.
		/// </summary>
		private RotateFlipType rotate = RotateFlipType.RotateNoneFlipNone;
		private string imageDir = string.Empty;
		private string imagePath = string.Empty;
		private System.Windows.Forms.Button btnRotateLeft;
		private System.Windows.Forms.Button btnRotateRight;
		private System.Windows.Forms.ToolTip toolTip;

		public FrmPicture()
		{
			//
			// Erforderlich für Windows Form-Designer-Unterstützung
			//
			InitializeComponent();
		}

		public string ImageDir
		{
			get
			{
				return imageDir;
			}
			set
			{
				// ClearImage runs before the new value is stored, so the old image and track time
				// are dropped; the folder is then scanned again.
				if (value != imageDir)
				{
					ClearImage();
					edtImgDir.Text = imageDir = value;
					UpdateDirectoryInfo();
				}
			}
		}

		private void UpdateBtnImageFileText()
		{
			ResourceManager rm = new ResourceManager(this.GetType().Namespace + ".strings", Assembly.GetExecutingAssembly());

			// A path under ImageDir is shown relative to it, so with ImageDir "C:\img" the path
			// "C:\img\a.jpg" becomes "\a.jpg"; with no file, the localized no-file text is shown.
			string path = imagePath.Length > 0 ? (imagePath.StartsWith(ImageDir) ? imagePath.Remove(0, ImageDir.Length) : imagePath) : rm.GetString("LBL_NOFILE");

			Graphics gfx = Graphics.FromHwnd(Handle);
			Size size = gfx.MeasureString(path, btnImageFile.Font).ToSize();
			// Text wider than the button minus a 12 px margin gets "..." appended and then loses
			// the character just before the ellipsis until it fits, e.g. "abcdef..." becomes
			// "abcde...". It stops at four characters, one plus the ellipsis.
			if (size.Width > this.btnImageFile.ClientSize.Width - 12)
			{
				path += "...";
			}
			while (size.Width > this.btnImageFile.ClientSize.Width - 12 && path.Length > 4)
			{
				path = path.Remove(path.Length - 4, 1);
				size = gfx.MeasureString(path, btnImageFile.Font).ToSize();
			}
			gfx.Dispose();
			
			btnImageFile.Text = path;
		}

		protected string ImagePath
		{
			get
			{
				return imagePath;
			}
			set
			{
				if (value != imagePath)
				{
					imagePath = value;
					// Each new file starts unrotated.
					rotate = RotateFlipType.RotateNoneFlipNone;

					// A path that does not exist is stored as empty, so imagePath holds either an
					// existing file or "".
					if (File.Exists(imagePath))
					{
						FileInfo fi = new System.IO.FileInfo(imagePath);
						dtFile = fi.LastWriteTime;
						lblImgTime.Text = fi.LastWriteTime.ToString();
					}
					else
					{
						dtFile = DateTime.MinValue;
						lblImgTime.Text = "";
						imagePath = "";
					}
					
					UpdateBtnImageFileText();

					UpdateImage();
				}
			}
		}

		private void UpdateImage()
		{
			// The old bitmap is disposed before anything else so it is released even when no new
			// image gets loaded.
			if (pictureBox.Image != null)
			{
				pictureBox.Image.Dispose();
				pictureBox.Image = null;
			}

			// Nothing is drawn while minimized; the SizeChanged handler calls this again when the
			// window size changes.
			if (imagePath.Length > 0 && File.Exists(imagePath) && this.WindowState != FormWindowState.Minimized)
			{
				Cursor cursUsed = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;

				try
				{
					// Bitmap laden
					Image bm = Image.FromFile(imagePath);
					// drehen
					bm.RotateFlip(rotate);

					// Bitmap skalieren
					int zielb = this.pictureBox.Width;
					int zielh = this.pictureBox.Height;
					// The smaller of the two box-to-image ratios sets the scale so the whole image
					// fits. With a 400x300 box and a 1600x900 image, 0.25 is below 0.333, giving
					// 400x225.
					if (Convert.ToDouble(this.pictureBox.Width) / Convert.ToDouble(bm.Size.Width) < Convert.ToDouble(this.pictureBox.Height) / Convert.ToDouble(bm.Size.Height)) // Breite is Mangelhaft
					{
						zielb = this.pictureBox.Width;
						zielh = Convert.ToInt32(Convert.ToDouble(bm.Size.Height) * (Convert.ToDouble(this.pictureBox.Width) / Convert.ToDouble(bm.Size.Width)));
					}
					else // Höhe is Mangelhaft
					{ 
						zielh = this.pictureBox.Height;
						zielb = Convert.ToInt32(Convert.ToDouble(bm.Size.Width) * (Convert.ToDouble(this.pictureBox.Height) / Convert.ToDouble(bm.Size.Height)));
					}
					// A ratio that rounds a side to zero is raised to 1, since a Bitmap needs
					// positive width and height.
					if (zielh == 0)
					{
						zielh = 1;
					}
					if (zielb == 0)
					{
						zielb = 1;
					}
					Bitmap bm2 = new Bitmap(zielb, zielh);
					Graphics g = Graphics.FromImage(bm2);
					g.DrawImage(bm, 0, 0, bm2.Width, bm2.Height);
					g.Dispose();

					// Ergebnis ausgeben
					pictureBox.Image = bm2;

					bm.Dispose();
				}
				catch (Exception)
				{
					// An unreadable or corrupt file shows no image, and the rotate buttons stay off.
				}
				finally
				{
					Cursor.Current = cursUsed;
				}
			}

			// Rotation is only offered while an image is shown.
			btnRotateLeft.Enabled = btnRotateRight.Enabled = !(pictureBox.Image == null);
		}

		private void UpdateDirectoryInfo()
		{
			if (di != null)
			{
				di = null;
				imageFiles = null;
			}

			if (ImageDir != string.Empty)
			{
				di = new System.IO.DirectoryInfo(ImageDir);
			}

			// The subfolder checkbox is read at scan time, so changing it only takes effect after
			// this runs again.
			imageFiles = di != null ? GetAllFiles(di, chkSubdir.Checked) : null;
		}

		private System.Collections.ArrayList GetAllFiles(System.IO.DirectoryInfo baseDir, bool includeSubDirs)
		{
			ArrayList result = new ArrayList();

			FileInfo[] files = baseDir.GetFiles();
			foreach (FileInfo fi in files)
			{
				// Only .jpg and .gif extensions are kept, compared without regard to case; files
				// of the base folder come first, then each subfolder's files depth first.
				if (fi.Extension.ToLower() == ".jpg" || fi.Extension.ToLower() == ".gif")
				{
					result.Add(fi);
				}
			}

			if (includeSubDirs)
			{
				DirectoryInfo[] dirs = baseDir.GetDirectories();
				foreach (DirectoryInfo di in dirs)
				{
					result.AddRange(GetAllFiles(di, includeSubDirs));
				}
			}

			return result;
		}

		public void ShowImage(DateTime dt)
		{
			dtTrack = dt;
			this.lblTrackTime.Text = dtTrack.ToString();

			string nearestPath = string.Empty;
			DateTime nearestTime = DateTime.MinValue;
			if (di != null)
			{
				foreach (FileInfo f in imageFiles)
				{
					// Files written before the given time are skipped. The smallest gap wins, and
					// on equal gaps the first file found is kept. The first candidate beats the
					// DateTime.MinValue start value. With no candidate the path stays empty and
					// the image is cleared.
					if (f.LastWriteTime >= dt)
					{
						TimeSpan d = f.LastWriteTime - dt;
						TimeSpan e = nearestTime - dt;
						if (Math.Abs(d.Ticks) < Math.Abs(e.Ticks))
						{
							nearestPath = f.FullName;
							nearestTime = f.LastWriteTime;
						}
					}
				}
			}

			ImagePath = nearestPath;
		}

		public void ClearImage()
		{
			dtTrack = DateTime.MinValue;
			this.lblTrackTime.Text = "";
			ImagePath = string.Empty;
		}

		/// <summary>
		/// Die verwendeten Ressourcen bereinigen.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung.
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmPicture));
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.edtImgDir = new System.Windows.Forms.TextBox();
			this.lblImgDir = new System.Windows.Forms.Label();
			this.btnImageDir = new System.Windows.Forms.Button();
			this.lblImgTime = new System.Windows.Forms.Label();
			this.lblTrackTime = new System.Windows.Forms.Label();
			this.btnImageFile = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.chkSubdir = new System.Windows.Forms.CheckBox();
			this.btnRotateLeft = new System.Windows.Forms.Button();
			this.btnRotateRight = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.AccessibleDescription = resources.GetString("pictureBox.AccessibleDescription");
			this.pictureBox.AccessibleName = resources.GetString("pictureBox.AccessibleName");
			this.pictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox.Anchor")));
			this.pictureBox.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox.BackgroundImage")));
			this.pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox.Dock")));
			this.pictureBox.Enabled = ((bool)(resources.GetObject("pictureBox.Enabled")));
			this.pictureBox.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox.Font")));
			this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
			this.pictureBox.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox.ImeMode")));
			this.pictureBox.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox.Location")));
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox.RightToLeft")));
			this.pictureBox.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox.Size")));
			this.pictureBox.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox.SizeMode")));
			this.pictureBox.TabIndex = ((int)(resources.GetObject("pictureBox.TabIndex")));
			this.pictureBox.TabStop = false;
			this.pictureBox.Text = resources.GetString("pictureBox.Text");
			this.toolTip.SetToolTip(this.pictureBox, resources.GetString("pictureBox.ToolTip"));
			this.pictureBox.Visible = ((bool)(resources.GetObject("pictureBox.Visible")));
			// 
			// edtImgDir
			// 
			this.edtImgDir.AccessibleDescription = resources.GetString("edtImgDir.AccessibleDescription");
			this.edtImgDir.AccessibleName = resources.GetString("edtImgDir.AccessibleName");
			this.edtImgDir.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtImgDir.Anchor")));
			this.edtImgDir.AutoSize = ((bool)(resources.GetObject("edtImgDir.AutoSize")));
			this.edtImgDir.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtImgDir.BackgroundImage")));
			this.edtImgDir.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtImgDir.Dock")));
			this.edtImgDir.Enabled = ((bool)(resources.GetObject("edtImgDir.Enabled")));
			this.edtImgDir.Font = ((System.Drawing.Font)(resources.GetObject("edtImgDir.Font")));
			this.edtImgDir.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtImgDir.ImeMode")));
			this.edtImgDir.Location = ((System.Drawing.Point)(resources.GetObject("edtImgDir.Location")));
			this.edtImgDir.MaxLength = ((int)(resources.GetObject("edtImgDir.MaxLength")));
			this.edtImgDir.Multiline = ((bool)(resources.GetObject("edtImgDir.Multiline")));
			this.edtImgDir.Name = "edtImgDir";
			this.edtImgDir.PasswordChar = ((char)(resources.GetObject("edtImgDir.PasswordChar")));
			this.edtImgDir.ReadOnly = true;
			this.edtImgDir.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtImgDir.RightToLeft")));
			this.edtImgDir.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("edtImgDir.ScrollBars")));
			this.edtImgDir.Size = ((System.Drawing.Size)(resources.GetObject("edtImgDir.Size")));
			this.edtImgDir.TabIndex = ((int)(resources.GetObject("edtImgDir.TabIndex")));
			this.edtImgDir.Text = resources.GetString("edtImgDir.Text");
			this.edtImgDir.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("edtImgDir.TextAlign")));
			this.toolTip.SetToolTip(this.edtImgDir, resources.GetString("edtImgDir.ToolTip"));
			this.edtImgDir.Visible = ((bool)(resources.GetObject("edtImgDir.Visible")));
			this.edtImgDir.WordWrap = ((bool)(resources.GetObject("edtImgDir.WordWrap")));
			// 
			// lblImgDir
			// 
			this.lblImgDir.AccessibleDescription = resources.GetString("lblImgDir.AccessibleDescription");
			this.lblImgDir.AccessibleName = resources.GetString("lblImgDir.AccessibleName");
			this.lblImgDir.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblImgDir.Anchor")));
			this.lblImgDir.AutoSize = ((bool)(resources.GetObject("lblImgDir.AutoSize")));
			this.lblImgDir.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblImgDir.Dock")));
			this.lblImgDir.Enabled = ((bool)(resources.GetObject("lblImgDir.Enabled")));
			this.lblImgDir.Font = ((System.Drawing.Font)(resources.GetObject("lblImgDir.Font")));
			this.lblImgDir.Image = ((System.Drawing.Image)(resources.GetObject("lblImgDir.Image")));
			this.lblImgDir.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblImgDir.ImageAlign")));
			this.lblImgDir.ImageIndex = ((int)(resources.GetObject("lblImgDir.ImageIndex")));
			this.lblImgDir.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblImgDir.ImeMode")));
			this.lblImgDir.Location = ((System.Drawing.Point)(resources.GetObject("lblImgDir.Location")));
			this.lblImgDir.Name = "lblImgDir";
			this.lblImgDir.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblImgDir.RightToLeft")));
			this.lblImgDir.Size = ((System.Drawing.Size)(resources.GetObject("lblImgDir.Size")));
			this.lblImgDir.TabIndex = ((int)(resources.GetObject("lblImgDir.TabIndex")));
			this.lblImgDir.Text = resources.GetString("lblImgDir.Text");
			this.lblImgDir.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblImgDir.TextAlign")));
			this.toolTip.SetToolTip(this.lblImgDir, resources.GetString("lblImgDir.ToolTip"));
			this.lblImgDir.Visible = ((bool)(resources.GetObject("lblImgDir.Visible")));
			// 
			// btnImageDir
			// 
			this.btnImageDir.AccessibleDescription = resources.GetString("btnImageDir.AccessibleDescription");
			this.btnImageDir.AccessibleName = resources.GetString("btnImageDir.AccessibleName");
			this.btnImageDir.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnImageDir.Anchor")));
			this.btnImageDir.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnImageDir.BackgroundImage")));
			this.btnImageDir.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnImageDir.Dock")));
			this.btnImageDir.Enabled = ((bool)(resources.GetObject("btnImageDir.Enabled")));
			this.btnImageDir.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnImageDir.FlatStyle")));
			this.btnImageDir.Font = ((System.Drawing.Font)(resources.GetObject("btnImageDir.Font")));
			this.btnImageDir.Image = ((System.Drawing.Image)(resources.GetObject("btnImageDir.Image")));
			this.btnImageDir.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnImageDir.ImageAlign")));
			this.btnImageDir.ImageIndex = ((int)(resources.GetObject("btnImageDir.ImageIndex")));
			this.btnImageDir.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnImageDir.ImeMode")));
			this.btnImageDir.Location = ((System.Drawing.Point)(resources.GetObject("btnImageDir.Location")));
			this.btnImageDir.Name = "btnImageDir";
			this.btnImageDir.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnImageDir.RightToLeft")));
			this.btnImageDir.Size = ((System.Drawing.Size)(resources.GetObject("btnImageDir.Size")));
			this.btnImageDir.TabIndex = ((int)(resources.GetObject("btnImageDir.TabIndex")));
			this.btnImageDir.Text = resources.GetString("btnImageDir.Text");
			this.btnImageDir.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnImageDir.TextAlign")));
			this.toolTip.SetToolTip(this.btnImageDir, resources.GetString("btnImageDir.ToolTip"));
			this.btnImageDir.Visible = ((bool)(resources.GetObject("btnImageDir.Visible")));
			this.btnImageDir.Click += new System.EventHandler(this.btnImageDir_Click);
			// 
			// lblImgTime
			// 
			this.lblImgTime.AccessibleDescription = resources.GetString("lblImgTime.AccessibleDescription");
			this.lblImgTime.AccessibleName = resources.GetString("lblImgTime.AccessibleName");
			this.lblImgTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblImgTime.Anchor")));
			this.lblImgTime.AutoSize = ((bool)(resources.GetObject("lblImgTime.AutoSize")));
			this.lblImgTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblImgTime.Dock")));
			this.lblImgTime.Enabled = ((bool)(resources.GetObject("lblImgTime.Enabled")));
			this.lblImgTime.Font = ((System.Drawing.Font)(resources.GetObject("lblImgTime.Font")));
			this.lblImgTime.Image = ((System.Drawing.Image)(resources.GetObject("lblImgTime.Image")));
			this.lblImgTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblImgTime.ImageAlign")));
			this.lblImgTime.ImageIndex = ((int)(resources.GetObject("lblImgTime.ImageIndex")));
			this.lblImgTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblImgTime.ImeMode")));
			this.lblImgTime.Location = ((System.Drawing.Point)(resources.GetObject("lblImgTime.Location")));
			this.lblImgTime.Name = "lblImgTime";
			this.lblImgTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblImgTime.RightToLeft")));
			this.lblImgTime.Size = ((System.Drawing.Size)(resources.GetObject("lblImgTime.Size")));
			this.lblImgTime.TabIndex = ((int)(resources.GetObject("lblImgTime.TabIndex")));
			this.lblImgTime.Text = resources.GetString("lblImgTime.Text");
			this.lblImgTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblImgTime.TextAlign")));
			this.toolTip.SetToolTip(this.lblImgTime, resources.GetString("lblImgTime.ToolTip"));
			this.lblImgTime.Visible = ((bool)(resources.GetObject("lblImgTime.Visible")));
			// 
			// lblTrackTime
			// 
			this.lblTrackTime.AccessibleDescription = resources.GetString("lblTrackTime.AccessibleDescription");
			this.lblTrackTime.AccessibleName = resources.GetString("lblTrackTime.AccessibleName");
			this.lblTrackTime.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTrackTime.Anchor")));
			this.lblTrackTime.AutoSize = ((bool)(resources.GetObject("lblTrackTime.AutoSize")));
			this.lblTrackTime.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTrackTime.Dock")));
			this.lblTrackTime.Enabled = ((bool)(resources.GetObject("lblTrackTime.Enabled")));
			this.lblTrackTime.Font = ((System.Drawing.Font)(resources.GetObject("lblTrackTime.Font")));
			this.lblTrackTime.Image = ((System.Drawing.Image)(resources.GetObject("lblTrackTime.Image")));
			this.lblTrackTime.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrackTime.ImageAlign")));
			this.lblTrackTime.ImageIndex = ((int)(resources.GetObject("lblTrackTime.ImageIndex")));
			this.lblTrackTime.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTrackTime.ImeMode")));
			this.lblTrackTime.Location = ((System.Drawing.Point)(resources.GetObject("lblTrackTime.Location")));
			this.lblTrackTime.Name = "lblTrackTime";
			this.lblTrackTime.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTrackTime.RightToLeft")));
			this.lblTrackTime.Size = ((System.Drawing.Size)(resources.GetObject("lblTrackTime.Size")));
			this.lblTrackTime.TabIndex = ((int)(resources.GetObject("lblTrackTime.TabIndex")));
			this.lblTrackTime.Text = resources.GetString("lblTrackTime.Text");
			this.lblTrackTime.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrackTime.TextAlign")));
			this.toolTip.SetToolTip(this.lblTrackTime, resources.GetString("lblTrackTime.ToolTip"));
			this.lblTrackTime.Visible = ((bool)(resources.GetObject("lblTrackTime.Visible")));
			// 
			// btnImageFile
			// 
			this.btnImageFile.AccessibleDescription = resources.GetString("btnImageFile.AccessibleDescription");
			this.btnImageFile.AccessibleName = resources.GetString("btnImageFile.AccessibleName");
			this.btnImageFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnImageFile.Anchor")));
			this.btnImageFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnImageFile.BackgroundImage")));
			this.btnImageFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnImageFile.Dock")));
			this.btnImageFile.Enabled = ((bool)(resources.GetObject("btnImageFile.Enabled")));
			this.btnImageFile.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnImageFile.FlatStyle")));
			this.btnImageFile.Font = ((System.Drawing.Font)(resources.GetObject("btnImageFile.Font")));
			this.btnImageFile.Image = ((System.Drawing.Image)(resources.GetObject("btnImageFile.Image")));
			this.btnImageFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnImageFile.ImageAlign")));
			this.btnImageFile.ImageIndex = ((int)(resources.GetObject("btnImageFile.ImageIndex")));
			this.btnImageFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnImageFile.ImeMode")));
			this.btnImageFile.Location = ((System.Drawing.Point)(resources.GetObject("btnImageFile.Location")));
			this.btnImageFile.Name = "btnImageFile";
			this.btnImageFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnImageFile.RightToLeft")));
			this.btnImageFile.Size = ((System.Drawing.Size)(resources.GetObject("btnImageFile.Size")));
			this.btnImageFile.TabIndex = ((int)(resources.GetObject("btnImageFile.TabIndex")));
			this.btnImageFile.Text = resources.GetString("btnImageFile.Text");
			this.btnImageFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnImageFile.TextAlign")));
			this.toolTip.SetToolTip(this.btnImageFile, resources.GetString("btnImageFile.ToolTip"));
			this.btnImageFile.Visible = ((bool)(resources.GetObject("btnImageFile.Visible")));
			this.btnImageFile.Click += new System.EventHandler(this.btnImageFile_Click);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
			this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.toolTip.SetToolTip(this.label1, resources.GetString("label1.ToolTip"));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
			this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.toolTip.SetToolTip(this.label2, resources.GetString("label2.ToolTip"));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// chkSubdir
			// 
			this.chkSubdir.AccessibleDescription = resources.GetString("chkSubdir.AccessibleDescription");
			this.chkSubdir.AccessibleName = resources.GetString("chkSubdir.AccessibleName");
			this.chkSubdir.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkSubdir.Anchor")));
			this.chkSubdir.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkSubdir.Appearance")));
			this.chkSubdir.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkSubdir.BackgroundImage")));
			this.chkSubdir.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSubdir.CheckAlign")));
			this.chkSubdir.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkSubdir.Dock")));
			this.chkSubdir.Enabled = ((bool)(resources.GetObject("chkSubdir.Enabled")));
			this.chkSubdir.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkSubdir.FlatStyle")));
			this.chkSubdir.Font = ((System.Drawing.Font)(resources.GetObject("chkSubdir.Font")));
			this.chkSubdir.Image = ((System.Drawing.Image)(resources.GetObject("chkSubdir.Image")));
			this.chkSubdir.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSubdir.ImageAlign")));
			this.chkSubdir.ImageIndex = ((int)(resources.GetObject("chkSubdir.ImageIndex")));
			this.chkSubdir.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkSubdir.ImeMode")));
			this.chkSubdir.Location = ((System.Drawing.Point)(resources.GetObject("chkSubdir.Location")));
			this.chkSubdir.Name = "chkSubdir";
			this.chkSubdir.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkSubdir.RightToLeft")));
			this.chkSubdir.Size = ((System.Drawing.Size)(resources.GetObject("chkSubdir.Size")));
			this.chkSubdir.TabIndex = ((int)(resources.GetObject("chkSubdir.TabIndex")));
			this.chkSubdir.Text = resources.GetString("chkSubdir.Text");
			this.chkSubdir.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkSubdir.TextAlign")));
			this.toolTip.SetToolTip(this.chkSubdir, resources.GetString("chkSubdir.ToolTip"));
			this.chkSubdir.Visible = ((bool)(resources.GetObject("chkSubdir.Visible")));
			this.chkSubdir.CheckedChanged += new System.EventHandler(this.chkSubdir_CheckedChanged);
			// 
			// btnRotateLeft
			// 
			this.btnRotateLeft.AccessibleDescription = resources.GetString("btnRotateLeft.AccessibleDescription");
			this.btnRotateLeft.AccessibleName = resources.GetString("btnRotateLeft.AccessibleName");
			this.btnRotateLeft.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRotateLeft.Anchor")));
			this.btnRotateLeft.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRotateLeft.BackgroundImage")));
			this.btnRotateLeft.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRotateLeft.Dock")));
			this.btnRotateLeft.Enabled = ((bool)(resources.GetObject("btnRotateLeft.Enabled")));
			this.btnRotateLeft.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRotateLeft.FlatStyle")));
			this.btnRotateLeft.Font = ((System.Drawing.Font)(resources.GetObject("btnRotateLeft.Font")));
			this.btnRotateLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnRotateLeft.Image")));
			this.btnRotateLeft.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRotateLeft.ImageAlign")));
			this.btnRotateLeft.ImageIndex = ((int)(resources.GetObject("btnRotateLeft.ImageIndex")));
			this.btnRotateLeft.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRotateLeft.ImeMode")));
			this.btnRotateLeft.Location = ((System.Drawing.Point)(resources.GetObject("btnRotateLeft.Location")));
			this.btnRotateLeft.Name = "btnRotateLeft";
			this.btnRotateLeft.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRotateLeft.RightToLeft")));
			this.btnRotateLeft.Size = ((System.Drawing.Size)(resources.GetObject("btnRotateLeft.Size")));
			this.btnRotateLeft.TabIndex = ((int)(resources.GetObject("btnRotateLeft.TabIndex")));
			this.btnRotateLeft.Text = resources.GetString("btnRotateLeft.Text");
			this.btnRotateLeft.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRotateLeft.TextAlign")));
			this.toolTip.SetToolTip(this.btnRotateLeft, resources.GetString("btnRotateLeft.ToolTip"));
			this.btnRotateLeft.Visible = ((bool)(resources.GetObject("btnRotateLeft.Visible")));
			this.btnRotateLeft.Click += new System.EventHandler(this.btnRotateLeft_Click);
			// 
			// btnRotateRight
			// 
			this.btnRotateRight.AccessibleDescription = resources.GetString("btnRotateRight.AccessibleDescription");
			this.btnRotateRight.AccessibleName = resources.GetString("btnRotateRight.AccessibleName");
			this.btnRotateRight.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRotateRight.Anchor")));
			this.btnRotateRight.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRotateRight.BackgroundImage")));
			this.btnRotateRight.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRotateRight.Dock")));
			this.btnRotateRight.Enabled = ((bool)(resources.GetObject("btnRotateRight.Enabled")));
			this.btnRotateRight.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRotateRight.FlatStyle")));
			this.btnRotateRight.Font = ((System.Drawing.Font)(resources.GetObject("btnRotateRight.Font")));
			this.btnRotateRight.Image = ((System.Drawing.Image)(resources.GetObject("btnRotateRight.Image")));
			this.btnRotateRight.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRotateRight.ImageAlign")));
			this.btnRotateRight.ImageIndex = ((int)(resources.GetObject("btnRotateRight.ImageIndex")));
			this.btnRotateRight.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRotateRight.ImeMode")));
			this.btnRotateRight.Location = ((System.Drawing.Point)(resources.GetObject("btnRotateRight.Location")));
			this.btnRotateRight.Name = "btnRotateRight";
			this.btnRotateRight.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRotateRight.RightToLeft")));
			this.btnRotateRight.Size = ((System.Drawing.Size)(resources.GetObject("btnRotateRight.Size")));
			this.btnRotateRight.TabIndex = ((int)(resources.GetObject("btnRotateRight.TabIndex")));
			this.btnRotateRight.Text = resources.GetString("btnRotateRight.Text");
			this.btnRotateRight.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRotateRight.TextAlign")));
			this.toolTip.SetToolTip(this.btnRotateRight, resources.GetString("btnRotateRight.ToolTip"));
			this.btnRotateRight.Visible = ((bool)(resources.GetObject("btnRotateRight.Visible")));
			this.btnRotateRight.Click += new System.EventHandler(this.btnRotateRight_Click);
			// 
			// FrmPicture
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btnRotateRight);
			this.Controls.Add(this.btnRotateLeft);
			this.Controls.Add(this.chkSubdir);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.btnImageFile);
			this.Controls.Add(this.lblTrackTime);
			this.Controls.Add(this.lblImgTime);
			this.Controls.Add(this.btnImageDir);
			this.Controls.Add(this.lblImgDir);
			this.Controls.Add(this.edtImgDir);
			this.Controls.Add(this.pictureBox);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FrmPicture";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.SizeChanged += new System.EventHandler(this.FrmPicture_SizeChanged);
			this.ResumeLayout(false);
		}
		#endregion

		private void btnImageFile_Click(object sender, System.EventArgs e)
		{
			ResourceManager rm = new ResourceManager(this.GetType().Namespace + ".strings", Assembly.GetExecutingAssembly());

			OpenFileDialog fd = new OpenFileDialog();
			fd.InitialDirectory=ImageDir;
			fd.RestoreDirectory=false;
			fd.Filter = "JPG files (*.jpg)|*.jpg|GIF files (*.gif)|*.gif|All files (*.*)|*.*";
			fd.FilterIndex=1;

			// Show the dialog to allow the user to select a file to open
			if (fd.ShowDialog()==DialogResult.OK)
			{
				if (!File.Exists(fd.FileName))
				{
					MessageBox.Show(this, rm.GetString("ERR_FILENOTEXIST"));
					return;
				}

				FileInfo fi = new System.IO.FileInfo(fd.FileName);

				// The question is only asked when a track time exists; Yes sets the file's write
				// time to that time.
				if (dtTrack != DateTime.MinValue && MessageBox.Show(this, rm.GetString("ASK_SETFILETIME"), "Jasta", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					fi.LastWriteTime = dtTrack;
					// The cached file list holds the old times, so it is read again.
					UpdateDirectoryInfo();
				}
				
				ImagePath = fd.FileName;
			} 
		}

		private void btnImageDir_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog fd = new System.Windows.Forms.FolderBrowserDialog();
			fd.SelectedPath=ImageDir;
			if (fd.ShowDialog()==DialogResult.OK)
			{
				// The track time is saved first because the ImageDir setter clears it through
				// ClearImage.
				DateTime dt = dtTrack;
				ImageDir=fd.SelectedPath;
				if (dt != DateTime.MinValue)
				{
					ShowImage(dt);
				}
			}
		}

		private void chkSubdir_CheckedChanged(object sender, System.EventArgs e)
		{
			// The rescan keeps dtTrack, but the search is rerun so the new file list is used.
			DateTime dt = dtTrack;
			UpdateDirectoryInfo();
			if (dt != DateTime.MinValue)
			{
				ShowImage(dt);
			}
		}

		private void FrmPicture_SizeChanged(object sender, System.EventArgs e)
		{
			// The image is rescaled to the new box size and the button text is truncated again for
			// the new width.
			UpdateImage();
			UpdateBtnImageFileText();
		}

		private void btnRotateLeft_Click(object sender, System.EventArgs e)
		{
			// Each click steps a quarter turn counterclockwise, none to 270 to 180 to 90 to none;
			// the turn is applied to a freshly loaded file, not to the shown bitmap.
			switch (rotate)
			{
				case RotateFlipType.RotateNoneFlipNone:
					rotate = RotateFlipType.Rotate270FlipNone;
					break;
				case RotateFlipType.Rotate90FlipNone:
					rotate = RotateFlipType.RotateNoneFlipNone;
					break;
				case RotateFlipType.Rotate180FlipNone:
					rotate = RotateFlipType.Rotate90FlipNone;
					break;
				case RotateFlipType.Rotate270FlipNone:
					rotate = RotateFlipType.Rotate180FlipNone;
					break;
			}
			UpdateImage();
		}

		private void btnRotateRight_Click(object sender, System.EventArgs e)
		{
			// Each click steps a quarter turn clockwise, none to 90 to 180 to 270 to none.
			switch (rotate)
			{
				case RotateFlipType.RotateNoneFlipNone:
					rotate = RotateFlipType.Rotate90FlipNone;
					break;
				case RotateFlipType.Rotate90FlipNone:
					rotate = RotateFlipType.Rotate180FlipNone;
					break;
				case RotateFlipType.Rotate180FlipNone:
					rotate = RotateFlipType.Rotate270FlipNone;
					break;
				case RotateFlipType.Rotate270FlipNone:
					rotate = RotateFlipType.RotateNoneFlipNone;
					break;
			}
			UpdateImage();
		}
	}
}
