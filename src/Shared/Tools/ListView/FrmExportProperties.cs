/*
 * A modal dialog that edits the LvTool.Properties object it is given, in place: the constructor
 * copies SelectedRows into the check box.
 */
namespace Jasta.Shared.Tools.ListView
{
	/// <summary>
	/// Shows the export properties and takes the changes over with OK.
	/// </summary>
	public class FrmExportProperties : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckBox chkSelectedRows;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private LvTool.Properties properties;

		public FrmExportProperties(LvTool.Properties properties)
		{
			InitializeComponent();
			this.properties = properties;
			chkSelectedRows.Checked = properties.SelectedRows;
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.chkSelectedRows = new System.Windows.Forms.CheckBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// chkSelectedRows
			// 
			this.chkSelectedRows.Location = new System.Drawing.Point(12, 12);
			this.chkSelectedRows.Name = "chkSelectedRows";
			this.chkSelectedRows.Size = new System.Drawing.Size(216, 24);
			this.chkSelectedRows.TabIndex = 0;
			this.chkSelectedRows.Text = "Export selected rows only";
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(72, 48);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(153, 48);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			// 
			// FrmExportProperties
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(240, 83);
			this.Controls.Add(this.chkSelectedRows);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmExportProperties";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Export properties";
			this.ResumeLayout(false);
		}
		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Only OK writes back; Cancel has no handler, so the caller's object keeps its value.
			properties.SelectedRows = chkSelectedRows.Checked;
		}
	}
}
